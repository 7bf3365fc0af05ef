/*
 * Slot button for one object type and level, holding a stack of arranged items and showing name,
 * sprite and stack count. Pressing starts a vertical drag of the sprite that Update follows each
 * frame; if the pointer leaves the UI more than 20 pixels above the press point, the parent HUD
 * takes one object out. Type and level are copied from the last item added, so the parent HUD only
 * adds items that match the button.
 */
using System.Collections.Generic;

using UnityEngine;

public class ArrangeItemBtn : MonoBehaviour
{
    [System.NonSerialized]
    public ArrangeHud m_ParentArrangeHud;

    [System.NonSerialized]
    public ObjectTypeEnum m_ObjType = ObjectTypeEnum.NONE;
    [System.NonSerialized]
    public int m_iObjLevel = 0;
    [System.NonSerialized]
    public List<ArrangeIsoItem> m_ListIsoObjSameLevel = new List<ArrangeIsoItem>();


    [System.NonSerialized]
    bool m_bPressed = false;
    [System.NonSerialized]
    Vector3 m_PressedPos;
    [System.NonSerialized]
    float m_fOriginPosY = 0;

    public GameObject m_LabelName;
    public GameObject m_SpriteItem;
    public GameObject m_Grade;
    public GameObject m_LabelLevel;
    public GameObject m_LabelStack;

	// Use this for initialization
	void Start ()
    {
	}

	// Update is called once per frame
	void Update ()
    {
        // Drag tracking runs only between OnPressedItemBtn and a release or drop.
        if(m_bPressed)
            CheckDrawIsoObj();
	}

    /// <summary>
    /// Clears state on a fresh copy from the template before the HUD fills it.
    /// </summary>
    public void Reset()
    {
        m_bPressed = false;

        m_ObjType = ObjectTypeEnum.NONE;
        m_iObjLevel = 0;
        m_ListIsoObjSameLevel.Clear();
    }

    public void AddArrangeItem(ArrangeIsoItem item)
    {
        m_iObjLevel = item.m_IsoObj.m_AIO.Level;
        m_ObjType = item.m_IsoObj.m_AIO.m_AIRecord.m_ObjectTypeEnum;

        bool bExist = false;

        // An object already stacked is not added again, though type, level and name are still
        // refreshed.
        for(int i = 0; i < m_ListIsoObjSameLevel.Count; ++i)
        {
            if(m_ListIsoObjSameLevel[i].m_IsoObj == item.m_IsoObj)
            {
                bExist = true;

                break;
            }
        }

        if(!bExist)
            m_ListIsoObjSameLevel.Add(item);

        // UI Update
        UILabel label = m_LabelName.GetComponent<UILabel>();

        label.text = Localization.instance.Get(m_ObjType.ToString());

        // The sprite is set only when the stack starts, since every later item shares type and
        // level.
        if(m_ListIsoObjSameLevel.Count == 1)
        {
            if(m_SpriteItem != null)
                MyUIManager.instance.SetObjTypeSpriteWithLevel(m_SpriteItem, item.m_IsoObj.m_AIO.m_AIRecord.m_ObjectTypeEnum, item.m_IsoObj.m_AIO.Level);
        }

        UpdateStackUI();
    }

    void UpdateStackUI()
    {
        UILabel label = m_LabelStack.GetComponent<UILabel>();

        label.text = m_ListIsoObjSameLevel.Count.ToString();
    }

    /// <summary>
    /// Removes the first item for this object; the count label is refreshed even if none matched.
    /// </summary>
    public void RemoveArrangeItem(IsoObject iso)
    {
        for(int i = 0; i < m_ListIsoObjSameLevel.Count; ++i)
        {
            if (iso != m_ListIsoObjSameLevel[i].m_IsoObj)
                continue;

            m_ListIsoObjSameLevel.RemoveAt(i);

            break;
        }

        UpdateStackUI();
    }

    void OnPressedItemBtn(GameObject sender)
    {
        m_bPressed = true;
        m_PressedPos = Input.mousePosition;

        m_ParentArrangeHud.OnSelectIsoObjBtn(gameObject);

        m_fOriginPosY = m_SpriteItem.transform.localPosition.y;
    }

    void CheckDrawIsoObj()
    {
        if (m_ParentArrangeHud.m_CurIsoObjBtn != gameObject)
            return;

        // A null hovered object means the pointer has left the UI; the drag ends and the sprite
        // snaps back.
        if(UICamera.hoveredObject == null)
        {
            m_bPressed = false;

            float fOffset = Input.mousePosition.y - m_PressedPos.y;

            // Example: pressed at y 100 and now at 130, the offset 30 is above 20, so one object
            // is taken out.
            if(fOffset > 20)
            {
                m_ParentArrangeHud.CreateIsoItem(gameObject);
            }

            Vector3 vSprite = m_SpriteItem.transform.localPosition;
            vSprite.y = m_fOriginPosY;
            m_SpriteItem.transform.localPosition = vSprite;
        }
        else
        {
            float fOffset = Input.mousePosition.y - m_PressedPos.y;
            Vector3 vSprite = m_SpriteItem.transform.localPosition;
            // While over the UI the sprite follows the vertical mouse offset from its pressed
            // height.
            vSprite.y = m_fOriginPosY + fOffset;
            m_SpriteItem.transform.localPosition = vSprite;
        }
    }

    void OnReleaseItemBtn(GameObject sender)
    {
        m_bPressed = false;

        Vector3 vSprite = m_SpriteItem.transform.localPosition;
        vSprite.y = m_fOriginPosY;
        m_SpriteItem.transform.localPosition = vSprite;
    }

    public ArrangeIsoItem GetFirstArrangeItem()
    {
        if (m_ListIsoObjSameLevel.Count < 1)
            return null;

        return m_ListIsoObjSameLevel[0];
    }

    /// <summary>
    /// Refreshes the count only when the item was present, and reports whether it was.
    /// </summary>
    public bool RemoveArrangeItem(ArrangeIsoItem item)
    {
        bool bRemove = m_ListIsoObjSameLevel.Remove(item);

        if(bRemove)
        {
            UpdateStackUI();
        }

        return bRemove;
    }
}
