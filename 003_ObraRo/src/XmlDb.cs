/*
 * Gathers every data-table component on the same GameObject and builds their lookup tables. Init
 * must be called first: it fetches each table with GetComponent, publishes the RsaXmlDb as
 * RsaXmlDb.m_Instance, then calls BuildDic, which asks each table to index its list in a fixed
 * order. Except for m_HeroSleepXmlDb, every table that BuildDic touches must be present, because
 * GetComponent returns null for a missing component and the call on it would throw.
 */
using UnityEngine;

public class XmlDb : MonoBehaviour
{
	public AIRecordXmlDb m_AIRecordXmlDb;
	public ObjectLevelXmlDb m_ObjectLevelXmlDb;
	public BuildNumberXmlDb m_BuildNumberXmlDb;
	public ProduceUnitXmlDb m_ProduceUnitXmlDb;
	public ProperTargetXmlDb m_ProperTargetXmlDb;
	public ExpXmlDb m_ExpXmlDb;
	public ObjDescriptionXmlDb m_ObjDescriptionXmlDb;
	public ItemXmlDb m_ItemXmlDb;
	public GoodsCostXmlDb m_GoodsCostXmlDb;
	public MissionXmlDb m_MissionXmlDb;
	public PveXmlDb m_PveXmlDb;
	public RsaXmlDb m_RsaXmlDb;
	public CastleResourceBaseRewardXmlDb m_CastleResourceBaseRewardXmlDb;
	public CombatRewardXmlDb m_CombatRewardXmlDb;
	public GemDropFromBuildingXmlDb m_GemDropFromBuildingXmlDb;
	public GemLevelInChestXmlDb m_GemLevelInChestXmlDb;
	public ItemInChestXmlDb m_ItemInChestXmlDb;
    public RankXmlDb m_RankXmlDb;
	public UnitRevivalXmlDb m_UnitRevivalXmlDb;
	public GachaItemXmlDb m_GachaItemXmlDb;
	public BuildingCapacityXmlDb m_BuildingCapacityXmlDb;
    public ObjectAlignOrderXmlDb m_ObjectAlignOrderXmlDb;
    public ShopItemXmlDb m_ShopItemListXmlDb;
    public EventRewardXmlDb m_EventRewardXmlDb;
	public PveMapXmlDb m_PveMapXmlDb;
	public CastleUpgradeBonusXmlDb m_CastleUpgradeBonusXmlDb;
	public ClassTypeBasicObjTypeXmlDb m_ClassTypeBasicObjTypeXmlDb;
	public BuildingEnchantXmlDb m_BuildingEnchantXmlDb;
	public BuffSkillXmlDb m_BuffSkillXmlDb;
    public EnvironmentObjectXmlDb m_EnvironmentObjectXmlDb;
    public AdviceXmlDb m_AdviceXmlDb;
    public AbuseWordXmlDb m_AbuseWordXmlDb;
    public ProhibitedIDXmlDb m_ProhibitedIDXmlDb;
    public HeroSleepXmlDb m_HeroSleepXmlDb;
    public SocialMissionXmlDb m_SocialMissionXmlDb;

	void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}

	/// <summary>
	/// Overwrites any Inspector assignments with the components found on this GameObject.
	/// </summary>
	public void Init()
	{
		m_AIRecordXmlDb = this.gameObject.GetComponent<AIRecordXmlDb>();
		m_ObjectLevelXmlDb = this.gameObject.GetComponent<ObjectLevelXmlDb>();
		m_BuildNumberXmlDb = this.gameObject.GetComponent<BuildNumberXmlDb>();
		m_ProduceUnitXmlDb = this.gameObject.GetComponent<ProduceUnitXmlDb>();
		m_ProperTargetXmlDb = this.gameObject.GetComponent<ProperTargetXmlDb>();
		m_ExpXmlDb = this.gameObject.GetComponent<ExpXmlDb>();
		m_ObjDescriptionXmlDb = this.gameObject.GetComponent<ObjDescriptionXmlDb>();
		m_ItemXmlDb = this.gameObject.GetComponent<ItemXmlDb>();
		m_GoodsCostXmlDb = this.gameObject.GetComponent<GoodsCostXmlDb>();
		m_MissionXmlDb = this.gameObject.GetComponent<MissionXmlDb>();
		m_PveXmlDb = this.gameObject.GetComponent<PveXmlDb>();
		m_RsaXmlDb = this.gameObject.GetComponent<RsaXmlDb>();
		// Makes this RsaXmlDb reachable through the static field; its provider is only set up
		// later, when BuildDic calls RsaXmlDb.BuildDic.
		RsaXmlDb.m_Instance = m_RsaXmlDb;
		m_CastleResourceBaseRewardXmlDb = this.gameObject.GetComponent<CastleResourceBaseRewardXmlDb>();
		m_CombatRewardXmlDb = this.gameObject.GetComponent<CombatRewardXmlDb>();
		m_GemDropFromBuildingXmlDb = this.gameObject.GetComponent<GemDropFromBuildingXmlDb>();
		m_GemLevelInChestXmlDb = this.gameObject.GetComponent<GemLevelInChestXmlDb>();
		m_ItemInChestXmlDb = this.gameObject.GetComponent<ItemInChestXmlDb>();
		m_RankXmlDb = this.gameObject.GetComponent<RankXmlDb>();

		m_UnitRevivalXmlDb = this.gameObject.GetComponent<UnitRevivalXmlDb>();
		m_BuildingCapacityXmlDb = this.gameObject.GetComponent<BuildingCapacityXmlDb>();
        m_ObjectAlignOrderXmlDb = this.gameObject.GetComponent<ObjectAlignOrderXmlDb>();
        m_ShopItemListXmlDb = this.gameObject.GetComponent<ShopItemXmlDb>();
		m_PveMapXmlDb = this.gameObject.GetComponent<PveMapXmlDb>();
		m_CastleUpgradeBonusXmlDb = this.gameObject.GetComponent<CastleUpgradeBonusXmlDb>();
		m_ClassTypeBasicObjTypeXmlDb = this.gameObject.GetComponent<ClassTypeBasicObjTypeXmlDb>();
		m_BuffSkillXmlDb = this.gameObject.GetComponent<BuffSkillXmlDb>();
		m_BuildingEnchantXmlDb = this.gameObject.GetComponent<BuildingEnchantXmlDb>();
		m_EnvironmentObjectXmlDb = this.gameObject.GetComponent<EnvironmentObjectXmlDb>();
		m_EventRewardXmlDb = this.gameObject.GetComponent<EventRewardXmlDb>();
        m_AdviceXmlDb = this.gameObject.GetComponent<AdviceXmlDb>();
        m_AbuseWordXmlDb = this.gameObject.GetComponent<AbuseWordXmlDb>();
        // ProhibitedIDXmlDb has no BuildDic and searches its list directly, so it is fetched here
        // but never built.
        m_ProhibitedIDXmlDb = this.gameObject.GetComponent<ProhibitedIDXmlDb>();
        m_HeroSleepXmlDb = this.gameObject.GetComponent<HeroSleepXmlDb>();
        m_SocialMissionXmlDb = this.gameObject.GetComponent<SocialMissionXmlDb>();

        // Building here means the tables are ready as soon as Init returns.
        BuildDic();
    }

	/// <summary>
	/// Can be called again to rebuild: the HeroSleep, ShopItem, ItemInChest and SocialMission
	/// tables clear their dictionaries first and AbuseWordXmlDb starts a new tree, so a second call
	/// rebuilds rather than duplicates.
	/// </summary>
	public void BuildDic()
	{
		m_AIRecordXmlDb.BuildDic();
		m_ObjectLevelXmlDb.BuildDic();
		m_BuildNumberXmlDb.BuildDic();
		m_ProduceUnitXmlDb.BuildDic();
		// ProperTargetXmlDb receives the AI record table, which is built just above; keep that
		// order.
		m_ProperTargetXmlDb.BuildDic(m_AIRecordXmlDb);
		m_ItemXmlDb.BuildDic();
		m_GoodsCostXmlDb.BuildDic();
		m_MissionXmlDb.BuildDic();
		m_PveXmlDb.BuildDic();
		// RsaXmlDb.BuildDic only runs its Init, which does nothing once the provider exists.
		m_RsaXmlDb.BuildDic();
		m_CastleResourceBaseRewardXmlDb.BuildDic();
		m_CombatRewardXmlDb.BuildDic();
		m_GemDropFromBuildingXmlDb.BuildDic();
		m_GemLevelInChestXmlDb.BuildDic();
		// ItemInChestXmlDb.BuildDic throws on a repeated m_Type, which stops every build after it;
		// SocialMissionXmlDb does the same for a repeated m_Index.
		m_ItemInChestXmlDb.BuildDic();
		m_RankXmlDb.BuildDic();
		m_UnitRevivalXmlDb.BuildDic();
		m_ShopItemListXmlDb.BuildDic();
		m_PveMapXmlDb.BuildDic();
		m_CastleUpgradeBonusXmlDb.BuildDic();
		m_ClassTypeBasicObjTypeXmlDb.BuildDic();
		m_BuffSkillXmlDb.BuildDic();
		m_BuildingEnchantXmlDb.BuildDic();
		m_EnvironmentObjectXmlDb.BuildDic();
		m_EventRewardXmlDb.BuildDic();
        m_AbuseWordXmlDb.BuildDic();
        
        // The only table checked for null; a missing HeroSleepXmlDb is skipped rather than
        // throwing.
        if(m_HeroSleepXmlDb != null)
        {
            m_HeroSleepXmlDb.BuildDic();
        }

        m_ObjectAlignOrderXmlDb.BuildDic();
        m_AdviceXmlDb.BuildDic();
        m_SocialMissionXmlDb.BuildDic();
    }
}
