/*
 * Hides a dragged scroll item once it leaves its clipped panel. Start computes top and bottom
 * limits from the panel's clip center and height, the parent UIGrid's cell height and both local
 * offsets. Update compares the sum of the scroll view's and the item's local positions against
 * those limits. It then deactivates the item, which stops Update from running.
 */
using UnityEngine;

public class UIDragScrollViewEx : UIDragScrollView
{
    [System.NonSerialized]
    public bool m_bOriginal = true;

    private UIPanel mPanel;
    private Vector4 mClipRange;
    private UIGrid mGrid;
    private float mTopLimit;
    private float mBottomLimit;

    void Start()
    {
        base.Start();

        mPanel = mScroll.gameObject.GetComponent<UIPanel>();
        mClipRange = mPanel.clipRange;
        mGrid = mTrans.parent.gameObject.GetComponent<UIGrid>();

        mTopLimit = mClipRange.y + mGrid.cellHeight * 0.5f + mClipRange.w * 0.5f - mGrid.transform.localPosition.y + mPanel.transform.localPosition.y;
        mBottomLimit = mClipRange.y - mGrid.cellHeight * 0.5f - mClipRange.w * 0.5f - mGrid.transform.localPosition.y + mPanel.transform.localPosition.y;
    }

	void Update () 
    {
        Vector3 pos = mScroll.transform.localPosition + mTrans.localPosition;
        if (pos.y < mBottomLimit || mTopLimit < pos.y)
			NGUITools.SetActive(this.gameObject, false) ;
}
}
