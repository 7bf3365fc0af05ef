using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using Protocol = GameProtocol;

/// <summary>
/// Hero altar building: owns the equipped hero item, spawns or sleeps its hero, and keeps the altar
/// and buff-stone effects and the hero badge in step with it.
/// </summary>
sealed internal class AIHeroAltar : AIArmyCamp
{
	// The sleeping hero's timer runs (the menu then offers to wake it).
	public enum AIHeroAltarStates { ETIMEWORK = AIBuildingStates.BHeroSleep }
	// 인벤에서 가져오는 것이다.
	UsingGachaItem m_HeroItem;

	// 영웅 졈화의 터의 이팩트
	GameObject m_HeroAltarEffect;

	// 자식일듯
	GameObject[] m_BuffStoneEffect = new GameObject[3];


	#region UNITY MetodsContext

	void Update()
	{
		TryLateInit();
	}

	#endregion

	public void UpdateHeroMark()
	{
		// Nothing to show until a hero item has been equipped.
		if (m_HeroItem == null)
			return;

		SetBuildingMark(m_HeroItem);
	}

	// 물리치힐 건물에다가 등급별로 색깔이 다른 하트를 띄워준다.
	protected override void SetBuildingMark(UsingGachaItem item)
	{
		// A sleeping hero shows no badge.
		if (item.m_ItemState == ItemState.SLEEP)
		{
			ReleaseBuildingMark();
			return;
		}

		// The badge is cloned once from the shared UI template, which is briefly activated so the
		// clone starts active, then hidden again.
		if (null == m_BuildingMarkGO)
		{
			NGUITools.SetActive(MyUIManager.instance.m_HeroAltarMark, true);
			m_BuildingMarkGO = (GameObject)Instantiate(MyUIManager.instance.m_HeroAltarMark);
			m_BuildingMarkGO.transform.parent = MyUIManager.instance.m_HeroAltarMark.transform.parent;
			m_BuildingMarkGO.transform.localScale = MyUIManager.instance.m_HeroAltarMark.transform.localScale;
			m_BuildingMarkGO.transform.position = MyUIManager.instance.m_HeroAltarMark.transform.position;

			// 원본 이미지는 숨기겠다.
			NGUITools.SetActive(MyUIManager.instance.m_HeroAltarMark, false);


			// 이건 건물 내에서 영웅 마크 위치를 찾는 것이다.
			m_BuildingMarkOffset = MyUIManager.instance.m_HeroAltarMarkPos;
		}

		UIHeroDraw heroDrawScript = m_BuildingMarkGO.GetComponent<UIHeroDraw>();
		// The gacha-card flag is only shown in the player's own zone; elsewhere it is always
		// false.
		if (MyGameManager.instance.m_ActivePlayer.IsSelfZone())
			heroDrawScript.SetInfo(item.m_ObjectType, item.m_Level, item.GetMaxLevel() == item.m_Level);
		else
			heroDrawScript.SetInfo(item.m_ObjectType, item.m_Level, false);
	}

	// AIObject : Called when Pool Manager despawn.
	public override void OnDespawned()
	{
		// 해당 건물의 이펙트도 비활성화시킴
		TryDeleteHeroAltarEffect();

		// Three buff-stone slots, matching the size of m_BuffStoneEffect.
		for (int i = 0; i < 3; ++i)
			TryDeleteBuffStone(i);

		m_HeroItem = null;
		// Effects are cleared before the base despawn so they return to the pool rather than
		// despawning with the building.
		base.OnDespawned();
	}

	public override void OnSpawned()
	{
		base.OnSpawned();
	}


	// 이동후 호출되는 메서드
	public override void OnPostMove(Vector2 tileindex, bool recaldepth)
	{
		base.OnPostMove(tileindex, recaldepth);

		// 전투시작 후, 깨운 영웅이 있는데, 옮기는 경우 영푱의 위치도 옮겨 줘야함.
		UpdateSleepingHeroPos();
		// Depth sorting is flagged directly here because the moved hero's position is handled
		// separately.
		IsoObjectManager.m_bSortDepth = true;	// 따로 관리하니 여기서 직접 셋팅
	}

	// 한번 돌려놓면 파괴되는 건물
	public override void OnReleaseUnitItem(UsingGachaItem item)
	{
		// Buff stones and the altar effect are cleared before the hero is removed and the base
		// releases the item.
		for (int i = 0; i < 3; ++i)
			TryDeleteBuffStone(i);

		// 사이드바 이펙트가 사라져야함.
		TryDeleteHeroAltarEffect();

		// 자식으로 소환된 영웅은 제거해야할 시간이다.
		RemoveUnit(item.m_ObjectType, item.m_Level, 1);
		base.OnReleaseUnitItem(item);

		// 마크 끔
		ReleaseBuildingMark();

		m_HeroItem = null;
	}

	public override void OnEquipUnitItem(UsingGachaItem item)
	{
		// 영웅의 장착하기나, 상세정보보기를 눌러서 출력되는 UI였다면,  Unit_Altar건물에도 인자값이 넘어오겠지.
		// 그런 상황 중이면 죡자.
		if (null != MyUIManager.instance.mHeroPopupWin.m_CurActiveTabWindow)
		{
			// While the hero change tab is open, equipping is left to that window, and nothing
			// here changes.
			if (NGUITools.GetActive(MyUIManager.instance.mHeroPopupWin.m_CurActiveTabWindow))
			{
				HeroChangeTabWindow heroWindow
					= MyUIManager.instance.mHeroPopupWin.m_CurActiveTabWindow.GetComponent<HeroChangeTabWindow>();
				if (null != heroWindow)
					return;
			}
		}

		// 나중에 소환이 되는 경우 들어가야할 값
		m_HeroItem = item;

		// 전투씬이라면 소환을 하지 않는다. 잠 재운다.
		if (_AIstate.m_AIManState != null && _AIstate.m_AIManState == AIHeroAltar.AIBuildingStates.BAttack)	// 컴퓨터가 제어중이고
		{
			item.m_ItemState = ItemState.SLEEP;
		}

		SetBuildingMark(item);

		AdjustBuildingMarkPos();

		ProduceHeroUnits();
		base.OnEquipUnitItem(item);
	}

	/// <summary>
	/// Spawns every hero item linked to this altar; sleeping ones are put to sleep, and any awake
	/// one turns on the altar effect.
	/// </summary>
	public void ProduceHeroUnits()
	{
		// 본인 진형이 최소한 전 영웅에 대한 정보 UsingGachaItems 가 있어야 한다.
		GameClient t = MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(this.m_Relation);
		if (t == null)
			return;

		// Walked from the end; each matching item spawns one unit.
		for (int i = t.GetUsingGachaItems().Count - 1; i >= 0; i--)
		{
			UsingGachaItem items = t.GetUsingGachaItems()[i];
			if (items.m_ParentAIO != this.m_IO.m_UniqueId ||
				items.m_ObjectGroup != ObjectGroupEnum.HERO)
				continue;

			IsoObject heroIo = SpawnLocalUnit(items.m_ObjectType, items.m_Level, m_Relation);
			heroIo.m_AIO.m_iGachaItemID = (int)items.m_ID;
			if (items.m_ItemState == ItemState.SLEEP)
			{
				AIMan aiMan = heroIo.m_AIO as AIMan;
				if (aiMan)
					aiMan.Sleep();
			}
			else
			{
				TryCreateHeroAltarEffect();
			}
		}
	}

	public override void OnZoneEditMode(bool bEditMode)
	{
		ObjectClassTypeEnum eObjectClassTypeEnum = m_AIRecord.m_ObjectClassType;
		// Entering edit mode removes this altar's heroes; leaving it spawns them again.
		if (bEditMode)	// Turn on edit mode.
		{
			for (int i = 0; i < MyGameManager.instance.m_ActivePlayer.GetMyCampUnits().Count; ++i)
			{
				UsingGachaItem item = MyGameManager.instance.m_ActivePlayer.GetMyCampUnits()[i];
				if (item.m_ParentAIO != m_IO.m_UniqueId || item.m_ObjectGroup != ObjectGroupEnum.HERO)
					continue;
				RemoveUnit(item.m_ObjectType, item.m_Level, 1);
			}
		}
		else
			ProduceHeroUnits();

		base.OnZoneEditMode(bEditMode);
	}


	/// <summary>
	/// Heroes spawn on the altar's own tile.
	/// </summary>
	public override Vector2 GetSpawnPoint(ObjectTypeEnum type)
	{
		Vector2 vBasePos = m_IO.m_CurrentMapLocIndex;
		return m_IO.m_CurrentMapLocIndex;
	}


	/// <summary>
	/// Marks the first linked hero item asleep, then puts the first spawned hero of this altar to
	/// sleep and drops the altar effect.
	/// </summary>
	void SleepHero()
	{
		// 영웅 제단 트랜드에 해당하는 진형 반환
		// 그 아래 있는 유저의 진형으로 부터 가지고 와야한다.
		GameClient t = MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(this.m_Relation);
		if (t == null)
			return;

		// 가지고 있는 GachaItem 중 해당 Group과 같은 녀석이 있는지 체크
		for (int i = 0; i < t.GetUsingGachaItems().Count; i++)
		{
			UsingGachaItem items = t.GetUsingGachaItems()[i];
			if (items.m_ParentAIO != this.m_IO.m_UniqueId || items.m_ObjectGroup != ObjectGroupEnum.HERO)
				continue;

			// 해당 그룹을 찾음. 필요한건 ID
			items.m_ItemState = ItemState.SLEEP;
			SetBuildingMark(items);
			break;
		}

		// 스폰된 영웅 찾기
		// 현재 진형정보를 가지고 온다.
		Dictionary<ulong, IsoObject>.Enumerator iter = t.GetSpawnObjects().GetEnumerator();
		while (iter.MoveNext())
		{
			IsoObject io = iter.Current.Value;
			AIObject aio = io.m_AIO;

			if (aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
				continue;

			// 건물 id 체크
			if (aio.m_ParentCampId != this.m_IO.m_UniqueId)
				continue;

			// 영웅을 찾았다. 영웅에 대한 사망처리
			AIMan aiMan = aio as AIMan;
			if (aiMan)
				aiMan.Sleep();
			TryDeleteHeroAltarEffect();
			break;
		}
	}

	// 이미 소환되어 있는 건물이면 장착하자 마자 이팩트를 다시 켜지고
	// 영웅은 소환되어야 한다.
	public AIObject GetSpawnedHero()
	{
		GameClient t = MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(this.m_Relation);
		if (t == null)
			return null;

		Dictionary<ulong, IsoObject>.Enumerator iter = t.GetSpawnObjects().GetEnumerator();
		while (iter.MoveNext())
		{
			IsoObject io = iter.Current.Value;
			AIObject aio = io.m_AIO;

			if (aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
				continue;

			// 건물 id 체크
			if (aio.m_ParentCampId != this.m_IO.m_UniqueId)
				continue;

			return aio;
		}

		return null;
	}

	// 사이드바에서 인연을 맺었고, 영웅이 제단에 등장한 경우!?
	private IsoObject GetIfHeroOnAltar()
	{
		// 제단 위에 영웅이 북적북적.. 인지 체크!
		List<IsoObject> heroUnitOnAltar =
			MyGameManager.instance.m_ActivePlayer.GetIfHasUnit(m_Relation);

		// Only the first hero belonging to this altar is checked; it counts only while standing on
		// the altar's tile.
		foreach (IsoObject heroIo in heroUnitOnAltar)
		{
			if (heroIo.m_AIO.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
				continue;
			if (heroIo.m_AIO.m_ParentCampId != this.m_IO.m_UniqueId)
				continue;

			AIMan heroMan = heroIo.m_AIO as AIMan;
			if (heroMan)
			{
				// 제위치로 돌아가지 못한 영웅인지... 체크하는 루틴이다.
				if (heroMan.m_IO.m_CurrentMapLocIndex == m_IO.m_CurrentMapLocIndex)
					return heroMan.m_IO;
				return null;
			}
			break;
		}
		return null;
	}

	// 영웅 젯단 혹은 G.R.B 마우스로 옮기면 Hero는 관련 방향을 잡고 있게 만들어줘야 한다.
	// 전투 씬이 끝나고 난 이후, 갇히길 방지하는 위치 조정 메서드
	// Hero 건물이 옮겨~서는 안돼는 건물인데, 속도가 너무 빠르면 어쩔 수 없이 재배치 가능성이 있는데,
	// 이런 상황이 발생하면 난 이 메서드를 이용할거야.
	void UpdateSleepingHeroPos()
	{
		List<IsoObject> heroUnitOnAltar =
			MyGameManager.instance.m_ActivePlayer.GetIfHasUnit(m_Relation);

		foreach (IsoObject heroIo in heroUnitOnAltar)
		{
			AIObject heroAio = heroIo.m_AIO;
			if (heroAio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
				continue;
			if (heroAio.m_ParentCampId != this.m_IO.m_UniqueId)
				continue;

			AIMan heroMan = heroAio as AIMan;
			if (heroMan)
			{
				// 제위치로 돌아가지 못한 영웅인지... 체크하는 루틴이다.
				// 건물이 옮겨지면 위치 옮겨주기
				if (heroMan.currentState.Equals(AIMan.AIManStates.Sleep))
				{
					Vector3 vNewPos = IsoMapManager.m_ObjectLayer.GetTilePixelIsoCenter(
						m_IO.m_CurrentMapLocIndex.x,
						m_IO.m_CurrentMapLocIndex.y);

					// 주의 이거 경로탐색 알고리즘 있으니 나중에 바뀌면 조심조심하슈!!. 아마 잡힐리는 없다.
					heroMan.GetAgent().SetFPos(vNewPos);
				}
			}
			// Only the first matching hero is handled.
			break;
		}
	}

	// + 버튼 누르면 깨움。 서버에서 얻은결과  장착했을 때 자동으로 전투 수행하게 될 버프 시간들을 계산해서
	// wakeup처럼 작동하도록 해야해...
	// 이곳 메서드는 실제 깨우는 것
	public void WakeUphero()
	{
		// Waking only happens in the player's own zone.
		if (MyGameManager.instance.m_ActivePlayer.IsSelfZone() == false)
			return;

		// 영웅 제단 트랜드에 해당하는 진형 반환
		// 그 아래 있는 유저의 진형으로 부터 가지고 와야한다.
		GameClient t = MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(this.m_Relation);
		if (t == null)
			return;

		// 가지고 있는 GachaItem 중 해당 Group과 같은 녀석이 있는지 체크
		for (int i = 0; i < t.GetUsingGachaItems().Count; i++)
		{
			UsingGachaItem items = t.GetUsingGachaItems()[i];
			if (items.m_ParentAIO != this.m_IO.m_UniqueId || items.m_ObjectGroup != ObjectGroupEnum.HERO)
				continue;

			// 해당 그룹을 찾음. 필요한건 ID
			items.m_ItemState = ItemState.NORMAL;
			SetBuildingMark(items);
			break;
		}

		// 스폰된 영웅 찾기
		// 1. 현재 진형정보를 가지고 온다.

		Dictionary<ulong, IsoObject>.Enumerator iter = t.GetSpawnObjects().GetEnumerator();
		while (iter.MoveNext())
		{
			IsoObject io = iter.Current.Value;
			AIObject aio = io.m_AIO;

			if (aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
				continue;

			// 건물 id 체크
			if (aio.m_ParentCampId != this.m_IO.m_UniqueId)
				continue;

			// 영웅을 찾았다.
			AIMan aiMan = aio as AIMan;
			if (aiMan)
				aiMan.WakeUp();
			break;
		}
	}



	#region ENTER_STATES_COROUTINES

	/// <summary>
	/// Sleep countdown: the overlay shows the fraction elapsed, and when the wait ends a wake-up is
	/// sent to the server.
	/// </summary>
	IEnumerator BHeroSleep_EnterState()
	{
		SleepHero();

		// 영웅이 있는 제단이라면
		int nLeftTime = GetRealRemainedTime();

		// 인게임 중 로컬 값변경은 건설/영웅의 재충전으로 한정된다.
		int nCompleteTime = 30 * 60;
		if (m_HeroItem != null)
		{
			nCompleteTime
			    = MyGameManager.instance.m_XmlDb.m_HeroSleepXmlDb.GetSleepTime(
					m_HeroItem.m_ObjectType, m_HeroItem.m_Level);
		}

		MyUIManager.instance.m_OverlayManager.RegisterHeroState(m_IO, nCompleteTime);
		// With 1800 total and 600 left, progress is 1200 / 1800, about 0.67.
		MyUIManager.instance.m_OverlayManager.UpdateTime(OverlayKind.Hero,
		  m_IO, (float)(nCompleteTime - nLeftTime) / nCompleteTime, nLeftTime);

		// http Reload를 할때 서버에 깨우라는 명령을 보낼 것이다. 그 동안 존재
		bool bInitPrgIterfaceWithSameKindObject = true;
		yield return StartCoroutine(WaitForBuild(nCompleteTime, bInitPrgIterfaceWithSameKindObject));

		MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.Hero, m_IO);

		// 강제종료 처리가 된 경우라면!!
		if (m_bEndTimeworkImmediately == false)
		{
			// 킬시간 동기화를 위해서!!! 위에서 닫히면 서버 시간과 이후 동기화 처리가 안뎀.
			int iIDBuilding = (int)GenerateID.MakeID(m_IO.m_UniqueId, m_Relation, (int)m_AIRecord.m_ObjectTypeEnum);
			int iBuildingTypeForWakeUp = (int)m_AIRecord.m_ObjectTypeEnum;
			GamePacketSend.dwakeup(iIDBuilding, iBuildingTypeForWakeUp);
			// 다음 루틴 진행하면 영웅 상태로 들어가게 되고, 깨우기 요청이 다시 날라간다.

			// 건설 마지막에 마크 삭제처리 하려했던 부분 넘어간다. 영웅 마크로 넘어가기 때문.

			// 인게임중 처리라도 NextState가 요구된다....
			ChangeState(AIHeroAltar.AIBuildingStates.BWaitHeroWakeupFromServer);
		}
		else
			// Idle로 갈 수 없다, 서버로 깨우라는 명령을 내리면 http로 받으니 그때 다시 상태 결정을 해준다.
			ChangeState(AIHeroAltar.AIBuildingStates.BIdle);

		// OK 버튼으로 요청된 강제 종료를 다시 초기화!!
		m_bEndTimeworkImmediately = false;
		yield return null;
	}

	void BHeroSleep_ExitState()
	{
		m_bEndTimeworkImmediately = false;
		MyUIManager.instance.m_OverlayManager.UnRegister(OverlayKind.Hero, m_IO);
		MyUIManager.instance.m_SelectManager.UpdateTargetMenu(this);
		CreateBuildEndEffect();
		// Leaving the sleep state always tries to wake the hero, whichever way the state ended.
		WakeUphero();
	}

	// 영웅을 깨우는 요청에 대한 서버 응답 대기
	// 한번만 기다리면 된다. 생성될때 깨우는게 아니라 이전 상태와 관계없이 Sleep으로 시작이 된다.
	IEnumerator BWaitHeroWakeupFromServer_EnterState()
	{
		yield return StartCoroutine(WaitEndChangeResponse());
		yield return null;
	}

	#endregion


	// 아이템 요약 정보 획득 : 툴팁으로 나오는 정보에 와우처럼 결속 효과등을 합산해서 알려줄 필요가 있다.
	public override void OnChangeEquipBuffSkill(List<BuffSkillXml> list)
	{
		GameClient t = MyGameManager.instance.m_ActivePlayer.GetGameClientByCampRelation(this.m_Relation);
		AIObject aiMan = GetSpawnedHero();
		if (aiMan != null)
		{
			// Stones are rebuilt only while a hero is spawned; slots past list.Count stay empty,
			// and entries past the third are ignored.
			for (int i = 0; i < 3; i++)
			{
				TryDeleteBuffStone(i);
				if (i < list.Count)
					TryCreateBuffStone(i, GetBuffStoneType(list[i]));
			}
		}

		if (t != null)
		{
			Dictionary<ulong, IsoObject>.Enumerator iter = t.GetSpawnObjects().GetEnumerator();
			while (iter.MoveNext())
			{
				IsoObject io = iter.Current.Value;
				AIObject aio = io.m_AIO;

				if (aio.m_AIRecord.m_ObjectGroupEnum != ObjectGroupEnum.HERO)
					continue;

				// 건물 id 체크
				if (aio.m_ParentCampId != this.m_IO.m_UniqueId)
					continue;

				// 영웅을 찾았다.
				aio.OnChangeEquipBuffSkill(list);
				break;
			}
		}
		base.OnChangeEquipBuffSkill(list);
	}

	// 장비 그룹, XML 장비정보인 EquipXml type으로 결정
	// 장비 그룹이 포팅이 문제가 생기면 그냥 이미지를 더 추가하는 정책을 선택하자
	public ObjectTypeEnum GetBuffStoneType(BuffSkillXml bufskill)
	{
		return bufskill.m_Image;
	}

	private bool IsSameBuffStone(int index, ObjectTypeEnum type)
	{
		if (m_BuffStoneEffect[index] == null)
			return false;

		IsoObject basicInfo = m_BuffStoneEffect[index].GetComponent<IsoObject>();
		if (basicInfo == null)
			throw new System.Exception();

		GameObject tempObjInfo = IsoMapManager.instance.db.GetEffectObject(type);
		IsoObject basicInfoOfTemp = tempObjInfo.GetComponent<IsoObject>();

		// 파티클등이 아직은 포팅이 안돼서 이런식으로 처리한다.
		// 문제가 된다면 부모부터 다 뒤져보며 체크하는 방식으로 가자
		if (basicInfo.m_GuidObjectDefString == basicInfoOfTemp.m_GuidObjectDefString)
			return true;
		return false;
	}

	// 건물의 소환 이펙트 : this is cool。
	public void TryCreateBuffStone(int index, ObjectTypeEnum type)
	{
		if (!IsSameBuffStone(index, type))
			TryDeleteBuffStone(index);

		GameObject goBuffStone = IsoMapManager.instance.db.GetEffectObject(type);
		if (goBuffStone == null)
			return;

		Vector3 vPos = m_IO.gameObject.transform.position;
		switch (index)
		{
			// Fixed offsets from the building for the three stone slots; index 1 moves +19 on x
			// and -15 on z.
			case 0: vPos.x += 0 - 2; vPos.z -= 15; break;
			case 1: vPos.x += 33 - 14; vPos.z -= 30 - 15; break;
			case 2: vPos.x += 46; break;
		}
		vPos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapPicKeepDistY(IsoMapManager.m_ObjectLayer);

		// 건물의 h보드에 자식 처리
		m_BuffStoneEffect[index] = PoolManager.Pools["p"].Spawn(goBuffStone, vPos, goBuffStone.transform.localRotation);
		// Parented to the building so it moves with it.
		m_BuffStoneEffect[index].transform.parent = gameObject.transform;
	}

	// 건물의 소환 이펙트 삭제
	public void TryDeleteBuffStone(int index)
	{
		if (m_BuffStoneEffect[index] == null)
			return;

		// Unparented before despawn; an already inactive object is only dropped, not despawned
		// again.
		m_BuffStoneEffect[index].transform.parent = null;
		if (m_BuffStoneEffect[index].activeSelf)
			PoolManager.Pools["p"].Despawn(m_BuffStoneEffect[index]);

		m_BuffStoneEffect[index] = null;
	}

	public void TryCreateHeroAltarEffect()
	{
		// At most one altar effect at a time.
		if (m_HeroAltarEffect != null)
			return;

		GameObject goHeroAltar
			= IsoMapManager.instance.db.GetEffectObject(ObjectTypeEnum.HEROALTAR_EFFECT);

		if (goHeroAltar == null)
			return;


		Vector3 vPos = m_IO.gameObject.transform.position;
		// The initial transform position is replaced by the helper's position.
		vPos = AttackHelper.IsAvailableUseSkillWithPos(this.m_IO, 1, 1);
		vPos.y = IsoMapManager.instance.m_IsoObjectManager.GetMapPicKeepDistY(IsoMapManager.m_ObjectLayer);

		// 건물의 h보드에 자식 처리
		m_HeroAltarEffect = PoolManager.Pools["p"].Spawn(goHeroAltar, vPos, goHeroAltar.transform.localRotation);
		m_HeroAltarEffect.transform.parent = gameObject.transform;
	}

	public void TryDeleteHeroAltarEffect()
	{
		if (m_HeroAltarEffect == null)
			return;

		m_HeroAltarEffect.transform.parent = null;
		if (m_HeroAltarEffect.activeSelf)
			PoolManager.Pools["p"].Despawn(m_HeroAltarEffect);

		m_HeroAltarEffect = null;
	}

	public UsingGachaItem GetHeroItem()
	{
		return m_HeroItem;
	}

	// 영웅 레벨 업처리
	public void OnHeroLevelUp()
	{
		if (m_HeroItem != null)
		{
			AIObject spawnedHero = GetSpawnedHero();
			// The level-up uses the item's current level; the badge is refreshed even when no hero
			// is spawned.
			if (spawnedHero)
				spawnedHero.LevelUp(m_HeroItem.m_Level);
		}
		UpdateHeroMark();
	}

	private sealed class tempbuff
	{
		public bool m_bExist;
		public BuffSkillXml m_BuffSkill;
	}

}
