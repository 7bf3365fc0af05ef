/*
 * Owns the overlay bars shown above units, keyed by OverlayKind, each a tkOverlay built on the UI
 * camera with its slider prefab. Start builds the team HP, skill time and enemy HP overlays. The
 * first Update asks the float resource manager to create a stock of sliders, and NewObject and
 * DestroyMe take objects from and return them to that same manager. Callers register a unit under
 * a kind, push values with UpdateMe, refresh positions and unregister it, and each call goes
 * straight to the overlay of that kind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class tkOverlayManager : MonoBehaviour
{
  public Camera UICamera;
  public GameObject m_MyHPSlider;
  public GameObject m_EnemyHPSlider;
  public GameObject m_SkillSlider;
  public Vector3 m_BuildSliderOffset;
  public Vector3 m_ProduceSliderOffset;
  /// <summary>
  /// Holds only the three kinds added in Start. Indexing any other kind, or calling before Start
  /// has run, throws.
  /// </summary>
  private Dictionary<OverlayKind, tkOverlay> m_OverlayList;
  private bool m_precaching;

  public tkOverlayManager()
  {
  }

  private void Awake()
  {
  }

  public GameObject NewObject(GameObject prefab)
  {
    return IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(prefab);
  }

  public void DestroyMe(GameObject prefab, GameObject o)
  {
    if (IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Destroy(prefab, o))
      return;
    // Thrown whenever the manager's Destroy reports false for the pair.
    throw new Exception();
  }

  private void Update()
  {
    if (this.m_precaching)
      return;
    // Runs once, on the first frame, with counts of 6 enemy HP, 10 skill and 6 own HP sliders;
    // m_precaching then stops it repeating.
    bool flag = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(this.m_EnemyHPSlider, 6);
    bool flag2 = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(this.m_SkillSlider, 10);
    bool flag3 = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(this.m_MyHPSlider, 6);
    this.m_precaching = true;
  }

  private void Start()
  {
    this.UICamera = MyUtil.FindGO("UICamera");
    this.m_OverlayList = new Dictionary<OverlayKind, tkOverlay>();
    tkOverlay tkOverlay1 = new tkOverlay(this, this.UICamera, this.m_MyHPSlider);
    // Z offsets differ per kind: 40 for own HP, 30 for skill time, 60 for enemy HP.
    tkOverlay1.SetOverlayObjectOffset(new Vector3(0.0f, 0.0f, 40f));
    this.m_OverlayList.Add(OverlayKind.MyTeamHp, tkOverlay1);
    tkOverlay1 = new tkOverlay(this, this.UICamera, this.m_SkillSlider);
    tkOverlay1.SetOverlayObjectOffset(new Vector3(0.0f, 0.0f, 30f));
    this.m_OverlayList.Add(OverlayKind.SkillTime, tkOverlay1);
    tkOverlay1 = new tkOverlay(this, this.UICamera, this.m_EnemyHPSlider);
    tkOverlay1.SetOverlayObjectOffset(new Vector3(0.0f, 0.0f, 60f));
    this.m_OverlayList.Add(OverlayKind.EnemyHp, tkOverlay1);
  }

  public void RegisterSkillBar(OverlayKind kind, IsoObject unit, int iMaxTime)
  {
    bool time = false;
    // Build and produce kinds are marked as timed bars.
    if (kind == OverlayKind.BuildTime || kind == OverlayKind.ProduceTime)
      time = true;
    // A unit already registered under this kind is left as it is.
    if (this.m_OverlayList[kind].ContainsKey(unit))
      return;
    this.m_OverlayList[kind].AddOverlayObject(unit, time, iMaxTime);
  }

  public void RegisterOverlayBar(OverlayKind kind, IsoObject unit, int iMaxTime)
  {
    bool time = false;
    if (kind == OverlayKind.BuildTime || kind == OverlayKind.ProduceTime || kind == OverlayKind.BuildBar)
      time = true;
    // There is no duplicate check here, and the add is skipped only when the overlay already holds
    // more than 6 units, so a count of 6 still adds a seventh.
    if (this.m_OverlayList[kind].overlaydictionary.Count > 6)
      return;
    this.m_OverlayList[kind].AddOverlayObject(unit, time, iMaxTime);
  }

  public void UpdateMe(OverlayKind kind, IsoObject unit, float percent)
  {
    this.m_OverlayList[kind].UpdateValueSpriteByType(unit, percent);
  }

  public void UnRegister(OverlayKind kind, IsoObject unit)
  {
    this.m_OverlayList[kind].RemoveObject(unit);
  }

  public void UpdateSkillBar()
  {
    this.m_OverlayList[OverlayKind.SkillTime].UpdatePositions();
  }

  /// <summary>
  /// Refreshes screen positions in every overlay; UpdateSkillBar refreshes only the skill one.
  /// </summary>
  public void UpdateAll()
  {
    using (Dictionary<OverlayKind, tkOverlay>.Enumerator enumerator = this.m_OverlayList.GetEnumerator())
    {
      while (enumerator.MoveNext())
        enumerator.Current.Value.UpdatePositions();
    }
  }

  public void UpdatePos(IsoObject unit)
  {
    using (Dictionary<OverlayKind, tkOverlay>.Enumerator enumerator = this.m_OverlayList.GetEnumerator())
    {
      while (enumerator.MoveNext())
        enumerator.Current.Value.UpdatePositionByIsoObject(unit);
    }
  }

  /// <summary>
  /// Removes the unit from every overlay kind at once.
  /// </summary>
  public void UnRegisterAll(IsoObject unit)
  {
    using (Dictionary<OverlayKind, tkOverlay>.Enumerator enumerator = this.m_OverlayList.GetEnumerator())
    {
      while (enumerator.MoveNext())
        enumerator.Current.Value.RemoveObject(unit);
    }
  }
}
