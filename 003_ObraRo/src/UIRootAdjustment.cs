/*
 * Whenever the screen size changes, sets the UIRoot's manual height to the target height plus the
 * extra height from the difference between the screen's aspect ratio and the target ratio.
 */
using UnityEngine;


[RequireComponent(typeof(UIRoot))]
public class UIRootAdjustment : MonoBehaviour
{
    public int m_TargetHeight = 720;
    public int m_TargetWidth = 1280;
    int m_OldScreenWidth;
    int m_OldScreenHeight;
    float m_fTargetRate;
    private UIRoot mRoot;

    void Awake()
    {
        mRoot = GetComponent<UIRoot>();
        m_fTargetRate = (float)m_TargetHeight / (float)m_TargetWidth;
    }

    void Update()
    {
        if (Screen.height != m_OldScreenHeight || Screen.width != m_OldScreenWidth)
        {
            float fCurRate = (float)Screen.height / (float)Screen.width;
            float fRateDiff = fCurRate - m_fTargetRate;
            // Example: a 1280 by 720 target gives 0.5625, and a 2048 by 1536 screen gives 0.75.
            // That is 0.1875 × 1280 = 240 extra pixels, so manualHeight becomes 960.
            int iAddPixel = Mathf.RoundToInt((float)(fRateDiff * m_TargetWidth));
            mRoot.manualHeight = m_TargetHeight + iAddPixel;
            m_OldScreenWidth = Screen.width;
            m_OldScreenHeight = Screen.height;
        }
    }
}
