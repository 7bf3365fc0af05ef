/*
 * Keeps a background sprite sized to a target UILabel plus padding, and can also fit the
 * BoxCollider on this object to the same size. Start gives the label a back-reference to this
 * component and caches the sprite and the collider. m_iNeedUpdate counts refits. Update keeps
 * refitting while the count is below m_iMaxUpdate, and OnChangeLabel sets the count back to 0, so
 * every text change gets a few more frames of refitting.
 */
using UnityEngine;


// 배경사이즈 붙이기.

public class LabelBG : MonoBehaviour
{

    public GameObject m_TargetLabelGO;
    public GameObject m_BGSpriteGO;
    public bool m_bAdjustBoxCollider = false;

    [System.NonSerialized]
    private UILabel m_targetLabel;
    [System.NonSerialized]
    private UISprite m_spriteBG;
    [System.NonSerialized]
    private BoxCollider m_boxcollider;




    public int m_ExtraBGWidth = 5;
    public int m_ExtraBGHeight = 5;
    [System.NonSerialized]
    private int m_iNeedUpdate = 1;
    [System.NonSerialized]
    static private int m_iMaxUpdate = 3;

    // Use this for initialization
    void Start()
    {
        if (m_TargetLabelGO != null)
        {
            m_targetLabel = m_TargetLabelGO.GetComponent<UILabel>();
            // This back-reference is what lets the label reach OnChangeLabel.
            m_targetLabel.m_labelBG = this;
        }

        if (m_BGSpriteGO != null)
        {
            m_spriteBG = m_BGSpriteGO.GetComponent<UISprite>();
        }

        if (m_bAdjustBoxCollider)
        {
            m_boxcollider = gameObject.GetComponent<BoxCollider>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // 처음 시작할때는 매프레임 업데이트한다 .
        if (m_iNeedUpdate < m_iMaxUpdate)
        {
            UpdateBG();
        }
    }


    public void OnChangeLabel()
    {
        UpdateBG();
        // The count is set to 0 after the immediate refit, so the next three Update calls refit
        // again.
        m_iNeedUpdate = 0;
    }

    private void UpdateBG()
    {
        // The count goes up before the null check, so the per-frame refits still stop when the
        // label or the sprite is missing.
        m_iNeedUpdate++;

        if (m_targetLabel == null || m_spriteBG == null)
            return;

        int iLabelWidth = m_targetLabel.width;
        int iLabelHeight = m_targetLabel.height;

        // For example, a 100x20 label with the default extras of 5 gives a 105x25 background.
        m_spriteBG.width = iLabelWidth + m_ExtraBGWidth;
        m_spriteBG.height = iLabelHeight + m_ExtraBGHeight;



        if (m_boxcollider != null && m_bAdjustBoxCollider == true)
        {
            Vector3 boxsize = m_boxcollider.size;
            boxsize.x = m_spriteBG.width;
            boxsize.y = m_spriteBG.height;

            Vector3 boxcenter = m_boxcollider.center;
            // Setting the center x to half the width makes the box run from local x 0 to the full
            // width; for a width of 105 the center is 52.5. The y center is left unchanged.
            boxcenter.x = boxsize.x * 0.5f;

            m_boxcollider.size = boxsize;
            m_boxcollider.center = boxcenter;
        }
    }
}
