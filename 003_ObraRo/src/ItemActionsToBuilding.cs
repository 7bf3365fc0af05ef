/*
 * Shows action buttons for one IsoObject, places the visible ones at the slot positions in
 * m_ListPosOrder, and passes presses to MyUIManager with that object and its item action manager's
 * item. SetIsoObj resets the shared button counter, AddBtns counts buttons as it positions them,
 * and TryDefaultAction reads that counter.
 */
using UnityEngine;
using System.Collections.Generic;

public class ItemActionsToBuilding : MonoBehaviour
{
    [System.NonSerialized]
    public IsoObject m_IsoObj = null;
    public GameObject m_PlaceUnitMark = null;
    public GameObject m_UpgradeItemMark = null;
    public GameObject m_ReduceTimeMark = null;
    public GameObject m_ChangeBuildingMark = null;
    /// <summary>
    /// Buttons placed so far, which is also the index of the next free slot.
    /// </summary>
    int m_iNumBtn = 0;

    public List<GameObject> m_ListPosOrder = new List<GameObject>();
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Call before AddBtns: without this reset, layout would continue from the slots used last
    /// time.
    /// </summary>
    public void SetIsoObj(IsoObject iso)
    {
        m_IsoObj = iso;

        m_iNumBtn = 0;
    }

    /// <summary>
    /// Slots are filled in the order reduce time, place unit, upgrade, change building; with reduce
    /// time off and the rest on, place unit takes slot 0, upgrade slot 1, change building slot 2.
    /// </summary>
    public void AddBtns(bool bPlaceUnit, bool bItemUpgrade, bool bReduceTime, bool bChangeBuilding)
    {
        NGUITools.SetActive(m_ReduceTimeMark, bReduceTime);
        if (bReduceTime) OnActiveBtn(m_ReduceTimeMark);

        NGUITools.SetActive(m_PlaceUnitMark, bPlaceUnit);
        if (bPlaceUnit) OnActiveBtn(m_PlaceUnitMark);

        NGUITools.SetActive(m_UpgradeItemMark, bItemUpgrade);
        if (bItemUpgrade ) OnActiveBtn(m_UpgradeItemMark);

        NGUITools.SetActive(m_ChangeBuildingMark, bChangeBuilding);
        if (bChangeBuilding) OnActiveBtn(m_ChangeBuildingMark);
    }

    void OnActiveBtn(GameObject btn)
    {
        int ti = m_iNumBtn;
        // Once slots run out, the button keeps its current position and is not counted.
        if (m_ListPosOrder.Count <= ti) return;

        btn.transform.localPosition = m_ListPosOrder[ti].transform.localPosition;
        m_iNumBtn++;
    }

    void OnPlaceUnitBtn(GameObject sender)
    {
        MyUIManager.instance.OnSelectIsoToInsertUnit(m_IsoObj, MyUIManager.instance.m_ItemActionManager.m_Item);
    }
    void OnUpgradeItemBtn(GameObject sender)
    {
        MyUIManager.instance.OnSelectIsoToUpgradeItem(m_IsoObj, MyUIManager.instance.m_ItemActionManager.m_Item);
    }
    void OnReduceTimeBtn(GameObject sender)
    {
        // Reduce time is a coroutine, so it is started on MyUIManager.
        MyUIManager.instance.StartCoroutine(MyUIManager.instance.OnSelectIsoToReduceTime(m_IsoObj, MyUIManager.instance.m_ItemActionManager.m_Item));
    }
    void OnChangeBuildingBtn(GameObject sender)
    {
        MyUIManager.instance.OnSelectIsoToChangeBuilding(m_IsoObj, MyUIManager.instance.m_ItemActionManager.m_Item);
    }

    public void TryDefaultAction()
    {
        // When exactly one button was placed, its action runs directly.
        if (m_iNumBtn == 1)
        {
            if (m_PlaceUnitMark.activeSelf) OnPlaceUnitBtn(null);
            else if (m_UpgradeItemMark.activeSelf) OnUpgradeItemBtn(null);
            else if (m_ReduceTimeMark.activeSelf) OnReduceTimeBtn(null);
            else if (m_ChangeBuildingMark.activeSelf) OnChangeBuildingBtn(null);
        }
    }
}
