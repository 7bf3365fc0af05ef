/*
 * Drives the stamina HUD for the active player: labels for current and bonus stamina, a fill
 * slider, a restore countdown and a buff label. InitStamina must run first, because it draws the
 * UI once and sets the private flag that UpdateStamina, called every frame from Update, checks
 * before doing anything. While the flag is set, each frame recomputes it from the player's stamina
 * and redraws. Once stamina reaches the default cap the flag clears, and the next frame hides the
 * countdown group and stops redrawing until InitStamina is called again.
 */
using UnityEngine;
using System;

public class StaminaUI : MonoBehaviour 
{
    public GameObject m_PlayerStaminaLabel;
    public GameObject m_LabelStaminaTime;
    public GameObject m_PlayerStaminaSlider;
    public GameObject m_LabelPlusStamina;
    public GameObject m_LabelStaminaBuff;

    public GameObject m_StaminaTimeParentGO;

    /// <summary>
    /// The cap shown on the HUD; stamina above it is displayed as a separate plus bonus.
    /// </summary>
    [NonSerialized]
    public int m_iDefaultStamina = 5;

    [NonSerialized]
    public float m_fStaminaRestoreTime = 20f*60f;

    /// <summary>
    /// Only InitStamina and UpdateStamina write this flag, so after it turns false only InitStamina
    /// can turn it on again.
    /// </summary>
    private bool m_bNeedUpdateStamina = false;

    // Use this for initialization
    void Start() 
    {
    }
	
    // Update is called once per frame
    void Update() 
    {
        UpdateStamina(Time.deltaTime);
	}

    public void UpdateStamina(float fdeltatime)
    {
        // An inactive HUD object skips all work, including the flag check.
        if(!gameObject.activeSelf)
        {
            return;
        }


        GameClient me = MyGameManager.instance.m_ActivePlayer;
        if (me == null)
            return;

        if (!m_bNeedUpdateStamina)
        {
            if (m_StaminaTimeParentGO != null)
            {
                // Hides the countdown only if it is still shown, so the NGUI calls are not
                // repeated every frame.
                if (NGUITools.GetActive(m_StaminaTimeParentGO))
                {
                    NGUITools.SetActive(m_StaminaTimeParentGO, false);
                    NGUITools.SetActive(m_LabelStaminaTime, false);
                }
            }
            return;
        }

        int Defaultstamina = m_iDefaultStamina;
        int currentstamina = me.m_iStamina;

       
        // The flag is refreshed before drawing, so the frame where stamina reaches the cap still
        // redraws and the following frame does the hiding.
        if (currentstamina < Defaultstamina)
        {
            m_bNeedUpdateStamina = true;
        }
        else
        {
            m_bNeedUpdateStamina = false;
        }

        UpdateStaminaUI(me);

    
    }

    private void UpdateStaminaUI(GameClient me)
    {

        int Defaultstamina = m_iDefaultStamina;
        int currentstamina = me.m_iStamina;

       
        /// <summary>
        /// 플러스 스테미나를 가지고 있다면
        /// </summary>
        if (m_LabelPlusStamina != null)
        {
            if (currentstamina > Defaultstamina)
            {
                NGUITools.SetActive(m_LabelPlusStamina, true);

                UILabel plustaminalabel = m_LabelPlusStamina.GetComponent<UILabel>();
                if (plustaminalabel)
                {
                    // With the default cap 5 and stamina 7 this shows "+2", while the main label
                    // below shows 5.
                    plustaminalabel.text = "+"+((currentstamina - Defaultstamina) ).ToString();
                }
            }
            else
            {
                NGUITools.SetActive(m_LabelPlusStamina, false);
            }
        }

        if (m_PlayerStaminaLabel != null)
        {
            UILabel stamiananumber = m_PlayerStaminaLabel.GetComponent<UILabel>();
            if (stamiananumber)
            {
                if (currentstamina > Defaultstamina)
                {
                    stamiananumber.text = Defaultstamina.ToString();
                }
                else
                {
                    stamiananumber.text = currentstamina.ToString() ;
                }
            }
        }

        if (m_PlayerStaminaSlider != null)
        {
            // Ratio of current stamina to the cap: 3 of 5 gives 0.6, and with bonus stamina it
            // exceeds 1, so 7 of 5 gives 1.4.
            float staminaslidervalue = ((float)currentstamina) / ((float)Defaultstamina);

            UISlider stamianslider = m_PlayerStaminaSlider.GetComponent<UISlider>();
            if (stamianslider )
            {
                stamianslider.value = staminaslidervalue;
            }
        }

        if (m_LabelStaminaTime != null)
        {
            // The countdown is hidden when stamina is at or above the cap or no restore time
            // remains; the buff label is hidden with it.
            if (currentstamina >= Defaultstamina || me.m_RestoreRemainTime <= 0)
            {
                UILabel stamiantimelabel = m_LabelStaminaTime.GetComponent<UILabel>();
                if (stamiantimelabel)
                {
                    stamiantimelabel.text = string.Empty;
                    stamiantimelabel.alpha = 0f;
                }

                NGUITools.SetActive(m_LabelStaminaTime, false);

                if (m_LabelStaminaBuff != null)
                {
                    NGUITools.SetActive(m_LabelStaminaBuff, false);
                }

            }
            else
            {
                if (m_StaminaTimeParentGO != null)
                {
                    NGUITools.SetActive(m_StaminaTimeParentGO, true);
                }
                NGUITools.SetActive(m_LabelStaminaTime, true);

                UILabel stamiantimelabel = m_LabelStaminaTime.GetComponent<UILabel>();
                if (stamiantimelabel)
                {
                    stamiantimelabel.alpha = 1f;
                    // The remaining restore time is truncated to whole units before formatting, so
                    // 90.7 becomes 90.
                    stamiantimelabel.text = MyUIManager.GetTimeString((int)me.m_RestoreRemainTime);
                }

                if (m_LabelStaminaBuff != null)
                {
                    int matched = MyGameManager.instance.m_ActivePlayer.m_CarrierBuff.GetBuffSkillValue(BuffSkillTypeEnum.STAMINA_REDUCE, false);
                    // The buff label appears only while a positive STAMINA_REDUCE buff value
                    // exists and the countdown is running.
                    if (matched > 0)
                    {
                        NGUITools.SetActive(m_LabelStaminaBuff, true);
                        UILabel stamiabufflabel = m_LabelStaminaBuff.GetComponent<UILabel>();
                        if (stamiabufflabel)
                        {
                            bool GetbuffTypeString = true;      //버프전체 긍/부정지수
                            bool buffonLastStage = false;       // 증감
                            
                            stamiabufflabel.text = MyUIManager.instance.GetBuffTypeValueString(BuffSkillTypeEnum.STAMINA_REDUCE, GetbuffTypeString, buffonLastStage, BuffSkillTypeEnum.NONE, false,false);
                        }
                    }
                    else
                    {
                        NGUITools.SetActive(m_LabelStaminaBuff, false);
                    }
                }
            }
        }
   
        if (m_StaminaTimeParentGO != null)
        {
            // Re-arranges the countdown group's children after their active states changed above.
            ArrangeNguiWidget aw = m_StaminaTimeParentGO.GetComponent<ArrangeNguiWidget>();
            if (aw)
            {
                aw.ArrangeTargetChildren( false);
            }
        }
    }

    private float GetStaminaRestoreTime()
    {

        float defaulttime = m_fStaminaRestoreTime;

        int matched = MyGameManager.instance.m_ActivePlayer.m_CarrierBuff.GetBuffSkillValue(BuffSkillTypeEnum.STAMINA_REDUCE, false);
        if (matched > 0)
        {
            float matchedtime = m_fStaminaRestoreTime * matched * 0.01f;

            defaulttime = defaulttime - matchedtime;
        }

        return defaulttime;
    }

    public void InitStamina()
    {
        //초기화에서 부를만한 걸 불러 옮

        UpdateStaminaUI(MyGameManager.instance.m_ActivePlayer);

        int Defaultstamina = m_iDefaultStamina;
        int currentstamina = MyGameManager.instance.m_ActivePlayer.m_iStamina;

        // Same rule as in UpdateStamina: per-frame updates run only while stamina is below the
        // cap.
        if (currentstamina < Defaultstamina)
        {
            m_bNeedUpdateStamina = true;
        }
        else
        {
            m_bNeedUpdateStamina = false;
        }
       
    }
}
