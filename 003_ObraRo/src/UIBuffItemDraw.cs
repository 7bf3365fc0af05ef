/*
 * Fills one buff row from a BuffSkillXml: a localized name keyed by the buff type, the effect
 * value with a plus sign, and an icon chosen by object type and level. Component lookups run once
 * through Init, which SetBuffInfo also calls so the row works even before Awake.
 */
using UnityEngine;

public class UIBuffItemDraw : MonoBehaviour
{
    public GameObject m_LabelNameGO = null;    
    public GameObject m_LabelDescGO = null;    
    public GameObject m_SpriteBuffIconGO = null;
    public GameObject m_SpriteUpGO = null;
    public GameObject m_SpriteDownGO = null;

	private UILabel m_LabelName    = null;    
    private UILabel m_LabelDesc    = null;    
    private UISprite m_SpriteBuffIcon = null;

    private bool m_bInit = false;

    private void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bInit)
            return;

        m_LabelName = m_LabelNameGO.GetComponent<UILabel>();
        m_LabelDesc = m_LabelDescGO.GetComponent<UILabel>();
        m_SpriteBuffIcon = m_SpriteBuffIconGO.GetComponent<UISprite>();
        m_bInit = true;

    }

    /// <summary>
    /// A null buff leaves the row unchanged. The up and down sprites are always hidden here.
    /// </summary>
    public void SetBuffInfo(BuffSkillXml buffXml)
    {
        if (null == buffXml)
            return;

        Init();
        NGUITools.SetActive(m_SpriteUpGO , false);
        NGUITools.SetActive(m_SpriteDownGO , false);
        
        m_LabelName.text = Localization.instance.Get(buffXml.m_bufftype.ToString());
        string szValue = "+" + buffXml.m_EffectValue.ToString();

        // Rate buffs get a percent sign, so an effect value of 10 shows as "+10%" instead of
        // "+10".
        if (true == MyUIManager.IsRateBuffItem(buffXml.m_bufftype))
            szValue += "%";
        m_LabelDesc.text = szValue;


        UIAtlas atlas = null;
        string szIconName = string.Empty;

        bool bRet = MyUIManager.instance.GetObjectTypeIconAndAtlas(buffXml.m_ObjectType, buffXml.m_iLevel, out atlas, out szIconName);
        m_SpriteBuffIcon.spriteName = szIconName;
        
        
    }
   
    

    
   
}
