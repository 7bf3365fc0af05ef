/*
 * Keeps one Overlay per OverlayKind and routes each caller's per-unit requests to the overlay for
 * the given kind: register, progress updates, reposition and unregister. Each overlay is built in
 * Start from a template GameObject with its own offset and scale. Methods that take no kind, such
 * as UpdatePos, UnRegisterAll and the remaining-time calls, pass the unit to every overlay in the
 * dictionary. NewObject spawns active copies from the "ui" pool and DestroyMe returns them. The
 * dictionary is created only in Start, so the other public methods need Start to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class OverlayManager : MonoBehaviour
{
    public Camera	UICamera;
    public GameObject		SliderTemplate;

    public GameObject	m_BuildSlider;
    public GameObject	m_MyHPSlider;
    public GameObject	m_EnemyHPSlider;
    public GameObject	m_CastleNormalChestMark;
    public GameObject	m_CastleRareChestMark;
    public GameObject	m_CastleUniqueChestMark;
    public GameObject	m_SkillSlider;
    public GameObject	m_ProduceSlider;
    public GameObject	m_HeroStateMark;

    public float m_fBuildSliderScale = 1.0f;
    public float m_fMyHPSliderScale = 0.4f;
    public float m_fEnemySliderScale = 0.4f;
    public float m_fProduceSliderScale = 1.0f;
    public float m_fCastleChestScale = 1.0f;
   
    public Vector3 m_BuildSliderOffset;
    public Vector3 m_ProduceSliderOffset;

    Dictionary<OverlayKind, Overlay> m_OverlayList;
    bool m_precaching;

    void Awake()
    {
    }

    /// <summary>
    /// Spawns a copy of prefab from the "ui" pool and parents it beside the source object, so the
    /// copy lives in the same UI hierarchy. The copy is activated explicitly, so a hidden source
    /// such as a template deactivated in Start still yields a visible object.
    /// </summary>
    public GameObject NewObject(GameObject prefab)
    {
        GameObject obj = PoolManager.pools["ui"].Spawn(prefab);
        obj.transform.parent = prefab.transform.parent;
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// Hands the object back to the "ui" pool that NewObject spawns from, instead of destroying it.
    /// </summary>
    public void DestroyMe(GameObject o)
    {
        PoolManager.pools["ui"].Despawn(o);
    }

    void Update()
    {
    }

    void Start()
    {
        // The UICamera set in the inspector is replaced by this lookup, and every Overlay built
        // below receives this camera.
        UICamera = MyUtil.Find("UICamera");

        // Hides the slider template together with all its children.
        SliderTemplate.SetActiveRecursively(false);

        // Hides the source objects of the overlays below before any unit is registered.
        NGUITools.SetActive(m_BuildSlider, false);
        NGUITools.SetActive(m_MyHPSlider, false);
        NGUITools.SetActive(m_EnemyHPSlider, false);
        NGUITools.SetActive(m_CastleNormalChestMark, false);
        NGUITools.SetActive(m_CastleRareChestMark, false);
        NGUITools.SetActive(m_CastleUniqueChestMark, false);

		NGUITools.SetActive(m_HeroStateMark, false);

        // Each kind is added exactly once, because Dictionary.Add throws ArgumentException on a
        // repeated key. A kind not added here makes every indexer lookup in this class throw
        // KeyNotFoundException.
        m_OverlayList = new Dictionary<OverlayKind, Overlay>();

        // 건설ProgressBar
        Overlay overlay = new Overlay(this, UICamera, m_BuildSlider);
        // Build and production bars take their offset and scale from inspector fields, while the
        // HP, skill and chest overlays below use offsets fixed in code.
        overlay.SetOffset(m_BuildSliderOffset);
        overlay.SetScale(m_fBuildSliderScale);
        m_OverlayList.Add(OverlayKind.kBuild, overlay);

        // 아군HP_ProgressBar
        overlay = new Overlay(this, UICamera, m_MyHPSlider);
        overlay.SetOffset(new Vector3(-20, 0, 40));
        overlay.SetScale(m_fMyHPSliderScale);
        m_OverlayList.Add(OverlayKind.kMyHP, overlay);

        // 스킬_ProgressBar
        overlay = new Overlay(this, UICamera, m_SkillSlider);
        overlay.SetOffset(new Vector3(-20, 0, 30));
        // The skill bar shares the friendly HP scale rather than having its own field.
        overlay.SetScale(m_fMyHPSliderScale);
        m_OverlayList.Add(OverlayKind.kSkill, overlay);

        // 적군HP_ProgressBar
        overlay = new Overlay(this, UICamera, m_EnemyHPSlider);
        overlay.SetOffset(new Vector3(-20, 0, 60));
        overlay.SetScale(m_fEnemySliderScale);
        m_OverlayList.Add(OverlayKind.kEnemyHP, overlay);

        // 생산ProgressBar
        overlay = new Overlay(this, UICamera, m_ProduceSlider);
        overlay.SetOffset(m_ProduceSliderOffset);
        overlay.SetScale(m_fProduceSliderScale);
        m_OverlayList.Add(OverlayKind.kProduction, overlay);

        // 성 보물 마크.
        overlay = new Overlay(this, UICamera, m_CastleNormalChestMark);
        overlay.SetOffset(new Vector3(0, 0, 100));
        overlay.SetScale(m_fCastleChestScale);
        m_OverlayList.Add(OverlayKind.kCastle_Normal_Chest, overlay);

        overlay = new Overlay(this, UICamera, m_CastleRareChestMark);
        overlay.SetOffset(new Vector3(0, 0, 100));
        overlay.SetScale(m_fCastleChestScale);
        m_OverlayList.Add(OverlayKind.kCastle_Rare_Chest, overlay);
      
        overlay = new Overlay(this, UICamera, m_CastleUniqueChestMark);
        overlay.SetOffset(new Vector3(0, 0, 100));
        overlay.SetScale(m_fCastleChestScale);
        m_OverlayList.Add(OverlayKind.kCastle_Unique_Chest, overlay);

		// The hero state mark reuses the build bar's offset and scale, so changing those inspector
		// values moves both.
		overlay = new Overlay(this, UICamera, m_HeroStateMark);
		overlay.SetOffset(m_BuildSliderOffset);
		overlay.SetScale(m_fBuildSliderScale);
		m_OverlayList.Add(OverlayKind.kHeroState, overlay);
    }

    /// <summary>
    /// Applies one scale to every overlay, replacing the per-kind scales set in Start. For example,
    /// Zoom(1.0f) draws the HP bars, whose field defaults are 0.4, at the same scale as the build
    /// bar.
    /// </summary>
    public void Zoom(float scale)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.SetScale(scale);
        }
    }

    public void RegisterProduceInfo(IsoObject parent, ObjectTypeEnum producetype, int ilevel)
    {
        // Always targets the production overlay, whatever other kinds the unit is registered
        // under.
        m_OverlayList[OverlayKind.kProduction].SetProduceData_Production(parent, true, producetype, ilevel, 0);
    }

    public void RegisterSkillBar(OverlayKind kind, IsoObject unit, int iMaxTime)
    {
        // bLast is true only for the build and production kinds; RegisterOverlayBar also sets it
        // for kHeroState.
        bool bLast = false;
        if (kind == OverlayKind.kBuild || kind == OverlayKind.kProduction)
            bLast = true;

        // When SetOverlayDataAndShow_SkillBar returns true, the unit is not added again; otherwise
        // it is added with iMaxTime.
        if (m_OverlayList[kind].SetOverlayDataAndShow_SkillBar(unit))
            return;

        m_OverlayList[kind].Add(unit, bLast, iMaxTime);
    }

    public void RegisterOverlayBar(OverlayKind kind, IsoObject unit, int iMaxTime)
    {
        bool bLast = false;
        if (kind == OverlayKind.kBuild || kind == OverlayKind.kProduction || kind == OverlayKind.kHeroState)
            bLast = true;

        // Unlike RegisterSkillBar, there is no reuse check, so every call goes straight to Add.
        m_OverlayList[kind].Add(unit, bLast, iMaxTime);
    }

    public void RegisterHeroState(IsoObject heroAltar, int iMaxTime)
    {
        // Always passes true for bLast, as RegisterOverlayBar does for kHeroState, but goes
        // through AddWithStateMark instead of Add.
        bool bLast = true;
        m_OverlayList[OverlayKind.kHeroState].AddWithStateMark(heroAltar, bLast, iMaxTime);
    }

    public void OnZoneEditMode(bool bEditMode)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.OnZoneEditMode(bEditMode);
        }
    }

    // Called by the GameObject/Component that needs to update the slider
    public void UpdateMe(OverlayKind kind, IsoObject unit, float percent)
    {
        m_OverlayList[kind].SetValue(unit, percent);
    }

    public void UpdateTime(OverlayKind kind, IsoObject unit, float percent, int nSec)
    {
        // Hero state entries are added through AddWithStateMark, so their progress goes through
        // the matching state-mark setter; every other kind uses SetProgress.
        if (kind == OverlayKind.kHeroState)
        {
           m_OverlayList[kind].SetProgressWithStateMark(unit, percent, nSec);
        }
        else
        {
            m_OverlayList[kind].SetProgress(unit, percent, nSec);
        }
    }

    // Called by the owner of the Behaviour when it needs to be de-registered
    public void UnRegister(OverlayKind kind, IsoObject unit)
    {
        m_OverlayList[kind].Remove(unit);
    }

    /// <summary>
    /// Repositions only the skill overlay's entries, a subset of what UpdateAll does.
    /// </summary>
    public void UpdateSkillBar()
    {
        m_OverlayList[OverlayKind.kSkill].UpdateAllPositions();
    }

    // Slider will go through all it's registered targets and update them
    // Could be called at the beginning of a New Ability cast so the Slider Updates immediately
    public void UpdateAll()
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.UpdateAllPositions();
        }
    }
   
    /// <summary>
    /// The unit goes to every overlay whether or not it was registered with that kind.
    /// </summary>
    public void UpdatePos(IsoObject unit)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.UpdatePosition(unit);
        }
    }

    /// <summary>
    /// Removes the unit from every kind in one call instead of one UnRegister per kind.
    /// </summary>
    public void UnRegisterAll(IsoObject unit)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.Remove(unit);
        }
    }

    /// <summary>
    /// Starts the remaining-time change toward iTo for this unit on every overlay.
    /// </summary>
    public void EnableReduceTimeEffect(IsoObject unit , int iTo)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.StartChangeRemainedTime(unit, iTo);
        }
    }

    public void UpdateTimeDisplay( IsoObject unit)
    {
        foreach (var overlay in m_OverlayList)
        {
            overlay.Value.UpdateRemainedTime(unit);
        }
    }

} // OverlayManager Class end
