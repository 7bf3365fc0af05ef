/*
 * Drags a UI camera over its content as the base class does, but ignores drags when the content
 * fits inside the view, and keeps a static stack so that only the most recently enabled camera
 * renders. Press refreshes mBounds and the small-content flag that Drag checks. Update turns
 * scroll into momentum, then moves and constrains the camera. OnEnable switches off every earlier
 * camera in the stack; OnDisable removes this one and lets UpdateShow re-enable the new top when
 * its popup is the topmost. GetOffsetPos, ResetPosition and SetPosition shift the camera by the
 * gap between the view's edges and the content's edges.
 */
using System.Collections.Generic;
using UnityEngine;
 
#region UIDraggableCamera
/// <summary>
/// Attaching this script to a camera allows you to drag it to look around.
/// </summary>
 
public class UIDraggableCameraEx : UIDraggableCamera
{
	#region
	/// <summary>
	/// Set on each press. While it is true, Drag ignores all movement.
	/// </summary>
	private  bool             m_bSmallItemBounds;
	/// <summary>
	/// Found in OnEnable; UpdateShow compares it with the topmost popup window.
	/// </summary>
	private	 BasePopupWindow   m_parentPopupWin;
	#endregion

	/// <summary>
	/// Shared by all instances in enable order. The last entry is the one camera left rendering.
	/// </summary>
	public static List<UIDraggableCameraEx> m_ActivatedDraggableCams	= new List<UIDraggableCameraEx>();

	/// <summary>
	/// Start pressing on the drag object.
	/// </summary>
 
	public override void Press (bool isPressed)
	{
		if (isPressed) mDragStarted = false;

		if (rootForBounds != null)
		{
			mPressed = isPressed;
 
			if (isPressed)
			{
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(rootForBounds, true);
 
				#region
				m_bSmallItemBounds	= IsSmallBounds();
				#endregion

				// Remove all momentum on press
				mMomentum		= Vector2.zero;
				mScroll			= 0f;
 
				// Disable the spring movement
				SpringPosition sp = GetComponent<SpringPosition>();
				if (sp != null) sp.enabled = false;
			}
			else if (dragEffect == DragEffect.MomentumAndSpring)
			{
				bool	bFixed		= ConstrainToBounds(false);
			}
		}
	}

	/// <summary>
	/// Drag the object by the specified amount.
	/// </summary>
 
	public override void Drag (Vector2 delta)
	{
		#region
		// Content that fits the view cannot be dragged; the flag was set at the last press.
		if( m_bSmallItemBounds )
		{
			return;
		}

		base.Drag(delta);
		#endregion
	}
 
	/// <summary>
	/// Update the spring effect based on the scroll wheel.
	/// </summary>
 
	void Update ()
	{
		float delta = RealTime.deltaTime;

		// While held, scroll is discarded and the spring is kept off, so only Drag moves the
		// camera.
		if (mPressed)
		{
			// Disable the spring movement
			SpringPosition sp = GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
			mScroll = 0f;
		}
		else
		{
			{
				// Apply the scroll value
				mMomentum += scale * (mScroll * 20f);
				
				// Dampen the scroll value over time
				mScroll = NGUIMath.SpringLerp(mScroll, 0f, 20f, delta);
			}
			
			// Apply the momentum
			if (mMomentum.magnitude > 0.01f)
			{
				// SpringDampen returns this frame's step and shrinks mMomentum through the ref, so
				// the glide decays. Bounds are then recomputed for the new position before
				// constraining.
				mTrans.localPosition += (Vector3)NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
				mBounds = NGUIMath.CalculateRelativeWidgetBounds(rootForBounds, true);
				
				if (!ConstrainToBounds(dragEffect == DragEffect.None)) 
				{
					SpringPosition sp = GetComponent<SpringPosition>();
					if (sp != null) sp.enabled = false;			
				}
				return;
			}
			
			// Dampen the momentum
			mScroll = 0f;
		}
		
		// Reached while pressed or once momentum is at most 0.01, so leftover momentum still
		// decays.
		NGUIMath.SpringDampen(ref mMomentum, 9f, delta);
	}


	#region
	private bool IsSmallBounds()
	{
		if( mTrans != null )
		{
			if( rootForBounds != null )
			{	
				Vector3 cam_min = new Vector3(mCam.rect.xMin * Screen.width, mCam.rect.yMin * Screen.height, 0.0f);
				Vector3 cam_max = new Vector3(mCam.rect.xMax * Screen.width, mCam.rect.yMax * Screen.height, 0.0f);
				
				cam_min = mCam.ScreenToWorldPoint(cam_min);
				cam_max = mCam.ScreenToWorldPoint(cam_max);

				// Both sizes are multiplied by the drag scale and compared by length. With scale
				// (1,0), content 0.8 wide in a view 1.0 wide gives 0.8 < 1.0, so it counts as
				// small.
				Vector2 objSize = new Vector2(mBounds.size.x * scale.x, mBounds.size.y * scale.y);
				Vector2 camSize = new Vector2((cam_max.x-cam_min.x) * scale.x, (cam_max.y-cam_min.y) * scale.y);

				if(objSize.magnitude < camSize.magnitude)
				{
					return true;
				}
			}
		}
		
		return false;
	}
	
	/// <summary>
	/// Both branches of each if give the same difference: x is content left minus view left, and y
	/// is content top minus view top. For example, view left -1 and content left -1.5 give x =
	/// -0.5. mBounds must be current.
	/// </summary>
	private Vector3 CalculateStartOffset()
	{
		if( rootForBounds == null || rootForBounds.childCount == 0 )
		{
			return Vector3.zero;
		}
		
		Vector3 cam_min = new Vector3(mCam.rect.xMin * Screen.width, mCam.rect.yMin * Screen.height, 0.0f);
		Vector3 cam_max = new Vector3(mCam.rect.xMax * Screen.width, mCam.rect.yMax * Screen.height, 0.0f);
		
		cam_min = mCam.ScreenToWorldPoint(cam_min);
		cam_max = mCam.ScreenToWorldPoint(cam_max);
		
		Vector3 bounds_min = new Vector2(mBounds.min.x, mBounds.min.y);
		Vector3 bounds_max = new Vector2(mBounds.max.x, mBounds.max.y);
		
		float x = 0.0f;
		float y = 0.0f;
		
		if(cam_min.x < bounds_min.x)
		{
			x = bounds_min.x -  cam_min.x;
		}
		else
		{
			x = -(cam_min.x - bounds_min.x);
		}
		
		if(cam_max.y < bounds_max.y)
		{
			y = bounds_max.y - cam_max.y;
		}
		else
		{
			y = -(cam_max.y - bounds_max.y);
		}
		
		Vector3 offset = new Vector3(x, y, 0.0f);
		
		return offset;
	}
	
	public void ResetPosition()
	{
		if( NGUITools.GetActive(this) )
		{
			Vector3 offsetPos	= GetOffsetPos();
			// Subtracting the negated offset adds the start offset, so x = -0.5 moves the camera
			// 0.5 to the left.
			mTrans.position		-= offsetPos;
		}
	}

	/// <summary>
	/// Like a press, this clears momentum, scroll and spring so nothing drifts after the shift. It
	/// returns zero when inactive or when the offset is already zero.
	/// </summary>
	public Vector3 GetOffsetPos()
	{
		if( NGUITools.GetActive(this) )
		{
			mBounds = NGUIMath.CalculateRelativeWidgetBounds(rootForBounds, true);
			
			// Remove all momentum on press
			mMomentum		= Vector2.zero;
			mScroll			= 0f;
			
			// Disable the spring movement
			SpringPosition sp = GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
			
			Vector3 startOffset = CalculateStartOffset();
			if (startOffset.magnitude > 0.0f)
			{
				return new Vector3(startOffset.x * -1.0f, startOffset.y * -1.0f, 0.0f);
			}
		}
		
		return new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	public void SetPosition(Vector3 pos)
	{
		if ( NGUITools.GetActive(this) )
		{	
			// Disable the spring movement
			SpringPosition sp = GetComponent<SpringPosition>();
			if (sp != null) sp.enabled = false;
			
			if(pos.magnitude > 0.0f)
			{
				mTrans.position += pos;
			}
		}
	}
	
	#endregion

	void    OnEnable () 
	{
		for ( int i = 0; i < m_ActivatedDraggableCams.Count; i++)
		{
			Camera	cam		= (Camera)m_ActivatedDraggableCams[i].gameObject.GetComponent<Camera>();
			UICamera UIcam  = (UICamera)m_ActivatedDraggableCams[i].GetComponent<UICamera>();
			cam.enabled		= false;
			UIcam.enabled	= false;
		}
		m_ActivatedDraggableCams.Add(this);

		Camera		cam2	= (Camera)gameObject.GetComponent<Camera>();
		UICamera	uicam2	= (UICamera)gameObject.GetComponent<UICamera>();
		cam2.enabled		= true;
		uicam2.enabled		= true;

		// The loop keeps the array's last element. If no popup is found, the field keeps its
		// previous value.
		BasePopupWindow[]   baseWindow  = gameObject.GetComponentsInParent<BasePopupWindow>();

		for ( int i = 0; i < baseWindow.Length; i++)
		{
			m_parentPopupWin            = baseWindow[i];

		}

	}
	void    OnDisable () {
		bool	bRemoved    = m_ActivatedDraggableCams.Remove(this);

		UpdateShow();
	}

	/// <summary>
	/// Only the last entry is considered, and it is re-enabled only when its popup is the topmost
	/// one. An empty list does nothing.
	/// </summary>
	public static void	UpdateShow ()
	{
		int		nCount	= m_ActivatedDraggableCams.Count;
		if ( 0 < nCount )
		{
			Camera   cam    = (Camera)m_ActivatedDraggableCams[nCount-1].gameObject.GetComponent<Camera>();
			UICamera UIcam  = (UICamera)m_ActivatedDraggableCams[nCount-1].gameObject.GetComponent<UICamera>();

			BasePopupWindow     TopBasePopup        = BasePopupWindow.GetTopBasePopupWindow();

			if( m_ActivatedDraggableCams[nCount-1].m_parentPopupWin == TopBasePopup )
			{
				cam.enabled					= true;
				UIcam.enabled				= true;
			}
		}
	}
}
#endregion
