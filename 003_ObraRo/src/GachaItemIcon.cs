using System;
using UnityEngine;

/// <summary>
/// 가챠 가능한 아이템의 아이콘의 정보를 표시한다.
/// </summary>
public class GachaItemIcon : MonoBehaviour {
#region inspector
	public GameObject m_ObjIcon = null;
    public GameObject m_ObjIconBg = null;                                    // 오브젝트 아이콘 배경 텍스쳐 나이프, 스토어에서 사용
	public GameObject m_ObjIconFrontEffect = null;		                     // 프리미엄 아이템 카드 전면이펙트
	public GameObject m_ObjIconBackEffect = null;		                     // 프리미엄 아이템 카드 배경이펙트
	public bool m_bLargeEffect = false;									     	// 프리미엄 카드 이펙트 크기
	public GameObject m_LabelName = null;                                    // 텍스트 이름
	public GameObject m_GradeObj = null;								     // 등급 오브젝트
	public GameObject m_LabelLevel = null;								     // 레벨 텍스트
	public GameObject m_SelectedMarkObj = null;							     // 선택 마크, 강화할때 강화재료로, 이벤트 맵 선택
    public GameObject m_SkillNameInfo = null;							        // 스킬이름 표시 인포
	public GameObject m_MaxLevelMarkObj = null;                                 // 스킬 최대 레벨 달성 마크
	public GameObject m_DisableMarkGO = null;                                   // 가챠 선택할때 비활성화 표시 마크
	public GameObject m_LabelStackGO = null;                                    // 아이템 개수
	public GameObject m_EmptyMarkGO = null;                                     // 빈슬롯 표시
	public GameObject m_EnableMarkGO =null;                                     // 사용가능 마크
	public GameObject m_ItemAreaGO = null;                                      // 아이템 아이콘이 있는 영역
	public GameObject m_LevelGO = null;                                         // 레벨 표시 아이템 객체
	public GameObject m_LevelUpGO = null;                                       // 레벨업 표시 아이템 객체
	public GameObject m_IconEffectGO = null;									// 아이템 아이콘의 배경 사각형 + 스킬상점 이펙트 포함하는 객체
	public GameObject m_LabelReqLevelGO = null;                                 // 필요한 건물 레벨 표시 라벨
	public GameObject m_LabelReduceTimeGO = null;                               // 감소효과 시간표시
	public GameObject m_LabelReviveNumGO = null;                                // 부활횟수 표시
	public GameObject m_BtnInfo = null;                                         // 인포 뷰 버튼
	public GameObject m_ArrageStackLabelGO = null;                              // 라벨 아이템 스택 객체
	public GameObject m_MaxLevelGO = null;                                      // 최대레벨 표시 아이템 객체
    public GameObject m_WrapMarkGO = null;                                      // 가챠 싱글뽑기, 에디트턴건설
	#endregion

	#region member variable
	// 빈슬롯 표시 여부
	[System.NonSerialized]
	public bool m_bShowEmptyMark = false;

	[System.NonSerialized]							// 아이템창 클릭 가능
	public bool m_bEnableClick = false;				// 아이템창 클릭 가능
	
	[System.NonSerialized]
	public bool m_bSelected = false;				// 선택 마크 표시

	[System.NonSerialized]
	private GameObject m_EventReceiver = null;

	[System.NonSerialized]
	private string m_EventMsg = null;

    [System.NonSerialized]
    public GachaItem m_DataItem = null;				// 정보창을 띄우기 위한 데이터

	// 셋되는 타입 체크
    [System.NonSerialized]
    public ObjectTypeEnum m_DataType = ObjectTypeEnum.NONE; // 정보창을 띄우기 위한 타입, 스토어에서 사용
    [System.NonSerialized]
    public int m_DataLevel = 1;

	// 아이템 아이콘의 상태
	[System.NonSerialized]
	public GachaIconState m_curState = GachaIconState.DISABLED;
	
	[System.NonSerialized]
	public ObjectTypeEnum m_objType = ObjectTypeEnum.NONE;

	[System.NonSerialized]
	public int m_objLv = 1;
	#endregion

	#region MonoBehaviour
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void ReleaseRT() {
		if(m_ObjIcon != null) {
			RTItemIcon script = m_ObjIcon.GetComponent<RTItemIcon>();
			if(script) {
				script.ReleaseRT();
			}
		}
	}
	#endregion

	public void SetItem(ObjectTypeEnum objtype, int ilevel) {
		SetItem(objtype, ilevel, false);
	}

    public void SetItem(ObjectTypeEnum objtype, int ilevel, bool bUseSprite) {
		m_objType = objtype;
		m_objLv = ilevel;
		m_DataType = objtype;
		m_DataLevel = ilevel;

		// Any effect still playing from the previous item is stopped and its type cleared before
		// the new item is applied, so a reused icon never keeps an old premium effect.
		ReleasePremiumCardEffect();
        // Clicking is enabled by default because the info window opens only on a clickable icon;
        // callers disable it afterwards through SetEnableItemIcon or SetState.
        m_bEnableClick = true; // 이 객체는 클릭이 되어야 정보창이 나오기 때문에, default 클릭이 되도록 true
        // The event receiver and message are cleared on every call, so SetEventMsg must be called
        // again after SetItem or clicks send nothing.
        m_EventReceiver = null;
        m_EventMsg = string.Empty;

        // 유니티1.2 가비지 버그를 회피하기 위해 메모리 초기화는 설정을 통해 보내지 않고 한 스크립트 안에서 일괄적으로 초기화한다.
        m_DataItem = null;
        
		m_bSelected = false;
		if(m_SelectedMarkObj != null) {
			NGUITools.SetActive(m_SelectedMarkObj, false);
		}

		// MaxLevel 마크 끄기
		if(m_MaxLevelMarkObj != null)
		{
			NGUITools.SetActive(m_MaxLevelMarkObj, false);
		}

		// 필요 건물 레벨 라벨 끄기
		if (m_LabelReqLevelGO != null)
		{
			NGUITools.SetActive(m_LabelReqLevelGO, false);
		}
		// 감소 시간 라벨 끄기
		if (m_LabelReduceTimeGO != null)
		{
			NGUITools.SetActive(m_LabelReduceTimeGO, false);
		}
		if (m_LabelReviveNumGO != null)
		{
			NGUITools.SetActive(m_LabelReviveNumGO, false);
		}

		UpdatedEnableMark(m_bEnableClick);	// 사용가능 마크 갱신
		ShowEmptyMark(false);				// 빈 슬롯 숨김

		int iIconGrade = 0, iIconLevel = 0;
		// The grade and level come out of one combined value; the return flag is not checked, so
		// on failure both stay 0 and the icon shows no grade.
		bool bRetIconLevel = MyUIManager.instance.GetGachaGradeLevel(objtype, ilevel, out iIconGrade, out iIconLevel);	// 아이콘에 표시할 레벨

		ObjectGroupEnum groupType = MyUIManager.instance.GetObjGroup(objtype);		// 아이템이 속한 그룹 타입
		
		UILabel label = null;

		if(m_LabelName != null) {
			NGUITools.SetActive(m_LabelName, true);
            label = m_LabelName.GetComponent<UILabel>();
            label.text = Localization.instance.Get(objtype.ToString());
		}

		bool bShowLevel = false;	// 레벨 보여줄지

		// An AIRecord entry takes precedence; buff skill and ARC lookups run only when the type
		// has no AIRecord.
		AIRecordXml obj = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
		if(obj != null)	{	// 지표건물일 때 
			// Types with a max level of 1 have only one level, so the label is left empty for
			// them.
			if(obj.m_MaxLevel > 1) {		// 최대레벨이 1보다크면 레벨을 보여줌
				bShowLevel = true;
			}
		}
		else {
			BuffSkillXml buffSkill = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
			if(buffSkill != null) {		// 스킬일 때 레벨을 보여줌
				bShowLevel = true;
				// Skills show their raw level and no grade, so the grade is forced to 0, which
				// also makes the level label use ilevel below.
				iIconGrade = 0;			// 스킬이면 등급을 보여주지 않음
			}
            else if (ItemManager.IsArcItem(objtype))     // ARC
			{
                // Both branches do the same thing, so ARC items always show their raw level with
                // no grade whether or not the required-level label exists.
                if (m_LabelReqLevelGO != null)
				{
					bShowLevel = true;
					iIconGrade = 0;
				}
				else
				{
					bShowLevel = true;
					iIconGrade = 0;
				}
			}
		}

		if(m_GradeObj != null) {
			if(	groupType == ObjectGroupEnum.BUILDING ||	// 지표건물 그룹일때 등급 표시 없음
				groupType == ObjectGroupEnum.DECO)			//	장식용 건물도 그룹일때 등급 표시 없음
            {
				NGUITools.SetActive(m_GradeObj, false);
			}
			else {
				NGUITools.SetActive(m_GradeObj, true);

				UIGradeDraw gradeDraw = m_GradeObj.GetComponent<UIGradeDraw>();
				if(gradeDraw != null) {
					gradeDraw.SetGrade(iIconGrade);
				}
			}
		}

		if(m_LabelLevel != null) {
			NGUITools.SetActive(m_LabelLevel, true);
			label = m_LabelLevel.GetComponent<UILabel>();
			if(bShowLevel) {
				// A graded item shows the level derived from its grade, while an ungraded one
				// shows the level passed in.
				if(iIconGrade > 0) {
						label.text = iIconLevel.ToString();
				}
                else {
						label.text = ilevel.ToString();
				}
			} else {
				label.text = string.Empty;
			}
		}

		if(m_LevelGO != null) {
			// With grade 0 the level frame follows bShowLevel; with any grade above 0 the frame is
			// always shown, even when the label text is empty.
			if(iIconGrade == 0) {	// 등급이 0일때는 레벨라벨이 보여지지 않음.
				NGUITools.SetActive(m_LevelGO, bShowLevel);
			} else {				// 등급이 0이 아니면 레벨 기본틀이 보여진다.
				NGUITools.SetActive(m_LevelGO, true);
			}
		}
		// 아이템 아이콘 설정
		if(m_ObjIcon != null) {
			RTItemIcon script = m_ObjIcon.GetComponent<RTItemIcon>();
			if(script) {
                script.SetIconImg(objtype, groupType, ilevel, iIconGrade, bUseSprite);
				// 아이콘에 사각형 배경 추가
				if(m_IconEffectGO != null) {
					if(	groupType == ObjectGroupEnum.BUILDING ||
							groupType == ObjectGroupEnum.DECO)
					{
						NGUITools.SetActive(m_IconEffectGO, false);
					} else {
						NGUITools.SetActive(m_IconEffectGO, true);
					}
				}
			}
		}
		
		if(m_ObjIconBg != null) {
			if(groupType == ObjectGroupEnum.HERO ||
				groupType == ObjectGroupEnum.MOVEUNIT)			// 히어로와 소모품은 아이콘배경을 데이터 테이블에 넣어줌
			{
				UISprite sprite = m_ObjIconBg.GetComponent<UISprite>();
				if(sprite) {
					UIAtlas atlas = null;
					string szSprName = string.Empty;
					// The background sprite is changed only when the lookup succeeds; otherwise
					// the sprite from the previous item stays in place but is still shown.
					if(MyUIManager.instance.GetObjectTypeBgIconAndAtlas(objtype, ilevel, out atlas, out szSprName) == true ) {
						sprite.atlas = atlas;
						sprite.spriteName = szSprName;
					}
				}
				NGUITools.SetActive(m_ObjIconBg, true);	// 히어로와 소모품은 보임
			}
			else {
				NGUITools.SetActive(m_ObjIconBg, false);
			}
		}
		
		// The effect is played only while the icon is active; an inactive icon starts it later
		// from OnEnable.
		if(NGUITools.GetActive(gameObject) == true) {
			PlayPremiumCardEffect();
		}
		// 스킬 이름 표시
		if(m_SkillNameInfo != null) {
			SkillNameInfo script = m_SkillNameInfo.GetComponent<SkillNameInfo>();
			if(script) {
				script.SetSkillInfo(objtype, ilevel);
			}
		}

        // 레벨업 표시 초기화
        UpdateLevelUpMark(false);

        // 맥스 레벨 표시일 경우 초기화
        ShowMaxLevel(false);
	}
	
	/// <summary>
	/// OnEnable and OnDisable keep the premium effect running only while the icon is visible.
	/// </summary>
	void OnEnable() {
		PlayPremiumCardEffect();
	}

	void OnDisable() {
		ReleasePremiumCardEffect();
	}

	// 프리미엄 아이템카드에 이펙트 재생
	private void PlayPremiumCardEffect() {
		if(m_ObjIconFrontEffect != null) {
			UIEffectEmitter emitter = m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
			if(emitter) {
				emitter.PlayEffect();
			}
		}
		if(m_ObjIconBackEffect != null) {
			UIEffectEmitter emitter = m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
			if(emitter) {
				emitter.PlayEffect();
			}
		}
	}

	// 프리미엄 아이템카드에 재생중인 이펙트 제거
	private void ReleasePremiumCardEffect() {
		if(m_ObjIconFrontEffect != null) {
			UIEffectEmitter emitter = m_ObjIconFrontEffect.GetComponent<UIEffectEmitter>();
			if(emitter) {
				emitter.StopEffect();
				// The effect type is reset to NONE so that a later PlayEffect shows nothing until
				// a new item sets a type.
				emitter.SetEffectType(ObjectTypeEnum.NONE);
			}
		}
		if(m_ObjIconBackEffect != null) {
			UIEffectEmitter emitter = m_ObjIconBackEffect.GetComponent<UIEffectEmitter>();
			if(emitter) {
				emitter.StopEffect();
				emitter.SetEffectType(ObjectTypeEnum.NONE);
			}
		}
	}

	public void SetSelected(bool bSelected) {
		m_bSelected = bSelected;
		if(m_SelectedMarkObj != null) {
			NGUITools.SetActive(m_SelectedMarkObj, bSelected);
		}
	}

	// 스킬 정보창에서 레벨에 따른 마크 
	public void SetMaxLevel(bool bMaxLevel)
	{
		if(m_MaxLevelMarkObj != null)
		{
			NGUITools.SetActive(m_MaxLevelMarkObj, bMaxLevel);
		}
	}

	public void SetStackLabel(int iStack) {
		if(m_LabelStackGO != null) {
			UILabel label = m_LabelStackGO.GetComponent<UILabel>();
			label.text = iStack.ToString();
		}
		
		// The stack container is re-arranged after the text changes so that its child widgets line
		// up with the new label width.
		if(m_ArrageStackLabelGO != null){
			NGUITools.SetActive(m_ArrageStackLabelGO, true);
			ArrangeNguiWidget script = m_ArrageStackLabelGO.GetComponent<ArrangeNguiWidget>();
			if(script) {
				script.ArrangeTargetChildren(false);
			}
		}
	}

	public void ShowStackLabel(bool bShow, int iStack) {
		if(m_LabelStackGO != null) {
			NGUITools.SetActive(m_LabelStackGO, bShow);
		}

		if(m_ArrageStackLabelGO != null) {
			NGUITools.SetActive(m_ArrageStackLabelGO, bShow);
		}

		// The label text is updated only when it is shown; hiding it keeps the old count.
		if(bShow) {
			SetStackLabel(iStack);
		}
	}

	public void SetEventMsg(GameObject eventReceiver, string szEvent) {
		m_EventReceiver = eventReceiver;
		m_EventMsg = szEvent;
	}

	// UIButton 버튼 클릭이벤트 처리 함수, 잘못 사용안하게 private로 놔둠
	private void OnClickBtn(GameObject sender) {
		if(m_EventReceiver != null) {
			// If SetEventMsg was given a null message this throws; after SetItem the message is
			// empty, so nothing is sent.
			if(m_EventMsg.Length > 0) {
				m_EventReceiver.SendMessage(m_EventMsg, this, SendMessageOptions.DontRequireReceiver);
			}			
		}
	}
	
	// 이벤트 맵이나 스킬에서 GachaItemIcon 객체를 오브젝트위치로 돌려 btn방식을 제어할 수 있고, 업데이트마다 버튼의 유무를 체크하는 방식 대신, 버튼의 이벤트 타입을 셋해서 제어할 수 있다.
	public void OnClickBtn() {
		if(m_EventReceiver != null) {
			if(m_EventMsg.Length > 0) {
				m_EventReceiver.SendMessage(m_EventMsg, this, SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	public void SetEnableItemIcon(bool bEnable) {
		m_bEnableClick = bEnable;
		UpdatedEnableMark(bEnable);
	}
	
	// 사용가능마크 갱신
	void UpdatedEnableMark(bool bEnable) {
		if(m_EnableMarkGO != null) {
			NGUITools.SetActive(m_EnableMarkGO, bEnable);
		}

		if(m_DisableMarkGO != null) {
			// The enable and disable marks are always opposite, so exactly one of them is shown
			// when both exist.
			NGUITools.SetActive(m_DisableMarkGO, !bEnable);
		}
	}
	// 빈슬롯 표시
	public void ShowEmptyMark(bool bShow) {
		m_bShowEmptyMark = bShow;
		UpdateEmptyMark();
	}

	void UpdateEmptyMark() {
		if(m_EmptyMarkGO != null) {
			NGUITools.SetActive(m_EmptyMarkGO, m_bShowEmptyMark);
		}
	}

    // 스킬 상점 스펙 업 표시 2014.05.17
    public void UpdateLevelUpMark(bool bShow)
    {
        if (m_LevelUpGO != null)
        {
            NGUITools.SetActive(m_LevelUpGO, bShow);
        }
    }
	// 필요한 건물레벨 표시
	public void ShowReqLevel(bool bShow, int iReqLevel)
	{
		if (m_LabelReqLevelGO != null)
		{
			NGUITools.SetActive(m_LabelReqLevelGO, bShow);
			if (bShow)
			{
				UILabel label = m_LabelReqLevelGO.GetComponent<UILabel>();
				if(label) {
					string szBuildingReqLv = Localization.instance.Get("RequireBuildingLevel");
                    // The localized string is a format pattern whose {0} receives the required
                    // level.
                    label.text = string.Format( szBuildingReqLv, iReqLevel.ToString()); 
                    
				}
			}
		}
	}
	// 인시던트 감소시간 표시
	public void ShowReduceTime(bool bShow, int iTimeSec)
	{
		if (m_LabelReduceTimeGO != null)
		{
			NGUITools.SetActive(m_LabelReduceTimeGO, bShow);
			if (bShow)
			{
				UILabel label = m_LabelReduceTimeGO.GetComponent<UILabel>();
				if(label) {
					label.text = MyUIManager.GetTimeString(iTimeSec);
                    
				}
			}
		}
	}
	// 영웅 부활횟수 표시
	public void ShowReviveNum(bool bShow, int inum)
	{
		if (m_LabelReviveNumGO != null)
		{
			NGUITools.SetActive(m_LabelReviveNumGO, bShow);
			if (bShow)
			{
				UILabel label = m_LabelReviveNumGO.GetComponent<UILabel>();
				if(label) {
					label.text = inum.ToString();
				}
			}
		}
	}
	// 장착한 영웅의 이름 텍스트
	public void ShowName(bool bShow)
	{
		if (m_LabelName != null)
		{
			NGUITools.SetActive(m_LabelName, bShow);
		}
	}

    // 가챠 아이템 아이콘 상태 재설정
    public void SetState(GachaIconState state)
    {
        if (m_ItemAreaGO != null)
        {
            if (state == GachaIconState.ENABLED)
            {
                NGUITools.SetActive(m_ItemAreaGO, true);
            }
            else
            {
                // Hiding the item area also stops the premium effect, because OnDisable runs for
                // this object only and not for its hidden child.
                NGUITools.SetActive(m_ItemAreaGO, false);
                ReleasePremiumCardEffect();
            }
        }
        // 상태에 따라 빈 슬롯 표시
        if (state == GachaIconState.EMPTY)
            ShowEmptyMark(true);
        else
            ShowEmptyMark(false);
        // 상태에 따라 잠굼 처리 
        if (state == GachaIconState.DISABLED)
            SetEnableItemIcon(false);
        else
            SetEnableItemIcon(true);

        if (m_WrapMarkGO)
        {
            if (state == GachaIconState.WRAPPING)
            {
                NGUITools.SetActive(m_WrapMarkGO, true);
                // WRAPPING shows the item area again, undoing the hide done above for any state
                // other than ENABLED.
                NGUITools.SetActive(m_ItemAreaGO, true);
            }
            else
                NGUITools.SetActive(m_WrapMarkGO, false);
        }
        m_curState = state;
    }

    // 이미 일부 클래스에서 OnClickInfo를 구현 중이기 때문에 OnInfoBtnClick을 사용해 주세요
    public void OnClickInfo()
    {
        // A concrete item takes precedence; the type and level set by SetItem are used only when
        // no item data is set.
        if (m_DataItem != null)
        { // 가챠 아이템 팝업
            MyUIManager.instance.OpenInfoWindowItem(null, m_DataItem, false);
        }
        else if (m_DataType != ObjectTypeEnum.NONE)
        { // 상점 구매 아이템 팝업
            MyUIManager.instance.OpenInfoWindowObjtype(null, m_DataType, m_DataLevel); 
        }
    }

	// 2014.01.07 슬리브 판매 정보창
    public void OnInfoBtnClick(GameObject sender)
    {
		OnClickInfo();
    }

    public void ShowInfoBtn(bool bShow)
    {
        if (m_BtnInfo != null)
            NGUITools.SetActive(m_BtnInfo, bShow);
    }

	// 슬리브 판매 레벨 표시 체크
	public void ShowLevel(bool bShow, int ilevel) {
		if (m_LabelLevel != null) {
			UILabel label = m_LabelLevel.GetComponent<UILabel>();

			if (label != null) {
				if (bShow) {
					label.text = ilevel.ToString();
				} else {
					label.text = string.Empty;
				}
			}
		}

		if (m_LevelGO != null) {
			NGUITools.SetActive ( m_LevelGO , bShow );
		}
	}

	// 맥스레벨 표시 
	public void ShowMaxLevel(bool bShow)
	{
		if(m_MaxLevelGO)
			NGUITools.SetActive(m_MaxLevelGO, bShow);
	}
}
