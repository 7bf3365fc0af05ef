/*
 * Part of MyUIManager that manages message-box style popups, the tutorial and advice hooks,
 * enchant-effect display, resource-item rewards and icon lookup by object type and level. The
 * counter m_iMsgBoxUIRootRef goes up when a wait mark, message box or guide box is shown and down
 * when one is hidden or destroyed, and UpdateMsgBoxUIRootShow runs after every change, so each
 * show needs a matching hide. Icon rows from m_UIIconNameDB are grouped into m_DicObjectIcon by
 * InitIconAtlasAndSprite, which must run before the icon and effect lookups. Atlases are then
 * loaded on first use through GetUIAtlas and cached by name and on each UIIconRef.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class MyUIManager : MonoBehaviour
{
    /// <summary>
    /// Raises or lowers the shared popup counter together with the wait mark, so a true call should
    /// be paired with a later false call. A missing m_WaitMark leaves the counter untouched in both
    /// directions.
    /// </summary>
    public void ShowWaitMark(bool bShow)
    {
        if (m_WaitMark == null)
        {
            return;
        }
        if (bShow)
        {
            // Count before refreshing the root, so the update already sees the new popup.
            m_iMsgBoxUIRootRef++;
            UpdateMsgBoxUIRootShow();
            NGUITools.msp(m_WaitMark, true);
        }
        else
        {
            // Hide first, then drop the count, the reverse of the show order.
            NGUITools.msp(m_WaitMark, false);
            m_iMsgBoxUIRootRef--;
            UpdateMsgBoxUIRootShow();
        }
    }

    /// <summary>
    /// Shows a notice message and counts it as an open popup. The counter is not lowered here;
    /// DestroyNoticeMsg is the matching decrement for a notice object.
    /// </summary>
    public void CreateMsgBox(string msg, bool bHaveCancelBtn = false, bool bShowMyZoneHUD = false, NoticeMsgType noticeType = NoticeMsgType.NONE)
    {
        // When the caller wants the message on the zone HUD but the HUD can't take it now, the
        // message is queued on MyZoneProcessQ instead and the counter is not raised, because
        // nothing is shown yet.
        if (bShowMyZoneHUD && !MyZoneProcessQ.CheckCanShowOnlyOnMyHUD())
        {
            MyZoneProcessQ.Instance.RegistMsgProcess(msg, bHaveCancelBtn, 1100, 0.2f, 0f);
            return;
        }
        m_iMsgBoxUIRootRef++;
        UpdateMsgBoxUIRootShow();
        m_NoticeMsgMgr.CreateNoticeMsg(msg, noticeType);
    }

    /// <summary>
    /// Keeps at most one guide box tracked in m_GuideMsgBox: the previous one is destroyed first,
    /// which lowers the counter, and the new one raises it again, so the net count stays the same
    /// when one is replaced.
    /// </summary>
    public GameObject CreateGuideMsg(string msg)
    {
        DestroyGuideMsg();
        m_iMsgBoxUIRootRef++;
        UpdateMsgBoxUIRootShow();
        GameObject gameObject = NewUIObject(m_GuideMsgTemplate);
        // Tracking in m_MsgBoxs lets DestroyMsgBox remove it later.
        m_MsgBoxs.Add(gameObject);
        UIMsgBox component = gameObject.GetComponent<UIMsgBox>();
        // Only a clone that has a UIMsgBox is remembered as the current guide box; the clone is
        // still returned and counted either way.
        if ((bool)component)
        {
            m_GuideMsgBox = component;
            component.ShowGuideMsg(msg);
        }
        return gameObject;
    }

    /// <summary>
    /// Clones the simple OK window from MsgBoxManager and opens it as a cost confirmation. Returns
    /// whatever OpenUseRscWindow returns, or 0 when the template or its OKSimpleWindow component is
    /// missing.
    /// </summary>
    public int CreateUseRscWindow(BasePopupWindow prev, string szMsg, string szOkCaption, GameObject okReceiver, string szOkEvent, RscTypeEnum rsc, int iprice, string szCancelEvent = "", bool bCheckNotEnough = true)
    {
        // The template is fetched again on every call and kept in m_OKSimpleWindow.
        m_OKSimpleWindow = MsgBoxManager.instance.m_MsgSimpleWin;
        if (m_OKSimpleWindow == null)
        {
            return 0;
        }
        GameObject gameObject = NewUIObject(m_OKSimpleWindow);
        // The clone copies the template's local position, scale and rotation so it appears where
        // the template was laid out.
        gameObject.transform.localPosition = m_OKSimpleWindow.transform.localPosition;
        gameObject.transform.localScale = m_OKSimpleWindow.transform.localScale;
        gameObject.transform.localRotation = m_OKSimpleWindow.transform.localRotation;
        OKSimpleWindow component = gameObject.GetComponent<OKSimpleWindow>();
        if ((bool)component)
        {
            // The window is opened before SetCost, so the cost and the not-enough check are
            // applied to an already opened window.
            int result = component.OpenUseRscWindow(prev, szMsg, szOkCaption, okReceiver, szOkEvent, szCancelEvent);
            component.SetCost(rsc, iprice, bCheckNotEnough);
            return result;
        }
        return 0;
    }

    /// <summary>
    /// Does nothing when no guide box is tracked; otherwise destroys it through DestroyMsgBox,
    /// which also lowers the counter, and clears the reference.
    /// </summary>
    public void DestroyGuideMsg()
    {
        if (!(m_GuideMsgBox == null))
        {
            DestroyMsgBox(m_GuideMsgBox.gameObject);
            m_GuideMsgBox = null;
        }
    }

    /// <summary>
    /// Lowers the counter whether or not the object was in m_MsgBoxs, so each call must match
    /// exactly one earlier increment.
    /// </summary>
    public void DestroyMsgBox(GameObject msgbox)
    {
        bool flag = m_MsgBoxs.Remove(msgbox);
        DestroyUIObject(msgbox);
        m_iMsgBoxUIRootRef--;
        UpdateMsgBoxUIRootShow();
    }

    /// <summary>
    /// Notice messages are not in m_MsgBoxs, so they are destroyed and uncounted directly.
    /// </summary>
    public void DestroyNoticeMsg(GameObject noticeMsg)
    {
        DestroyUIObject(noticeMsg);
        m_iMsgBoxUIRootRef--;
        UpdateMsgBoxUIRootShow();
    }

    /// <summary>
    /// Looks up the tutorial root by its scene name; if that object or its NewTutorialManager is
    /// absent, m_NewTutorialMgr stays as it was and nothing is initialised.
    /// </summary>
    private void InitNewTutorialManager()
    {
        GameObject gameObject = GameObject.Find("UINewTutorialRoot");
        if (null != gameObject)
        {
            m_NewTutorialMgr = gameObject.GetComponent<NewTutorialManager>();
            if (null != m_NewTutorialMgr)
            {
                NGUITools.msp(gameObject, true);
                m_NewTutorialMgr.Init();
            }
        }
    }

    public void ReleaseNewTutorialManager()
    {
        // Input is unlocked before the tutorial root is passed false, so the UI is not left locked
        // after release.
        if (NGUITools.msk(m_NewTutorialMgr.gameObject))
        {
            m_NewTutorialMgr.UnlockUIInput();
            NGUITools.msp(m_NewTutorialMgr.gameObject, false);
        }
    }

    /// <summary>
    /// Same pattern as the tutorial setup, for the object named AdviceManager.
    /// </summary>
    private void InitAdviceManager()
    {
        GameObject gameObject = GameObject.Find("AdviceManager");
        if (null != gameObject)
        {
            m_AdviceMgr = gameObject.GetComponent<AdviceManager>();
            if (null != m_AdviceMgr)
            {
                NGUITools.msp(gameObject, true);
                m_AdviceMgr.Init();
            }
        }
    }

    /// <summary>
    /// Forwards one condition to both the tutorial and the advice manager; either one may be
    /// missing and is then skipped.
    /// </summary>
    public void SendTutorialMessage(ProcCondition condMsg)
    {
        if ((bool)m_NewTutorialMgr)
        {
            m_NewTutorialMgr.SendTutorialMessage(condMsg);
        }
        if ((bool)m_AdviceMgr)
        {
            m_AdviceMgr.SendAdviceMessage(condMsg);
        }
    }

    public void ForcedFinishForTutorial()
    {
        // The event name matches OkForcedFinishForTutorial below and this object is the receiver,
        // so confirming the box reaches that method.
        OpenForcedFinishForTutMsgBox(null, base.gameObject, "OkForcedFinishForTutorial");
    }

    public void ForceFinishForTutorialReq()
    {
        // Same receiver and event as ForcedFinishForTutorial, opened through the request variant
        // of the box.
        OpenForcedFinishForTutReqMsgBox(null, base.gameObject, "OkForcedFinishForTutorial");
    }

    public void OkForcedFinishForTutorial()
    {
        // Sends the forced-finish request to the server; no local tutorial state is changed here.
        GamePacketSend.Instance.SendForcedFinishTutorial();
    }

    public void FinishForResetTutorial()
    {
        // Ends the application instead of resetting in place.
        Application.Quit();
    }

    /// <summary>
    /// Gacha buildings are given no class; other types take the class from their AI record, or NONE
    /// when the type has no record.
    /// </summary>
    public ObjectClassTypeEnum GetObjClassType(ObjectTypeEnum objtype)
    {
        if (ItemManager.IsBuildingGacha(objtype))
        {
            return ObjectClassTypeEnum.NONE;
        }
        AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if (data != null)
        {
            return data.m_ObjectClassType;
        }
        return ObjectClassTypeEnum.NONE;
    }

    /// <summary>
    /// Checked in a fixed order: gacha building gives ITEM, a valid buff-skill object gives
    /// BUFFSKILL, otherwise the AI record's group, else NONE.
    /// </summary>
    public ObjectGroupEnum GetObjGroup(ObjectTypeEnum objtype)
    {
        if (ItemManager.IsBuildingGacha(objtype))
        {
            return ObjectGroupEnum.ITEM;
        }
        if (IsoObjectHelper.IsValidBuffSkillObj(objtype))
        {
            return ObjectGroupEnum.BUFFSKILL;
        }
        AIRecordXml data = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        if (data != null)
        {
            return data.m_ObjectGroupEnum;
        }
        return ObjectGroupEnum.NONE;
    }

    /// <summary>
    /// Reads grade and level-in-grade from one of three tables chosen by object type. Both outputs
    /// start at 0 so they are defined on every path.
    /// </summary>
    public bool GetGachaGradeLevel(ObjectTypeEnum objtype, int ilevel, out int igrade, out int igradelevel)
    {
        igrade = 0;
        igradelevel = 0;
        if (ItemManager.IsBuildingGacha(objtype))
        {
            ItemXml data = MyGameManager.instance.m_XmlDb.m_ItemXmlDb.GetData(objtype, ilevel);
            if (data != null)
            {
                igrade = data.m_iObjectGrade;
                igradelevel = data.m_iLevelInGrade;
                return true;
            }
        }
        else if (IsoObjectHelper.IsValidBuffSkillObj(objtype))
        {
            // For buff skills only the grade is read and the level-in-grade stays 0; this branch
            // does not return true, so the method still reports false here even when a grade was
            // found.
            BuffSkillXml buffSkill = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
            if (buffSkill != null)
            {
                igrade = buffSkill.m_iObjectGrade;
                igradelevel = 0;
            }
        }
        else
        {
            ObjectLevelXml levelData = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (levelData != null)
            {
                igrade = levelData.m_iObjectGrade;
                igradelevel = levelData.m_iLevelInGrade;
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Sums every effect value whose parallel effect-type entry equals objtype, so an item listing
    /// the same type twice adds both. For types {ADDHP, ADDDAMAGE, ADDHP} with values {10, 5, 20},
    /// asking for ADDHP gives 30. A null item gives 0.
    /// </summary>
    public int GetItemScriptEffect(ItemXml itemxml, ObjectTypeEnum objtype)
    {
        if (itemxml == null)
        {
            return 0;
        }
        int num = 0;
        for (int i = 0; i < itemxml.m_EffectType.Length; i++)
        {
            ObjectTypeEnum objectTypeEnum = itemxml.m_EffectType[i];
            if (objectTypeEnum == objtype)
            {
                num += itemxml.m_EffectValue[i];
            }
        }
        return num;
    }

    /// <summary>
    /// Fills the child slots named Enchant1, Enchant2 and so on, in the fixed order HP, Damage,
    /// ResourceProduce, using only effects whose summed value is above 0. num is the next free slot
    /// and moves on even when that slot is missing.
    /// </summary>
    public void SetEnchantItemValues(GameObject parent, ItemXml itemxml)
    {
        NGUITools.msp(parent, true);
        int num = 1;
        int itemScriptEffect = GetItemScriptEffect(itemxml, ObjectTypeEnum.ADDHP);
        if (itemScriptEffect > 0)
        {
            string name = "Enchant" + num.ToString();
            Transform transform = parent.transform.FindChild(name);
            if ((bool)transform)
            {
                NGUITools.msp(transform.gameObject, true);
                SetEnchantTypeValue(transform.gameObject, "HP", itemScriptEffect);
            }
            num++;
        }
        itemScriptEffect = GetItemScriptEffect(itemxml, ObjectTypeEnum.ADDDAMAGE);
        if (itemScriptEffect > 0)
        {
            string name2 = "Enchant" + num.ToString();
            Transform transform2 = parent.transform.FindChild(name2);
            if ((bool)transform2)
            {
                NGUITools.msp(transform2.gameObject, true);
                SetEnchantTypeValue(transform2.gameObject, "Damage", itemScriptEffect);
            }
            num++;
        }
        itemScriptEffect = GetItemScriptEffect(itemxml, ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY);
        if (itemScriptEffect > 0)
        {
            string name3 = "Enchant" + num.ToString();
            Transform transform3 = parent.transform.FindChild(name3);
            if ((bool)transform3)
            {
                NGUITools.msp(transform3.gameObject, true);
                SetEnchantTypeValue(transform3.gameObject, "ResourceProduce", itemScriptEffect);
            }
            num++;
        }
        // Slots after the last used one, up to Enchant4, are passed false. With HP 50 and
        // ResourceProduce 10 only, Enchant1 shows HP, Enchant2 shows ResourceProduce, and Enchant3
        // and Enchant4 are turned off.
        for (int i = num; i < 5; i++)
        {
            string name4 = "Enchant" + i.ToString();
            Transform transform4 = parent.transform.FindChild(name4);
            if ((bool)transform4)
            {
                NGUITools.msp(transform4.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Expects children named AttrType and Value; a missing child or label is skipped on its own.
    /// The type key is passed through Localization, and the value is shown as "+ " and the number,
    /// for example "+ 25".
    /// </summary>
    public void SetEnchantTypeValue(GameObject go, string TypeString, int ivalue)
    {
        NGUITools.msp(go, true);
        Transform transform = go.transform.FindChild("AttrType");
        if ((bool)transform)
        {
            UILabel component = transform.gameObject.GetComponent<UILabel>();
            if ((bool)component)
            {
                string str = Localization.instance.Get(TypeString);
                component.text = str;
            }
        }
        transform = go.transform.FindChild("Value");
        if ((bool)transform)
        {
            UILabel component2 = transform.gameObject.GetComponent<UILabel>();
            if ((bool)component2)
            {
                component2.text = "+ " + ivalue.ToString();
            }
        }
    }

    /// <summary>
    /// Fills the given labels in the order HP, Damage, ResourceProduce for the keys present in
    /// values, stopping when the labels run out. A key is used whatever its value, including 0.
    /// </summary>
    public void SetEnchantItemEffects(Dictionary<ObjectTypeEnum, int> values, List<GameObject> TypeValueLabels)
    {
        int num = 0;
        if (values != null)
        {
            if (values.ContainsKey(ObjectTypeEnum.ADDHP) && num < TypeValueLabels.Count)
            {
                SetEnchantTypeValue(TypeValueLabels[num++], "HP", values[ObjectTypeEnum.ADDHP]);
            }
            if (values.ContainsKey(ObjectTypeEnum.ADDDAMAGE) && num < TypeValueLabels.Count)
            {
                SetEnchantTypeValue(TypeValueLabels[num++], "Damage", values[ObjectTypeEnum.ADDDAMAGE]);
            }
            if (values.ContainsKey(ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY) && num < TypeValueLabels.Count)
            {
                SetEnchantTypeValue(TypeValueLabels[num++], "ResourceProduce", values[ObjectTypeEnum.ADD_RESOURCEPRODUCE_QUANTITY]);
            }
        }
        // Every label past the last filled one is passed false; with null values all labels are.
        for (int i = num; i < TypeValueLabels.Count; i++)
        {
            NGUITools.msp(TypeValueLabels[i], false);
        }
    }

    /// <summary>
    /// The 18 reward types listed here are the same ones ProcessRscItem converts into resources.
    /// </summary>
    public static bool isRscItem(ObjectTypeEnum objtype)
    {
        if (objtype == ObjectTypeEnum.ITEM_GOLD100 || objtype == ObjectTypeEnum.ITEM_GOLD1000 || objtype == ObjectTypeEnum.ITEM_GOLD10000 || objtype == ObjectTypeEnum.ITEM_GOLD100000 || objtype == ObjectTypeEnum.ITEM_WOOD100 || objtype == ObjectTypeEnum.ITEM_WOOD1000 || objtype == ObjectTypeEnum.ITEM_WOOD10000 || objtype == ObjectTypeEnum.ITEM_WOOD100000 || objtype == ObjectTypeEnum.ITEM_CASHSIZE1 || objtype == ObjectTypeEnum.ITEM_CASHSIZE3 || objtype == ObjectTypeEnum.ITEM_CASHSIZE5 || objtype == ObjectTypeEnum.ITEM_CASHSIZE10 || objtype == ObjectTypeEnum.ITEM_MEDAL1 || objtype == ObjectTypeEnum.ITEM_MEDAL10 || objtype == ObjectTypeEnum.ITEM_MEDAL50 || objtype == ObjectTypeEnum.ITEM_GOLDMEDAL1 || objtype == ObjectTypeEnum.ITEM_GOLDMEDAL5 || objtype == ObjectTypeEnum.ITEM_GOLDMEDAL10)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Converts a reward item into its fixed amount: gold or lumber into the matching silo, cash
    /// through AddCash, or medal and goldmedal counters directly. For example ITEM_WOOD1000 adds
    /// 1000 to RSC_SILO_LUMBER. The return values of the add calls are not checked.
    /// </summary>
    public void ProcessRscItem(ObjectTypeEnum objtype)
    {
        if (objtype == ObjectTypeEnum.ITEM_GOLD100)
        {
            bool flag = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_GOLD, 100);
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLD1000)
        {
            bool flag2 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_GOLD, 1000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLD10000)
        {
            bool flag3 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_GOLD, 10000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLD100000)
        {
            bool flag4 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_GOLD, 100000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_WOOD100)
        {
            bool flag5 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_LUMBER, 100);
        }
        else if (objtype == ObjectTypeEnum.ITEM_WOOD1000)
        {
            bool flag6 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_LUMBER, 1000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_WOOD10000)
        {
            bool flag7 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_LUMBER, 10000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_WOOD100000)
        {
            bool flag8 = MyGameManager.instance.m_ActivePlayer.AddRscToSilo(ObjectTypeEnum.RSC_SILO_LUMBER, 100000);
        }
        else if (objtype == ObjectTypeEnum.ITEM_CASHSIZE1)
        {
            int num = MyGameManager.instance.m_ActivePlayer.AddCash(1);
        }
        else if (objtype == ObjectTypeEnum.ITEM_CASHSIZE3)
        {
            int num2 = MyGameManager.instance.m_ActivePlayer.AddCash(3);
        }
        else if (objtype == ObjectTypeEnum.ITEM_CASHSIZE5)
        {
            int num3 = MyGameManager.instance.m_ActivePlayer.AddCash(5);
        }
        else if (objtype == ObjectTypeEnum.ITEM_CASHSIZE10)
        {
            int num4 = MyGameManager.instance.m_ActivePlayer.AddCash(10);
        }
        else if (objtype == ObjectTypeEnum.ITEM_MEDAL1)
        {
            MyGameManager.instance.m_ActivePlayer.medal++;
        }
        else if (objtype == ObjectTypeEnum.ITEM_MEDAL10)
        {
            MyGameManager.instance.m_ActivePlayer.medal += 10;
        }
        else if (objtype == ObjectTypeEnum.ITEM_MEDAL50)
        {
            MyGameManager.instance.m_ActivePlayer.medal += 50;
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLDMEDAL1)
        {
            MyGameManager.instance.m_ActivePlayer.goldmedal++;
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLDMEDAL5)
        {
            MyGameManager.instance.m_ActivePlayer.goldmedal += 5;
        }
        else if (objtype == ObjectTypeEnum.ITEM_GOLDMEDAL10)
        {
            MyGameManager.instance.m_ActivePlayer.goldmedal += 10;
        }
        // Runs for every objtype, including ones that matched no branch, so the info display is
        // refreshed either way.
        m_GameMenuManager.UpdateMyInfo(MyGameManager.instance.m_ActivePlayer, false);
    }

    /// <summary>
    /// Caches textures by resource path. A failed load is not cached, so a later call with the same
    /// path tries Resources.Load again and returns null again if it still fails.
    /// </summary>
    public Texture2D LoadTexRes(string sz)
    {
        if (m_LoadedTexRes.ContainsKey(sz))
        {
            return m_LoadedTexRes[sz];
        }
        Texture2D texture2D = Resources.Load(sz) as Texture2D;
        if (texture2D != null)
        {
            m_LoadedTexRes.Add(sz, texture2D);
            return texture2D;
        }
        return null;
    }

    /// <summary>
    /// Unloads every cached texture before emptying the cache, so textures returned earlier by
    /// LoadTexRes should not be used after this runs.
    /// </summary>
    private void ClearLoadedTexRes()
    {
        foreach (KeyValuePair<string, Texture2D> item in m_LoadedTexRes)
        {
            Resources.UnloadAsset(item.Value);
        }
        m_LoadedTexRes.Clear();
    }

    /// <summary>
    /// Returns the atlas prefab for a name, loading it from the "uiprefab" bundle folder the first
    /// time and caching it in m_DicUIAtlas. A null name returns null, but a name that fails to load
    /// throws, so callers get an exception rather than null.
    /// </summary>
    private GameObject GetUIAtlas(string szName)
    {
        if (szName == null)
        {
            return null;
        }
        if (m_DicUIAtlas.ContainsKey(szName))
        {
            return m_DicUIAtlas[szName];
        }
        string folder = string.Empty;
        folder = "uiprefab";
        GameObject gameObject = (GameObject)ABundleLoader.LoadAsset(folder, szName, typeof(GameObject));
        if (gameObject == null)
        {
            throw new Exception();
        }
        if (gameObject != null)
        {
            m_DicUIAtlas.Add(szName, gameObject);
        }
        return gameObject;
    }

    /// <summary>
    /// Rebuilds m_DicObjectIcon from scratch; with no m_UIIconNameDB the map is left empty. Rows
    /// keep the database order within each object type, and the level lookups below depend on that
    /// order being ascending by level. Only names are stored here; atlases load later on demand.
    /// </summary>
    private void InitIconAtlasAndSprite()
    {
        m_DicObjectIcon.Clear();
        if (m_UIIconNameDB == null)
        {
            return;
        }
        for (int i = 0; i < m_UIIconNameDB.m_List.Count; i++)
        {
            UIIconNameXml uIIconNameXml = m_UIIconNameDB.m_List[i];
            // Rows without an atlas name are dropped entirely, so their background sprite and
            // effect types are also unavailable to the lookups.
            if (uIIconNameXml.m_AtlasName == null || uIIconNameXml.m_AtlasName.Length < 1)
            {
                continue;
            }
            ObjectTypeEnum objType = uIIconNameXml.m_ObjType;
            string atlasName = uIIconNameXml.m_AtlasName;
            List<UIIconRef> value;
            if (m_DicObjectIcon.ContainsKey(objType))
            {
                value = m_DicObjectIcon[objType];
            }
            else
            {
                value = new List<UIIconRef>();
                m_DicObjectIcon.Add(objType, value);
            }
            UIIconRef uIIconRef = new UIIconRef();
            uIIconRef.objlv = uIIconNameXml.m_iObjLevel;
            uIIconRef.atlasname = atlasName;
            uIIconRef.spritename = uIIconNameXml.m_SpriteName;
            uIIconRef.bgatlasname = uIIconNameXml.m_BgAtlasName;
            uIIconRef.bgspritename = uIIconNameXml.m_BgSpriteName;
            uIIconRef.frontEffObjType = uIIconNameXml.m_FrontEffObjType;
            uIIconRef.backEffObjType = uIIconNameXml.m_BackEffObjType;
            uIIconRef.frontEffLargeObjType = uIIconNameXml.m_FrontEffLargeObjType;
            uIIconRef.backEffLargeObjType = uIIconNameXml.m_BackEffLargeObjType;
            value.Add(uIIconRef);
        }
    }

    /// <summary>
    /// Loads the atlas into the shared UIIconRef on first use, so later lookups for the same entry
    /// reuse it without calling GetUIAtlas. Always returns true, even if the atlas name is empty
    /// and atlas stays null.
    /// </summary>
    private bool GetIconAtlasAndImg(UIIconRef iconinfo, out UIAtlas atlas, out string spritename)
    {
        if (iconinfo.atlas == null && !string.IsNullOrEmpty(iconinfo.atlasname))
        {
            GameObject uIAtlas = GetUIAtlas(iconinfo.atlasname);
            iconinfo.obj = uIAtlas;
            if (uIAtlas != null)
            {
                iconinfo.atlas = uIAtlas.GetComponent<UIAtlas>();
            }
        }
        atlas = iconinfo.atlas;
        spritename = iconinfo.spritename;
        return true;
    }

    /// <summary>
    /// Background counterpart of GetIconAtlasAndImg: same lazy load and caching on the entry, but
    /// into bgatlas. Always returns true.
    /// </summary>
    private bool GetBgIconAltlasAndImg(UIIconRef iconinfo, out UIAtlas atlas, out string spritename)
    {
        if (null == iconinfo.bgatlas && !string.IsNullOrEmpty(iconinfo.bgatlasname))
        {
            GameObject uIAtlas = GetUIAtlas(iconinfo.bgatlasname);
            if (uIAtlas != null)
            {
                iconinfo.bgatlas = uIAtlas.GetComponent<UIAtlas>();
            }
        }
        atlas = iconinfo.bgatlas;
        spritename = iconinfo.bgspritename;
        return true;
    }

    /// <summary>
    /// Starts from the default atlas and sprite, then walks the type's entries. An exact level
    /// match returns that entry. Otherwise it returns the highest lower level, found once an entry
    /// above ilevel appears. With levels 1, 3, 5 and ilevel 4, entry 3 is used. With ilevel 0 the
    /// first entry is already higher, so it returns false with the defaults. With ilevel 6 no
    /// higher entry ends the loop, so it returns false holding entry 5's cached atlas and sprite,
    /// and that atlas is null until some earlier lookup loaded it.
    /// </summary>
    public bool GetObjectTypeIconAndAtlas(ObjectTypeEnum objtype, int ilevel, out UIAtlas atlas, out string spritename)
    {
        atlas = m_DefaultAtlas;
        spritename = m_DefaultSpriteName;
        bool flag = false;
        UIIconRef uIIconRef = null;
        if (m_DicObjectIcon.ContainsKey(objtype))
        {
            List<UIIconRef> list = m_DicObjectIcon[objtype];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].objlv == ilevel)
                {
                    uIIconRef = list[i];
                    return GetIconAtlasAndImg(uIIconRef, out atlas, out spritename);
                }
                if (list[i].objlv < ilevel)
                {
                    flag = true;
                    uIIconRef = list[i];
                    // Only the cached fields are copied here, without loading; the load happens
                    // when the candidate is returned through GetIconAtlasAndImg.
                    atlas = list[i].atlas;
                    spritename = list[i].spritename;
                }
                else if (list[i].objlv > ilevel)
                {
                    if (flag && uIIconRef != null)
                    {
                        return GetIconAtlasAndImg(uIIconRef, out atlas, out spritename);
                    }
                    break;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Same level search as GetObjectTypeIconAndAtlas, applied to the background atlas and sprite.
    /// </summary>
    public bool GetObjectTypeBgIconAndAtlas(ObjectTypeEnum objtype, int ilevel, out UIAtlas atlas, out string spritename)
    {
        atlas = m_DefaultAtlas;
        spritename = m_DefaultSpriteName;
        bool flag = false;
        UIIconRef uIIconRef = null;
        if (m_DicObjectIcon.ContainsKey(objtype))
        {
            List<UIIconRef> list = m_DicObjectIcon[objtype];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].objlv == ilevel)
                {
                    uIIconRef = list[i];
                    return GetBgIconAltlasAndImg(uIIconRef, out atlas, out spritename);
                }
                if (list[i].objlv < ilevel)
                {
                    flag = true;
                    uIIconRef = list[i];
                    atlas = list[i].bgatlas;
                    spritename = list[i].bgspritename;
                }
                else if (list[i].objlv > ilevel)
                {
                    if (flag && uIIconRef != null)
                    {
                        return GetBgIconAltlasAndImg(uIIconRef, out atlas, out spritename);
                    }
                    break;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Unlike the icon lookups, this needs an exact level match and gives NONE otherwise; bLarge
    /// picks the large effect type of that entry.
    /// </summary>
    public ObjectTypeEnum GetObjectTypeFrontEffect(ObjectTypeEnum objtype, int ilevel, bool bLarge)
    {
        if (m_DicObjectIcon.ContainsKey(objtype))
        {
            List<UIIconRef> list = m_DicObjectIcon[objtype];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].objlv == ilevel)
                {
                    if (bLarge)
                    {
                        return list[i].frontEffLargeObjType;
                    }
                    return list[i].frontEffObjType;
                }
            }
        }
        return ObjectTypeEnum.NONE;
    }

    /// <summary>
    /// Exact-level lookup of the back effect, with the same large or normal choice and NONE when no
    /// entry matches.
    /// </summary>
    public ObjectTypeEnum GetObjectTypeBackEffect(ObjectTypeEnum objtype, int ilevel, bool bLarge)
    {
        if (m_DicObjectIcon.ContainsKey(objtype))
        {
            List<UIIconRef> list = m_DicObjectIcon[objtype];
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].objlv == ilevel)
                {
                    if (bLarge)
                    {
                        return list[i].backEffLargeObjType;
                    }
                    return list[i].backEffObjType;
                }
            }
        }
        return ObjectTypeEnum.NONE;
    }

    /// <summary>
    /// Maps the three silo object types to their resource types; any other type gives RSC_NONE.
    /// </summary>
    public static RscTypeEnum GetSiloRscType(ObjectTypeEnum objtype)
    {
        if (objtype == ObjectTypeEnum.RSC_SILO_GOLD)
        {
            return RscTypeEnum.RSC_GOLD;
        }
        if (objtype == ObjectTypeEnum.RSC_SILO_LUMBER)
        {
            return RscTypeEnum.RSC_LUMBER;
        }
        if (objtype == ObjectTypeEnum.RSC_SILO_FOOD)
        {
            return RscTypeEnum.RSC_FOOD;
        }
        return RscTypeEnum.RSC_NONE;
    }

    /// <summary>
    /// Inverse of GetSiloRscType for gold, lumber and food; other resource types give NONE.
    /// </summary>
    public static ObjectTypeEnum GetSiloType(RscTypeEnum rsctype)
    {
        if (rsctype == RscTypeEnum.RSC_GOLD)
        {
            return ObjectTypeEnum.RSC_SILO_GOLD;
        }
        if (rsctype == RscTypeEnum.RSC_LUMBER)
        {
            return ObjectTypeEnum.RSC_SILO_LUMBER;
        }
        if (rsctype == RscTypeEnum.RSC_FOOD)
        {
            return ObjectTypeEnum.RSC_SILO_FOOD;
        }
        return ObjectTypeEnum.NONE;
    }

    /// <summary>
    /// Only gold and lumber have a storage building class here; food and any other type give NONE.
    /// </summary>
    public static ObjectClassTypeEnum GetSiloClassType(RscTypeEnum rsctype)
    {
        if (rsctype == RscTypeEnum.RSC_GOLD)
        {
            return ObjectClassTypeEnum.BANK;
        }
        if (rsctype == RscTypeEnum.RSC_LUMBER)
        {
            return ObjectClassTypeEnum.LUMBERHOUSE;
        }
        return ObjectClassTypeEnum.NONE;
    }

    /// <summary>
    /// Collects the active player's buildings of the class that stores rsctype, keeping only ones
    /// with an m_AIO. For food the class asked for is NONE.
    /// </summary>
    public List<IsoObject> GetRscTypeSilos(RscTypeEnum rsctype)
    {
        List<IsoObject> list = new List<IsoObject>();
        Dictionary<ulong, IsoObject> dictionary = MyGameManager.instance.m_ActivePlayer.GetListObj(GetSiloClassType(rsctype));
        if (dictionary != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> item in dictionary)
            {
                IsoObject value = item.Value;
                if (!(value == null) && !(value.m_AIO == null))
                {
                    list.Add(value);
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Gathers banks first, then lumberhouses. Build proxies are left out, as are buildings with no
    /// m_AIO, with no current state, or still in BSpawnWaitFromServer.
    /// </summary>
    public List<IsoObject> GetAllSilos()
    {
        List<IsoObject> list = new List<IsoObject>();
        Dictionary<ulong, IsoObject> dictionary = MyGameManager.instance.m_ActivePlayer.GetListObj(ObjectClassTypeEnum.BANK);
        if (dictionary != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> item in dictionary)
            {
                IsoObject value = item.Value;
                if (!(value == null) && !value.m_BuildProxy && !(value.m_AIO == null) && value.m_AIO.currentState != null && !value.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BSpawnWaitFromServer))
                {
                    list.Add(value);
                }
            }
        }
        dictionary = MyGameManager.instance.m_ActivePlayer.GetListObj(ObjectClassTypeEnum.LUMBERHOUSE);
        if (dictionary != null)
        {
            foreach (KeyValuePair<ulong, IsoObject> item2 in dictionary)
            {
                IsoObject value2 = item2.Value;
                if (!(value2 == null) && !value2.m_BuildProxy && !(value2.m_AIO == null) && value2.m_AIO.currentState != null && !value2.m_AIO.currentState.Equals(AIBuilding.AIBuildingStates.BSpawnWaitFromServer))
                {
                    list.Add(value2);
                }
            }
        }
        return list;
    }
}
