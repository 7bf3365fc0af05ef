/*
 * Keeps one floating collect button over each registered gold or lumber mine. Each button comes
 * from a pool in IsoMapManager's object layer and is stored in m_RewardTouches, keyed by the
 * mine's IsoObject. Register creates and places a button, UnRegister returns it to the pool under
 * the same template, and UpdateAll places every button again. A tap on a button is matched back to
 * its mine and forwarded to the mine's AI object, but only in the NormalMyWorld stage. An optional
 * bonus text can be shown on each button's "event" child.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RewardTouchManager : MonoBehaviour
{
    /// <summary>
    /// This inspector value is copied into _Offset in Start. The default lifts the button 100 units
    /// along z.
    /// </summary>
    public Vector3 m_Offset = new Vector3(0f, 0f, 100f);
    public GameObject m_GoldButtonTemplate;
    public GameObject m_LumberButtonTemplate;
    private Dictionary<IsoObject, GameObject> m_RewardTouches = new Dictionary<IsoObject, GameObject>();
    private Vector3 _Offset = Vector3.zero;
    private float m_Scale = 1f;
    private bool m_precaching;
    /// <summary>
    /// An empty string means no bonus text; Register checks only whether it is non-empty.
    /// </summary>
    private string m_eventpercent = string.Empty;
    
    public void SetOffset(Vector3 os)
    {
        this._Offset = os;
    }
    
    private void Update()
    {
        // On the first frame each template's pool is prefilled with the count given. Later frames
        // do nothing.
        if (!this.m_precaching)
        {
            IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(this.m_GoldButtonTemplate, 7);
            IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(this.m_LumberButtonTemplate, 7);
            this.m_precaching = true;
        }
    }
    
    /// <summary>
    /// Nothing is added for a mine that is already registered, for the currently selected object,
    /// or for anything other than a gold or lumber mine.
    /// </summary>
    public void Register(IsoObject parent)
    {
        if (this.m_RewardTouches.ContainsKey(parent))
        {
            return;
        }
        ObjectTypeEnum objectTypeEnum = parent.m_AIO.m_AIRecord.m_ObjectTypeEnum;
        if (MyUIManager.instance.m_SelectManager.m_CurrentTarget != null)
        {
            if (parent == MyUIManager.instance.m_SelectManager.m_CurrentTarget.m_IO)
            {
                return;
            }
        }
        GameObject original = null;
        if (objectTypeEnum == ObjectTypeEnum.RSC_MINE_GOLD)
        {
            original = this.m_GoldButtonTemplate;
        }
        else if (objectTypeEnum == ObjectTypeEnum.RSC_MINE_LUMBER)
        {
            original = this.m_LumberButtonTemplate;
        }
        else
        {
            return;
        }
        GameObject obj2 = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(original);
        tk2dButton button = obj2.GetComponent<tk2dButton>();
        if (button != null)
        {
            button.viewCamera = MyUtil.FindCamera("GameCamera");
        }
        obj2.SetActive(true);
        Vector3 position = parent.gameObject.transform.position;
        position += this._Offset;
        // The position is converted once here, so the button follows its mine only when UpdateAll
        // runs.
        obj2.transform.position = MyUtil.WorldToNGUIPosition(position);
        GameObject a = MyUtil.FindChild(obj2, "event");
        // A non-empty m_eventpercent is written only when the "event" child holds exactly one
        // tk2dTextMesh. ForceBuild refreshes the mesh after the text changes.
        if (this.m_eventpercent != string.Empty)
        {
            if (a != null)
            {
                tk2dTextMesh[] componentsInChildren = a.GetComponentsInChildren<tk2dTextMesh>();
                if (componentsInChildren.Length == 1)
                {
                    componentsInChildren[0].text = this.m_eventpercent;
                    componentsInChildren[0].ForceBuild();
                }
            }
        }
        else if (a != null)
        {
            a.SetActive(false);
        }
        this.m_RewardTouches.Add(parent, obj2);
    }
    
    public void Zoom(float scale)
    {
    }
    
    public void UpdateAll()
    {
        foreach (KeyValuePair<IsoObject, GameObject> pair in this.m_RewardTouches)
        {
            Vector3 position = pair.Key.gameObject.transform.position;
            position += this._Offset;
            pair.Value.transform.position = MyUtil.WorldToNGUIPosition(position);
        }
    }
    
    public void UnRegister(IsoObject unit)
    {
        if (this.m_RewardTouches.ContainsKey(unit))
        {
            GameObject original = this.m_RewardTouches[unit];
            ObjectTypeEnum objectTypeEnum = unit.m_AIO.m_AIRecord.m_ObjectTypeEnum;
            GameObject loadObj = null;
            if (objectTypeEnum == ObjectTypeEnum.RSC_MINE_GOLD)
            {
                loadObj = this.m_GoldButtonTemplate;
            }
            else if (objectTypeEnum == ObjectTypeEnum.RSC_MINE_LUMBER)
            {
                loadObj = this.m_LumberButtonTemplate;
            }
            else
            {
                // Register adds only gold and lumber mines, so this line is reached only if the
                // object's type changed after it was registered.
                throw new Exception();
            }
            // The template picked by type must match the one used in Register, so the pool takes
            // the button back under the same key.
            IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Destroy(loadObj, original);
            this.m_RewardTouches.Remove(unit);
        }
    }
    
    public bool IsRegistered(IsoObject unit)
    {
        return this.m_RewardTouches.ContainsKey(unit);
    }
    
    private void Start()
    {
        Vector3 position = this.m_Offset;
        this.SetOffset(position);
    }
    
    private void OnRewardTouch(GameObject sender)
    {
        if (!MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
        {
            return;
        }
        // Searches the values in order; the first match is handled and the loop stops.
        foreach (KeyValuePair<IsoObject, GameObject> pair in this.m_RewardTouches)
        {
            if (sender == pair.Value)
            {
                this.RewardTouched(pair.Key);
                break;
            }
        }
    }
    
    public void SetEventDisplay(float percent)
    {
        // For a percent of 25 the text is "+25%". The string is stored even when percent is 0 or
        // less. Existing buttons hide their child in that case, but buttons registered later show
        // the stored text until RemoveEventDisplay clears it.
        string str = "+";
        str += percent.ToString();
        str += "%";
        this.m_eventpercent = str;
        foreach (KeyValuePair<IsoObject, GameObject> pair in this.m_RewardTouches)
        {
            GameObject obj2 = MyUtil.FindChild(pair.Value, "event");
            if (obj2 != null)
            {
                if (0f < percent)
                {
                    obj2.SetActive(true);
                    tk2dTextMesh[] componentsInChildren = obj2.GetComponentsInChildren<tk2dTextMesh>();
                    if (componentsInChildren.Length == 1)
                    {
                        componentsInChildren[0].text = this.m_eventpercent;
                        componentsInChildren[0].ForceBuild();
                    }
                }
                else
                {
                    obj2.SetActive(false);
                }
            }
        }
    }
    
    public void RemoveEventDisplay()
    {
        this.m_eventpercent = string.Empty;
        foreach (KeyValuePair<IsoObject, GameObject> pair in this.m_RewardTouches)
        {
            GameObject obj2 = MyUtil.FindChild(pair.Value, "event");
            if (obj2 != null)
            {
                obj2.SetActive(false);
            }
        }
    }
    
    public void OnZoneEditMode(bool bEditMode)
    {
        foreach (KeyValuePair<IsoObject, GameObject> pair in this.m_RewardTouches)
        {
            // Buttons are hidden during zone edit mode and shown again when it ends.
            NGUITools.SetActive(pair.Value, !bEditMode);
        }
    }
    
    public virtual void RewardTouched(IsoObject iso)
    {
        iso.m_AIO.RewardTouched();
    }
}
