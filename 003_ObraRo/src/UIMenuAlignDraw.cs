/*
 * Fits a menu background to its active items and shifts the item group vertically to match. Init
 * runs once and records the bounds of all children, inactive ones included, as the reference size.
 * Each OnEnable measures only the active children and moves m_AlignGroupParentGO by half the
 * height difference. It also sizes the background sprite to the measured size plus the gap fields,
 * never below the sprite's minimum. AdjustToInside places the object at the mouse position,
 * clamped to the screen.
 */
using UnityEngine;

public class UIMenuAlignDraw : MonoBehaviour 
{	
	public GameObject					m_AlignGroupParentGO;
	public GameObject					m_BgSpriteGO;
	public int							m_BgSpriteTallGap;
	public int							m_BgSpriteWidthGap;

	private bool						m_bInit;
	private UISprite					m_BgSprite;
	private Bounds						m_CriterionBounds;
	
	
	// Use this for initialization
	void Awake () {
		Init ();
	}
	
	void Init()
	{
		if (m_bInit)
			return;

		m_BgSprite = m_BgSpriteGO.GetComponent<UISprite>();

		//기준 Bounds 계산. Bounds를 구할 때, 비활성화된 상태에서는 구할 수 없으며, Awake에서 구할 경우 SetActive를 한번은 돌려야 계산이 된다.
		CalculateBounds (ref m_CriterionBounds, true);
		m_bInit = true;
	}


	void OnEnable()
	{
		Init ();

		if (m_AlignGroupParentGO)
		{
			//활성화된 Child의 Bounds(가로, 세로 길이만 구하므로 센터는 의미 없음);
			Bounds bounds = new Bounds ();
			// The minimum is seeded high so the children's minima replace it.
			bounds.min = new Vector3 (9999f, 9999f);
			CalculateBounds (ref bounds, false);

			// Example: reference height 300, sprite minHeight 100 and active height 200 give y =
			// -(100 + 0)/2 = -50. An active height of 50 is first raised to 100, and the extra 50
			// is then added, giving -(200 + 50)/2 = -125.
			m_AlignGroupParentGO.transform.localPosition = new Vector3 (0f, -((m_CriterionBounds.size.y - Mathf.Max (m_BgSprite.minHeight, bounds.size.y)) + Mathf.Max (m_BgSprite.minHeight - bounds.size.y, 0f)) / 2f, 0f);

            if( null != m_BgSprite)
            {
                int width = (int)Mathf.Max(m_BgSprite.minWidth, bounds.size.x + m_BgSpriteWidthGap);
                int height = (int)Mathf.Max(m_BgSprite.minHeight, bounds.size.y + m_BgSpriteTallGap);
                m_BgSprite.SetDimensions(width, height );
            }
		}
	}


	//마우스 위치 근처에 그려짐
	void AdjustToInside(int iwidth, int iheight)
	{
		//UI 최초의 Position을 저장하고 있음.		
		Vector3 originLocalPos = this.transform.localPosition;
		Camera uiCam = NGUITools.FindCameraForLayer(gameObject.layer);
		
		if(uiCam != null)
		{
			if(transform.parent != null)
			{
				Vector3 adjustWinSize = new Vector3(0f, 0f, 0f);
				// Half the window size, scaled from a 1280x720 layout to the current screen: a
				// width of 400 on a 1920-wide screen becomes 200 × 1.5 = 300 pixels.
				adjustWinSize.x = iwidth*0.5f;
				adjustWinSize.y = iheight*0.5f;
				
				adjustWinSize.y *= ((float)Screen.height/720f);
				adjustWinSize.x *= ((float)Screen.width/1280f);
				

				Vector3 newPos = Input.mousePosition;
				Vector3 adjustPos = Input.mousePosition;

				// Clamp the mouse point so the window's half extents stay on screen. With the
				// example above, x 1800 on a 1920-wide screen becomes 1620.
				if(adjustPos.y + adjustWinSize.y > Screen.height)
				{
					adjustPos.y = Screen.height - adjustWinSize.y;
				}
				else if(adjustPos.y - adjustWinSize.y < 0f)
				{
					adjustPos.y = adjustWinSize.y;
				}

				if(adjustPos.x + adjustWinSize.x > Screen.width)
				{
					adjustPos.x = Screen.width - adjustWinSize.x;
				}
				else if(adjustPos.x - adjustWinSize.x < 0f)
				{
					adjustPos.x = adjustWinSize.x;
				}

				// Converts the clamped screen point into the parent's local space, keeping the
				// original z.
				Vector3 worldPos = uiCam.ScreenToWorldPoint(adjustPos);
				Vector3 retPosUI = transform.parent.InverseTransformPoint(worldPos);
				newPos = retPosUI;				
				newPos.z = originLocalPos.z;			

				transform.localPosition = newPos;
			}
		}                        
	}
	
	/// <summary>
    /// Cnildren의 Bounds를 계산하는 함수
    /// </summary>
    /// <param name="resBounds">결과 Bounds</param>
    /// <param name="bConsiderInactive">비활성화된 Child도 Bounds계산의 고려할 것인지 말 것인지 여부</param>
	private void CalculateBounds(ref Bounds resBounds, bool bConsiderInactive)
	{
		// Widens resBounds by each child's widget bounds after scaling them by the child's
		// localScale and offsetting them by its localPosition into this parent's space. Children
		// with zero width or height are skipped, and resBounds is only grown, never reset.
		int cntChild = m_AlignGroupParentGO.transform.childCount;
		for(int i=0; i<cntChild; ++i)
		{
			Transform child = m_AlignGroupParentGO.transform.GetChild(i);
			Bounds childBounds = NGUIMath.CalculateRelativeWidgetBounds(child, bConsiderInactive);
			if(childBounds.size.x > 0f && childBounds.size.y > 0f)
			{
				//child의 Scale Transition Rotation을 반영하는 로직
				Vector3 vScale = child.localScale;
				
				childBounds.min = Vector3.Scale (childBounds.min, vScale);
				childBounds.max = Vector3.Scale (childBounds.max, vScale);
				
				childBounds.min += child.localPosition;
				childBounds.max += child.localPosition;

				resBounds.min = new Vector3(Mathf.Min (childBounds.min.x, resBounds.min.x), Mathf.Min (childBounds.min.y, resBounds.min.y), Mathf.Min (childBounds.min.z, resBounds.min.z));
				resBounds.max = new Vector3(Mathf.Max (childBounds.max.x, resBounds.max.x), Mathf.Max (childBounds.max.y, resBounds.max.y), Mathf.Max (childBounds.max.z, resBounds.max.z));				
			}
		}
	}
}
