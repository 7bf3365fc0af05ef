/*
 * Runs one step of a guided tutorial. StartStep finds a target object according to
 * m_arrowTargetType, shows a copy of an arrow near it, and starts three polling loops that test
 * the interrupt, second interrupt and complete conditions every half second. When a complete
 * condition holds, the step stops its coroutines and asks the parent Advice for the next step; an
 * interrupt condition asks for the previous step instead. Conditions are met either through
 * polling or through the packet and button-click callbacks. Update moves the copied arrow to
 * follow the target every frame. The target search coroutines fill m_targetGO, and SetVisibleArrow
 * creates or destroys m_copiedArrow from it.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

/// <summary>
/// Unity serializes the public fields, which are set per step. m_parentAdvice is marked
/// NonSerialized, so the owning Advice must assign it before StartStep. It is dereferenced for
/// Object targets, when showing the arrow and whenever a step change is requested.
/// </summary>
public class AdviceStep : MonoBehaviour
{
    /// <summary>
    /// Its meaning depends on the target type. For UI and EmtpyBuff it is a GameObject name passed
    /// to GameObject.Find. For Building it is parsed case-insensitively as an ObjectTypeEnum member
    /// name. The ShopItem, ShopTab and unit target searches do not read it.
    /// </summary>
    public string m_arrowTargetName;
    public ArrowTargetType m_arrowTargetType = ArrowTargetType.UI;
    /// <summary>
    /// CheckCondition evaluates these conditions. The complete condition leads to StartNextStep,
    /// and either interrupt condition leads to StartPrevStep. A condition whose type is None never
    /// fires.
    /// </summary>
    public ArrowCheckCondition m_CompleteCondition;
    public ArrowCheckCondition m_InterruptCondition;
    public ArrowCheckCondition m_InterruptCondition2nd;

    /// <summary>
    /// This is the template arrow. SetVisibleArrow shows an Instantiate copy of it, never the
    /// template itself.
    /// </summary>
    public GameObject m_ArrowGO;

    /// <summary>
    /// Update adds these offsets to the arrow's world position for Building and Object targets, and
    /// to its local position for the UI-like target types.
    /// </summary>
    public int m_offsetX;
    public int m_offsetY;
    public int m_offsetZ;

    
    [NonSerialized]
    public Advice m_parentAdvice;
    /// <summary>
    /// The target search coroutines fill this field, and StartStep resets it to null. While it is
    /// null, Update and SetVisibleArrow do nothing.
    /// </summary>
    GameObject m_targetGO;

    /// <summary>
    /// CompleteStep sets this flag to true. checkComplete and the packet and button callbacks then
    /// return without acting.
    /// </summary>
    bool m_bComplete;
    /// <summary>
    /// Holds the live arrow instance that SetVisibleArrow creates; it is null while the arrow is
    /// hidden.
    /// </summary>
    GameObject m_copiedArrow;

    /// <summary>
    /// StartStep computes this flag once from IsCanShowArrow. Each SetArrowTo* coroutine passes it
    /// to SetVisibleArrow after its target search ends.
    /// </summary>
    bool m_bVisArrow= false;
    
    /// <summary>
    /// This vector is reused on every frame and refilled from the three integer offsets before each
    /// use.
    /// </summary>
    Vector3 offset = new Vector3();

    List<AdviceArrowPos> m_ArrowPoses = new List<AdviceArrowPos>();

    void Awake()
    {
        
    }
    /// <summary>
    /// Runs only while both a target and an arrow copy exist.
    /// </summary>
    void Update()
    {
        if (null != m_targetGO)
        {
            if (null != m_copiedArrow)
            {
                offset.Set(m_offsetX, m_offsetY, m_offsetZ);
                // A Building or Object arrow sits under GameUITopPanel rather than under its
                // target. Its world position is therefore recomputed from the target plus the
                // offset, and then passed through MyUtil.RoundingPosition.
                if ((ArrowTargetType.Building == m_arrowTargetType) || (ArrowTargetType.Object == m_arrowTargetType))
                {
                    m_copiedArrow.transform.position = MyUtil.RoundingPosition(m_targetGO.transform.position + offset);
                }
                else if ((ArrowTargetType.UI == m_arrowTargetType)
                    || (ArrowTargetType.ShopItem == m_arrowTargetType) || (ArrowTargetType.ShopTab == m_arrowTargetType)
                    || (ArrowTargetType.EmtpyBuff == m_arrowTargetType) || (ArrowTargetType.AttackUnit == m_arrowTargetType)
                    || (ArrowTargetType.DefenceUnit == m_arrowTargetType) || (ArrowTargetType.AcademyUnit == m_arrowTargetType))
                {
                    // A UI-type arrow is a child of its target. It first snaps to the target's
                    // origin, then the offset is added in the target's local space. For example,
                    // an offset of (0,40,0) puts the arrow 40 local units above the target's
                    // origin.
                    m_copiedArrow.transform.position = m_targetGO.transform.position;
                    m_copiedArrow.transform.localPosition += offset;
                }
            }
        }
    }
    void OnDisable()
    {
        // Deactivating the step halts the polling loops and any pending target search. StartStep
        // must be called again to restart them.
        StopAllCoroutines();
    }

    // 토파즈 광산 아직 보여주면 안되는 테크트리!
    bool IsCanShowArrow()
    {
        // The arrow may show only at castle level 5 or below. At level 6 this returns false, so
        // the step still runs but no arrow appears.
        if (MyUIManager.GetMyCastleLv() > 5)
            return false;
        return true;
    }
    public void StartStep()
    {
        //-- UI 값 reset.. I/O 작업으로 인해 스텝 onoff 와 각 타겟 and 시각화 효과 가 메모리에 등록 된후 진행에 오류.. 투명문제..
        m_bComplete = false;
        m_targetGO = null;
        SetVisibleArrow(false);
        // This flag only decides whether the arrow shows once a target is found. The step's
        // condition checks run either way.
        m_bVisArrow = IsCanShowArrow();
        //--

        if (ArrowTargetType.UI == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToUI());
        }
        else if (ArrowTargetType.Building == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToBuilding());
        }
        else if (ArrowTargetType.Object == m_arrowTargetType)
        {
            // An Object target is taken directly from the parent's m_targetIso without any search,
            // so its arrow appears at once.
            m_targetGO = m_parentAdvice.m_targetIso.gameObject;
            SetVisibleArrow(m_bVisArrow);
        }
        else if (ArrowTargetType.ShopItem == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToShopItem());
        }
        else if (ArrowTargetType.ShopTab == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToShopTab());
        }
        else if(ArrowTargetType.EmtpyBuff == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToEmptyBuff());
        }
        else if(ArrowTargetType.AttackUnit == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToAttackUnit());
        }
        else if (ArrowTargetType.DefenceUnit == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToDefenceUnit());
        }
        else if (ArrowTargetType.AcademyUnit == m_arrowTargetType)
        {
            StartCoroutine(SetArrowToAcademyUnit());
        }

        // Unity does not start coroutines on an inactive GameObject. These guards start the
        // polling loops only while the step's object is active.
        if (gameObject.activeSelf)
        {
            StartCoroutine(CheckInterrupt());
        }
        if (gameObject.activeSelf)
        {
            StartCoroutine(CheckInterrupt2nd());
        }
        if (gameObject.activeSelf)
        {
            StartCoroutine(CheckComplete());
        }
    }
    /// <summary>
    /// After this call, checkComplete and the packet and button callbacks become no-ops, and the
    /// arrow copy is destroyed.
    /// </summary>
    public void CompleteStep()
    {
        m_bComplete = true;

        SetVisibleArrow(false);
    }
    /// <summary>
    /// Only hides the arrow. m_bComplete and any running coroutines are left as they are.
    /// </summary>
    public void StopStep()
    {
        SetVisibleArrow(false);
    }

    public bool IsComplete()
    {
        return m_bComplete;
    }

    IEnumerator SetArrowToUI()
    {
        // The arrow is shown only after the search finishes. If the search ended without a target,
        // SetVisibleArrow returns early because m_targetGO is still null. The other SetArrowTo*
        // coroutines follow the same pattern.
        yield return StartCoroutine(SetUITarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToBuilding()
    {
        yield return StartCoroutine(SetBuildingTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToShopItem()
    {
        yield return StartCoroutine(SetShopItemTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToShopTab()
    {
        yield return StartCoroutine(SetShopTabTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToEmptyBuff()
    {
        yield return StartCoroutine(SetEmptyBuffTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToAttackUnit()
    {
        yield return StartCoroutine(SetAttackUnitTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToDefenceUnit()
    {
        yield return StartCoroutine(SetDefenceUnitTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    IEnumerator SetArrowToAcademyUnit()
    {
        yield return StartCoroutine(SetAcademyUnitTarget());
        SetVisibleArrow(m_bVisArrow);
    }
    // UI 대상이 있나 없나 검색 후 없으면 대기, 있으면 arrow 대상으로 선정
    IEnumerator SetUITarget()
    {
        // With an empty name the search ends at once and no target is set.
        if (string.IsNullOrEmpty(m_arrowTargetName))
            yield break;

        while (true)
        {
            // GameObject.Find returns only active objects, so the loop keeps retrying every 0.3
            // seconds until a matching object is active. It has no time limit.
            m_targetGO = GameObject.Find(m_arrowTargetName);
            if (null != m_targetGO)
                break;

            yield return new WaitForSeconds(0.3f);
        }
    }

    // 건물을 찾으면 리턴
    IEnumerator SetBuildingTarget()
    {
        if (string.IsNullOrEmpty(m_arrowTargetName))
            yield break;

        // Enum.Parse throws if the text names no ObjectTypeEnum member.
        ObjectTypeEnum objType = (ObjectTypeEnum)System.Enum.Parse(typeof(ObjectTypeEnum), m_arrowTargetName, true);
        Dictionary<ulong, IsoObject> playerObjs = MyGameManager.instance.m_ActivePlayer.GetMyObjListByObjType(objType);

        // Takes the first entry the dictionary yields and does not wait. If the player owns no
        // object of that type, no target is set.
        foreach (KeyValuePair<ulong, IsoObject> tempObj in playerObjs)
        {
            IsoObject iso = tempObj.Value;
            m_targetGO = iso.gameObject;
            break;
        }
    }

    // 생성 가능한 아이템 비교해서 스크롤 대상으로 설정
    IEnumerator SetShopItemTarget()
    {
        // The scroll item list is read once before the loop. Each retry scans the same list again
        // every 0.3 seconds.
        List<GameObject> scrollItems = MyUIManager.instance.mShopWin.GetListScrollItems();
        
        while (true)
        {
            foreach(GameObject targetGo in scrollItems)
            {
                ShopItemBase itemBase = targetGo.GetComponent<ShopItemBase>();
                // An item matches when its shop XML object type equals the parent's
                // m_targetObjType.
                if(m_parentAdvice.m_targetObjType == itemBase.m_ShopXml.m_ObjType)
                {
                    m_targetGO = targetGo;
                    break;
                }
            }
            if (null != m_targetGO)
                break;

            yield return new WaitForSeconds(0.3f);
        }
    }

    GameObject GetShopTabBtnByObjType(ObjectTypeEnum objType)
    {
        // Wall doubles as the "not found" value, so an object whose shop category is Wall also
        // yields null.
        ShopCategory cate = ShopCategory.Wall;
        List<ShopItemXml> shopXmls = MyGameManager.instance.m_XmlDb.m_ShopItemListXmlDb.m_List;
        // The first shop XML entry with a matching object type decides the category.
        foreach(ShopItemXml xml in shopXmls)
        {
            if (objType == xml.m_ObjType)
            {
                cate = xml.m_Category;
                break;
            }
        }
        if(cate != ShopCategory.Wall)
        {
            List<ShopCategory> tabCateList = MyUIManager.instance.mShopWin.m_ListTabCategory;
            List<GameObject> tabBtnList = MyUIManager.instance.mShopWin.m_ListTabBtnGOs;
            int tabListCount = tabCateList.Count;
            // m_ListTabCategory and m_ListTabBtnGOs are read as parallel lists: the button at
            // index i belongs to the category at index i.
            for (int i = 0; i < tabListCount; ++i)
            {
                if(cate == tabCateList[i])
                {
                    return tabBtnList[i];
                }
            }
        }
        return null;
    }
    // 생성 가능한 아이템 비교해서 스크롤 대상으로 설정
    IEnumerator SetShopTabTarget()
    {
        // Makes a single lookup with no retry. If the shop tab is not found, the step has no
        // arrow.
        m_targetGO = GetShopTabBtnByObjType(m_parentAdvice.m_targetObjType);
        yield break;
    }

    // 버프창에 비어있는 곳 찾아서 타겟 설정
    IEnumerator SetEmptyBuffTarget()
    {
        if (string.IsNullOrEmpty(m_arrowTargetName))
            yield break;

        // The popup is found once by name. The first child icon whose state is UNKNOWN becomes the
        // target; if none is UNKNOWN, no target is set.
        GameObject targetPopup = GameObject.Find(m_arrowTargetName);
        BuffSkillItemIcon[] buffIcons = targetPopup.GetComponentsInChildren<BuffSkillItemIcon>();
        if (buffIcons.Length == 0)
            yield break;
       
        for(int i=0; i < buffIcons.Length; i++)
        {
            BuffSkillItemIcon buffIcon = buffIcons[i];
            if(buffIcon.m_curState == GachaIconState.UNKNOWN)
            {
                m_targetGO = buffIcon.gameObject;
                break;
            }
        }
    }
    // 유닛강화 창에 비어있는 곳 찾아서 타겟 설정
    IEnumerator SetAttackUnitTarget()
    {
        CampPopupWindow campPopup;
        while (true)
        {
            // The popup reference is read again on each pass, so the search keeps waiting, 0.3
            // seconds at a time, until a camp window exists. Unity's bool test also treats a
            // destroyed window as missing.
            campPopup = MyUIManager.instance.mCampPopupWin;
            if (campPopup)
            {
                List<CampUnitButton> unitIconSlot = campPopup.m_UnitItemIconSlot;
                int slotCount = unitIconSlot.Count;
                for (int i = 0; i < slotCount; ++i)
                {
                    CampUnitButton unitIcon = unitIconSlot[i];
                    // A slot matches when its item's unique ID equals the unique ID of the
                    // parent's m_targetUsingGacha. Empty slots are skipped.
                    if (null != unitIcon.m_Item && unitIcon.m_Item.m_UniqueID == m_parentAdvice.m_targetUsingGacha.m_UniqueID)
                    {
                        m_targetGO = unitIcon.gameObject;
                        yield break;
                    }
                }
            }
            if (null == m_targetGO)
            {
                yield return new WaitForSeconds(0.3f);
                continue;
            }
            break;
        }
        
        yield break;
    }
    // 유닛강화 창에 비어있는 곳 찾아서 타겟 설정
    IEnumerator SetDefenceUnitTarget()
    {
        CampPopupWindow campPopup;
        while (true)
        {
            // Uses the same camp window and the same matching rule as SetAttackUnitTarget.
            campPopup = MyUIManager.instance.mCampPopupWin;
            if (campPopup)
            {
                List<CampUnitButton> unitIconSlot = campPopup.m_UnitItemIconSlot;
                int slotCount = unitIconSlot.Count;
                for (int i = 0; i < slotCount; ++i)
                {
                    CampUnitButton unitIcon = unitIconSlot[i];
                    if (null != unitIcon.m_Item && unitIcon.m_Item.m_UniqueID == m_parentAdvice.m_targetUsingGacha.m_UniqueID)
                    {
                        m_targetGO = unitIcon.gameObject;
                        yield break;
                    }
                }
            }
            if (null == m_targetGO)
            {
                yield return new WaitForSeconds(0.3f);
                continue;
            }
            break;
        }

        yield break;
    }
    // 학교 인벤 창에 비어있는 곳 찾아서 타겟 설정
    IEnumerator SetAcademyUnitTarget()
    {
        // Makes a single pass over the upgrade window's unit slots. If no slot matches, it waits
        // 0.3 seconds once and ends without a target.
        UnitUpgradeWin upgradeWin = MyUIManager.instance.mUnitUpPopupWin;
        if (null == upgradeWin)
            yield break;

        UnitUpSelect upSelectWind = upgradeWin.m_SelectUnitWindow.GetComponent<UnitUpSelect>();
        if (null == upSelectWind)
            yield break;

        List<CampUnitButton> unitIconSlot = upSelectWind.m_UnitItemIconSlot;
        int slotCount = unitIconSlot.Count;
        for (int i = 0; i < slotCount; ++i)
        {
            CampUnitButton unitIcon = unitIconSlot[i];
            if (null != unitIcon.m_Item && unitIcon.m_Item.m_UniqueID == m_parentAdvice.m_targetUsingGacha.m_UniqueID)
            {
                m_targetGO = unitIcon.gameObject;
                break;
            }
        }
        if(null == m_targetGO)
        {
            yield return new WaitForSeconds(0.3f);
        }
    }


    IEnumerator CheckInterrupt()
    {
        while (true)
        {
            // CheckInterruptCondition evaluates at once, inside StartCoroutine, before it reaches
            // its yield break. Its StopAllCoroutines call therefore also ends this loop.
            StartCoroutine(CheckInterruptCondition(m_InterruptCondition));

            yield return new WaitForSeconds(0.5f);
        }
    }
    IEnumerator CheckInterrupt2nd()
    {
        while (true)
        {
            StartCoroutine(CheckInterruptCondition(m_InterruptCondition2nd));

            yield return new WaitForSeconds(0.5f);
        }
    }
    IEnumerator CheckComplete()
    {
        while (true)
        {
            // CheckCompleteCondition waits 0.2 seconds before testing. The complete condition is
            // therefore checked 0.2 seconds after each 0.5-second tick.
            StartCoroutine(CheckCompleteCondition());

            yield return new WaitForSeconds(0.5f);
        }
    }

    public IEnumerator CheckCompleteCondition()
    {
        yield return new WaitForSeconds(0.2f);

        checkComplete();
    }

    /// <summary>
    /// This method is public, so it can also be called directly to test completion at once.
    /// </summary>
    public void checkComplete()
    {
        if (IsComplete())
            return;
        
        bool result = CheckCondition(m_CompleteCondition);
        if (result)
        {
            // Stops the polling loops and any target search before the parent advances, so this
            // step raises no further step changes.
            StopAllCoroutines();
            m_parentAdvice.StartNextStep();
        }
    }

    /// <summary>
    /// Packet and click conditions are handled only by these callbacks. CheckCondition has no
    /// branch for them and returns false.
    /// </summary>
    public void CheckInterrunptRecvPacket(string id)
    {
        if (IsComplete())
            return;

        // The packet id must equal the m_val of either interrupt condition whose type is
        // RecvPacket.
        if ((ArrowCheckType.RecvPacket == m_InterruptCondition.m_checkType && id == m_InterruptCondition.m_val)
            || (ArrowCheckType.RecvPacket == m_InterruptCondition2nd.m_checkType && id == m_InterruptCondition2nd.m_val)
            )
        {
            StopAllCoroutines();
            m_parentAdvice.StartPrevStep();
        }
    }
    public void CheckCompleteRecvPacket(string id)
    {
        if (IsComplete())
            return;

        // Only a complete condition of type RecvPacket can match, and it needs the id to equal
        // m_val exactly.
        if (ArrowCheckType.RecvPacket == m_CompleteCondition.m_checkType)
        {
            if(id == m_CompleteCondition.m_val)
            {
                StopAllCoroutines();
                m_parentAdvice.StartNextStep();
            }
        }
    }

    public void CheckCompleteSendPacket(string id)
    {
        if (IsComplete())
            return;

        // The same rule applies to outgoing packets, which must match a complete condition of type
        // SendPacket.
        if (ArrowCheckType.SendPacket == m_CompleteCondition.m_checkType)
        {
            if (id == m_CompleteCondition.m_val)
            {
                StopAllCoroutines();
                m_parentAdvice.StartNextStep();
            }
        }
    }

    public void CheckInterruptBtnClick(string name)
    {
        if (IsComplete())
            return;

        // A clicked button name triggers an interrupt when it equals m_val in either interrupt
        // condition whose type is Btn_Click.
        if ((ArrowCheckType.Btn_Click == m_InterruptCondition.m_checkType && name == m_InterruptCondition.m_val)
          || (ArrowCheckType.Btn_Click == m_InterruptCondition2nd.m_checkType && name == m_InterruptCondition2nd.m_val)
          )
        {
            StopAllCoroutines();
            m_parentAdvice.StartPrevStep();
        }
    }
    public void CheckCompleteBtnClick(string name)
    {
        if (IsComplete())
            return;

        // A clicked button name whose value equals m_val completes the step when the complete
        // condition's type is Btn_Click.
        if (ArrowCheckType.Btn_Click == m_CompleteCondition.m_checkType)
        {
            if (name == m_CompleteCondition.m_val)
            {
                StopAllCoroutines();
                m_parentAdvice.StartNextStep();
            }
        }
    }
    /// <summary>
    /// The condition is tested and acted on before the first yield, so a running loop reacts
    /// immediately.
    /// </summary>
    public IEnumerator CheckInterruptCondition(ArrowCheckCondition cond)
    {
        bool result = CheckCondition(cond);
        if(result)
        {
            StopAllCoroutines();
            m_parentAdvice.StartPrevStep();
        }
        yield break;
    }
    bool CheckCondition(ArrowCheckCondition cond)
    {
        bool result = false;

        // Any check type without a branch here, including None, RecvPacket, SendPacket and
        // Btn_Click, leaves the result false.
        if (cond.m_checkType == ArrowCheckType.None)
        {
            result = false;
        }
        // 특정 GameObject 없으면(Destroy) 나감
        else if (cond.m_checkType == ArrowCheckType.Active_Disappear)
        {
            // True while a GameObject named m_val can be found and is active.
            GameObject targetGo = GameObject.Find(cond.m_val);
            if (targetGo)
            {
                if (targetGo.activeSelf)
                {
                    result = true;
                }
            }
        }
        // 특정 GameObject 있으면 나감
        else if (cond.m_checkType == ArrowCheckType.Active_Disappear_Opposite)
        {
            // True when no active GameObject named m_val exists.
            GameObject targetGo = GameObject.Find(cond.m_val);
            if (null == targetGo || !targetGo.activeSelf)
            {
                result = true;
            }
        }
        // 현재 대상을 Opening 시킨 건물과 다르면 나감
        else if (cond.m_checkType == ArrowCheckType.BuildObjectType)
        {
            // True when the selected build object is in the BUILDING group and its ObjectTypeEnum
            // name equals m_val exactly, using a case-sensitive string comparison.
            result = false;
            AIRecordXml curSelectedTargetNoeXml = null;
            if (MyUIManager.instance.m_SelectManager.m_CurBuildObj)
            {
                curSelectedTargetNoeXml = MyUIManager.instance.m_SelectManager.m_CurBuildObj.m_AIO.m_AIRecord;
                if (ObjectGroupEnum.BUILDING == curSelectedTargetNoeXml.m_ObjectGroupEnum)
                {
                    if (cond.m_val == curSelectedTargetNoeXml.m_ObjectTypeEnum.ToString())
                    {
                        result = true;
                    }
                }
            }
            
        }
        // 팝업창에서 AIRecordXml 타입을 체크
        else if (cond.m_checkType == ArrowCheckType.PopupTargetObjType)
        {
            result = false;
            AIRecordXml curSelectedTargetNoeXml = null;
            if (MyUIManager.instance.m_SelectManager.m_CurBuildObj)
            {
                curSelectedTargetNoeXml = MyUIManager.instance.m_SelectManager.m_CurBuildObj.m_AIO.m_AIRecord;
                // Same selection test as BuildObjectType, but the object type is compared as an
                // enum against the parent's m_targetObjType instead of a string.
                if (ObjectGroupEnum.BUILDING == curSelectedTargetNoeXml.m_ObjectGroupEnum && m_parentAdvice.m_targetObjType == curSelectedTargetNoeXml.m_ObjectTypeEnum)
                {
                    result = true;
                }
            }
        }
        // 컨트롤이 선택중이라 nomal 상태일때 나감
        else if (cond.m_checkType == ArrowCheckType.BtnIsNormalState)
        {
            // A missing button counts as false. Otherwise the result is true while the button's
            // Selected property is set.
            GameObject targetGo = GameObject.Find(cond.m_val);
            if (null == targetGo)
                return false;

            UISelectionButton btnControl = targetGo.GetComponent<UISelectionButton>();
            if (btnControl.Selected)
            {
                result = true;
            }
        }
        // 컨트롤이 선택이 아니라서 hove나 pressed 상태일때 나감
        else if (cond.m_checkType == ArrowCheckType.BtnIsNoneNomalState)
        {
            // The opposite test: true while the named button exists but is not selected.
            GameObject targetGo = GameObject.Find(cond.m_val);
            if (null == targetGo)
                return false;

            UISelectionButton btnControl = targetGo.GetComponent<UISelectionButton>();
            if (!btnControl.Selected)
            {
                result = true;
            }
        }
        // 컨트롤이 선택중이라 nomal 상태일때 나감 - 건물속성으로! ShopTabBtn
        else if (cond.m_checkType == ArrowCheckType.TapsBtnIsNormalState_UsingAIRecordxmlType)
        {
            // Like BtnIsNormalState, but the button is the shop tab found through the parent's
            // m_targetObjType rather than a name.
            GameObject targetGo = GetShopTabBtnByObjType(m_parentAdvice.m_targetObjType);
            if (null == targetGo)
                return false;

            UISelectionButton btnControl = targetGo.GetComponent<UISelectionButton>();
            if (btnControl.Selected)
            {
                result = true;
            }
        }
        // 컨트롤이 선택이 아니라서 hove나 pressed 상태일때 나감
        else if (cond.m_checkType == ArrowCheckType.TapsBtnIsNoneNormalState_UsingAIRecordxmlType)
        {
            GameObject targetGo = GetShopTabBtnByObjType(m_parentAdvice.m_targetObjType);
            if (null == targetGo)
                return false;

            UISelectionButton btnControl = targetGo.GetComponent<UISelectionButton>();
            if (!btnControl.Selected)
            {
                result = true;
            }
        }
        // CurrentTarget과 지정 IsoObject가 동일하면 타겟을 완료상태로 Update
        else if (cond.m_checkType == ArrowCheckType.UpdateComplete)
        {
            result = false;
            if (MyUIManager.instance.m_SelectManager.m_CurrentTarget)
            {
                // True when the parent's target object's m_AIO is the selection manager's current
                // target.
                if (m_parentAdvice.m_targetIso.m_AIO == MyUIManager.instance.m_SelectManager.m_CurrentTarget)
                {
                    result = true;
                }
            }
        }
        // CurrentTarget과 지정 IsoObject가 동일하지 않으면 타겟을 완료상태로 Update (poper창이 건물일때)
        else if (cond.m_checkType == ArrowCheckType.UpdateComplete_NotSameIso)
        {
            result = false;
            // True when there is no current target or when it differs from the parent's target
            // object's m_AIO.
            if (null == MyUIManager.instance.m_SelectManager.m_CurrentTarget
                || m_parentAdvice.m_targetIso.m_AIO != MyUIManager.instance.m_SelectManager.m_CurrentTarget)
            {
                result = true;
            }
        }
        // 선택중인 UI 에 뽑기 아이템 이랑 광고 타겟 아이템 체크  - 뽑기 인벤 용
        else if (cond.m_checkType == ArrowCheckType.SelectedTargetInvenUnitGachaItem)
        {
            result = false;

            // Walks from the upgrade window to the select window to the selected item info area.
            // Any missing link gives false.
            UnitUpgradeWin upgradeWin = MyUIManager.instance.mUnitUpPopupWin;
            if (null == upgradeWin)
                return false;
            if (null == upgradeWin.m_SelectUnitWindow)
                return false;
            UnitUpSelect upSelectWind = upgradeWin.m_SelectUnitWindow.GetComponent<UnitUpSelect>();
            if (null == upSelectWind)
                return false;

            InvenSelecteditemInfoArea invenItemSmall = upSelectWind.m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>();
            if (invenItemSmall)
            {
                GachaItem curTargetItem = invenItemSmall.m_item;
                // True when the shown item has the same unique ID as the parent's
                // m_targetUsingGacha.
                if (null != curTargetItem && m_parentAdvice.m_targetUsingGacha.m_UniqueID == curTargetItem.m_UniqueID)
                {
                    result = true;
                }
            }
        }
        // 선택중인 UI 에 뽑기 아이템 이랑 광고 타겟 아이템 체크 - 뽑기 인벤 용
        else if (cond.m_checkType == ArrowCheckType.SelectedTargetInvenUnitGachaItem_notsame)
        {
            result = false;

            UnitUpgradeWin upgradeWin = MyUIManager.instance.mUnitUpPopupWin;
            if (null == upgradeWin)
                return false;
            if (null == upgradeWin.m_SelectUnitWindow)
                return false;
            UnitUpSelect upSelectWind = upgradeWin.m_SelectUnitWindow.GetComponent<UnitUpSelect>();
            if (null == upSelectWind)
                return false;

            InvenSelecteditemInfoArea invenItemSmall = upSelectWind.m_SelectedItemInfo.GetComponent<InvenSelecteditemInfoArea>();
            if (invenItemSmall)
            {
                GachaItem curTargetItem = invenItemSmall.m_item;
                // The result is true when the shown item is null or has a different unique ID. If
                // the info area itself is missing, the result stays false.
                if (null == curTargetItem || m_parentAdvice.m_targetUsingGacha.m_UniqueID != curTargetItem.m_UniqueID)
                {
                    result = true;
                }
            }
        }

        return result;
    }
    public void SetVisibleArrow(bool bVis)
    {
        // Both showing and hiding need the template and a target.
        if (null == m_ArrowGO || null == m_targetGO)
            return;
        
        if (bVis)
        {
            // Showing also requires the parent's m_bVisArrow flag.
            if (!m_parentAdvice.m_bVisArrow)
                return;
            if (ArrowTargetType.Building == m_arrowTargetType || ArrowTargetType.Object == m_arrowTargetType)
            {
                m_copiedArrow = Instantiate(m_ArrowGO) as GameObject;
                // Building and Object arrows live under GameUITopPanel, and Update tracks their
                // target's position there every frame.
                m_copiedArrow.transform.parent = MyUIManager.instance.GameUITopPanel.transform;
                NGUITools.SetActive(m_copiedArrow, true);
            }
            else
            {
                m_copiedArrow = Instantiate(m_ArrowGO) as GameObject;
                // Other arrows become children of the target, so they move and hide together with
                // the target.
                m_copiedArrow.transform.parent = m_targetGO.transform;
                NGUITools.SetActive(m_copiedArrow, true);
            }
        }
        else
        {
            // Hiding deactivates and destroys the copy, then clears the reference.
            NGUITools.SetActive(m_copiedArrow, false);
            Destroy(m_copiedArrow);
            m_copiedArrow = null;
        }

        // Setting transform.parent keeps the world scale, which changes localScale. Resetting it
        // to 1 makes the copy use its new parent's scale.
        if(m_copiedArrow)
            m_copiedArrow.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
