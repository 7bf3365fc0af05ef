/*
 * Shows up to three of the active player's friends as hero buttons and moves the game stage to war
 * preview once one is picked or the choice is skipped. Opening the window calls SetFriendHeroBtns,
 * which first calls Reset to destroy the earlier clones; deactivating the window destroys them
 * too. Each button is a clone of a template. It stores its friend-list index in UIButtonMessage
 * user data, and OnSelectHero reads that index back and checks it against the list again before
 * using it.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendHeroWindow : BasePopupWindow
{
	public GameObject m_FriendHeroScorllPanel;
	public GameObject m_FriendHeroButtonTemplate;
	/// <summary>
	/// Holds the clones made from m_FriendHeroButtonTemplate, so Reset can destroy exactly these
	/// and leave the template alone.
	/// </summary>
	List<GameObject> m_ListFriendHeroButtons = new List<GameObject>();
	
	void Start()
	{
	}
	
	void Update()
	{
	}
	
	void Reset()
	{
		for (int i=0; i<(int)m_ListFriendHeroButtons.Count; i++)
		{
			MyUIManager.instance.DestroyUIObject(m_ListFriendHeroButtons[i]);
		}
		
		m_ListFriendHeroButtons.Clear();
	}
	
	protected override void OnDeactivate()
	{
		Reset();
	}
	
	protected override void OnOpenWindow()
	{
		SetFriendHeroBtns();
	}
	
	/// <summary>
	/// Random.Range with int bounds excludes the upper bound, so this returns 0 to 9. It draws
	/// again until the value differs from both arguments. Passing -1 excludes nothing, because -1
	/// is never drawn.
	/// </summary>
	int ChooseFriendIndex(int iexcept1, int iexcept2)
	{
		while(true)
		{
			int i = Random.Range(0, 10);
			if (i == iexcept1) continue;
			if (i == iexcept2) continue;
			return i;
		}
	}
	
	public void SetFriendHeroBtns()
	{
		// An inactive window builds nothing; OnOpenWindow is the normal caller.
		if (!gameObject.activeSelf) return;
		
		Reset();
		
		// The template is switched on while it is cloned so the copies start active, and it is
		// hidden again after the loop.
		NGUITools.SetActive(m_FriendHeroButtonTemplate, true);
		UIScrollView SV = m_FriendHeroScorllPanel.GetComponent<UIScrollView>();
		UIGrid grid = NGUITools.FindInParents<UIGrid>(m_FriendHeroButtonTemplate);
		
		int i0 = ChooseFriendIndex(-1, -1);
		int i1 = ChooseFriendIndex(i0, -1);
		int i2 = ChooseFriendIndex(i0, i1);
		
		for (int i=0; i<3; i++)
		{
			int iindex = i0;
			if (1 == i) iindex = i1;
			else if (2 == i) iindex = i2;
		
			iindex = i;  // ## CONCEPT : MAX 3 HERO (HIS OR HER) ONLY ##
			// Slots past the end of the friend list are skipped, so a player with two friends gets
			// two buttons and one with none gets none.
			if (iindex >= MyGameManager.instance.m_ActivePlayer.MyFriendInfo.m_FriendList.Count) continue;
			GameObject objnew = MyUIManager.instance.NewUIObject(m_FriendHeroButtonTemplate);
			m_ListFriendHeroButtons .Add(objnew);
			objnew.transform.localPosition = m_FriendHeroButtonTemplate.transform.localPosition;
			objnew.transform.localScale    = m_FriendHeroButtonTemplate.transform.localScale;
			
			objnew.name = "FriendHeroInList__" + i.ToString();
			
			// Each clone is expected to contain a child named ChildItem1; that child is the object
			// SetHeroBtn fills in.
			GameObject herobtn = objnew.transform.FindChild("ChildItem1").gameObject;
			
			ObjectTypeEnum objtype = ObjectTypeEnum.NONE;
			SetHeroBtn(herobtn, iindex);
		}
		
		NGUITools.SetActive(m_FriendHeroButtonTemplate, false);
		// Grid and scroll layout are handed to a coroutine after all clones exist.
		Coroutine cr = StartCoroutine( GridDragPanelRepos(grid, SV, true) );
	}
	
	void SetHeroBtn(GameObject herobtn, int iindex)
	{
		// iindex must be a valid friend-list index; SetFriendHeroBtns checks it against the count
		// first.
		Friend fr = MyGameManager.instance.m_ActivePlayer.MyFriendInfo.m_FriendList[iindex];

		UIButtonMessage btnmsg = herobtn.GetComponent<UIButtonMessage>();
		if (null != btnmsg)
		{
			// OnSelectHero reads this value back to find the friend the pressed button stands for.
			btnmsg.m_iUserData = iindex;
		}

		ObjectTypeEnum heroType = fr.m_ThrId;
		
		// Every part of the button is optional: a missing child or component just leaves that part
		// unchanged.
		Transform tr = herobtn.transform.FindChild("HeroArea");
		if (tr)
		{
			tr = tr.FindChild("UnitSprite");
			if (tr)
			{
				UISprite spr = tr.gameObject.GetComponent<UISprite>();
				if (spr)
				{
					spr.spriteName = MyUIManager.GetObjectTypeLongIconName( (int)fr.m_ThrId );
				}
			}
		}
		
		tr = herobtn.transform.FindChild("FriendSprite");
		if (tr)
		{
			UISprite spr = tr.gameObject.GetComponent<UISprite>();
		}
		
		tr = herobtn.transform.FindChild("NameLabel");
		if (tr)
		{
			UILabel lb = tr.gameObject.GetComponent<UILabel>();
			if (lb)
			{
				lb.text = fr.m_PlayerName;
			}
		}
		
		tr = herobtn.transform.FindChild("GuildLabel");
		if (tr)
		{
			UILabel lb = tr.gameObject.GetComponent<UILabel>();
			if (lb)
			{
				lb.text = fr.m_MueangName;
			}
		}
		
		tr = herobtn.transform.FindChild("LevelLabel");
		if (tr)
		{
			UILabel lb = tr.gameObject.GetComponent<UILabel>();
			if (lb)
			{
				lb.text = fr.m_Lv.ToString();
			}
		}
	}
	
	void OnReSearchBtn(GameObject sender)
	{
		GamePacketSend.instance.ReqFriendFind();
	}
	
	void OnSelectHero(GameObject sender)
	{
		// Stays -1 when the sender has no UIButtonMessage, and the check below then rejects it.
		int iindex = -1;
		
		UIButtonMessage btnmsg = sender.GetComponent<UIButtonMessage>();
		if (null != btnmsg)
		{
			iindex = btnmsg.m_iUserData;
		}
		
		if (0 > iindex) return;
		if (iindex >= MyGameManager.instance.m_ActivePlayer.MyFriendInfo.m_FriendList.Count) return;
		
		Friend fr = MyGameManager.instance.m_ActivePlayer.MyFriendInfo.m_FriendList[iindex];
		ObjectTypeEnum heroType = fr.m_ThrId;
		
		// A friend whose hero type is NONE cannot be picked, and the window stays open.
		if (heroType == ObjectTypeEnum.NONE)
		{
			return;
		}
		
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;
	    MyUIManager.instance.m_GameMenuManager.Init(false);
		CloseWindow(null);
	}
	
	void OnNoSelectBtn(GameObject sender)
	{
		PlayerInfo _PlayerInfo = MyGameManager.instance.m_ActivePlayer.MyPlayerInfo;
		// Skipping the choice clears the friend attack slot's unit type and level before moving on
		// to war preview.
		UsedUnitInfo usedinfo = _PlayerInfo.GetUsedUnitByUsingSlotType(AttackUnitSlotType.Fri1);
		usedinfo.m_ObjType = ObjectTypeEnum.NONE;
		usedinfo.m_UnitLevel = 0;
		
		MyGameManager.instance.GameStage.currentState = GameStageFsm.GameStageState.ChangeToWarPreview;
		MyUIManager.instance.m_GameMenuManager.Init(false);
		CloseWindow(null);
	}
}
