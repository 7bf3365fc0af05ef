/*
 * A scroll view that takes its grid from its first child and, every frame, activates grid items
 * whose vertical position lies inside a band around the clip area. Awake computes that band once
 * from the panel's clip range, the grid's cell height, and the grid and panel positions. Later
 * changes to those values do not move the band.
 */
using UnityEngine;

[ExecuteInEditMode]
public class UIScrollViewEx : UIScrollView {

  //--------------------------------------------------------
  // member variables.

  Vector4 mClipRange;
  UIGrid mGrid;
  float mTopLimit;
  float mBottomLimit;

  //--------------------------------------------------------
  // Unity system event method.

  void Awake() {
    base.Awake();
    mClipRange  = mPanel.clipRange;
    // Needs the scroll view's first child to carry a UIGrid.
    mGrid       = mTrans.GetChild(0).gameObject.GetComponent<UIGrid>();
    // The band reaches half a clip height plus half a cell above and below the clip centre,
    // shifted by the grid and panel offsets.
    mTopLimit     = mClipRange.y + mGrid.cellHeight / 2f + mClipRange.w / 2f - mGrid.transform.localPosition.y + mPanel.transform.localPosition.y;
    mBottomLimit  = mClipRange.y - mGrid.cellHeight / 2f - mClipRange.w / 2f - mGrid.transform.localPosition.y + mPanel.transform.localPosition.y;
  }

  //--------------------------------------------------------
  // from UIScrollView.

  public override Bounds bounds {
      get {
        // Bounds are computed once and cached until mCalculatedBounds is cleared.
        if (!mCalculatedBounds) {
          mCalculatedBounds = true;
          mTrans = transform;
          mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans, true);
        }
        return mBounds;
      }
    }

  //--------------------------------------------------------
  // from MonoBehaviour.

  void Update() {
    // カバー範囲外のにアイコンについてはDragScrollの範囲制限機能によりボタン操作を受け付けない処理を付与
    int icountMax = mGrid.transform.childCount;
    for (int icount = 0; icount < icountMax; icount++) {
      Transform childTransform = mGrid.transform.GetChild(icount);
      // An item's position is the scroll view's own offset plus the item's offset within the grid.
      Vector3 pos = mTrans.localPosition + childTransform.localPosition;
      if (mBottomLimit <= pos.y && pos.y <= mTopLimit) {
        UIDragScrollViewEx playerIcon = childTransform.gameObject.GetComponent<UIDragScrollViewEx>();
        // Items without UIDragScrollViewEx, or with m_bOriginal set, are skipped. In-range items
        // are only ever turned on here, never off.
        if (null == playerIcon || playerIcon.m_bOriginal) {
          // nullは介入しない。
          continue;
        }

        if (false == NGUITools.GetActive(childTransform.gameObject)) {
          NGUITools.SetActive(childTransform.gameObject, true);
        }
      }
    }
  }
}
