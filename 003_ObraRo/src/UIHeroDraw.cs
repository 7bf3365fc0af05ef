/*
 * Fills a hero slot from an ObjectTypeEnum and a level. MyUIManager supplies the icon sprite and
 * atlas, and the name is looked up in Localization with the enum name as key. The max-level marker
 * follows bIsMaxLevel. Init caches the sprite, label and UILocalize components.
 */
using UnityEngine;

public class UIHeroDraw : MonoBehaviour 
{
	public GameObject m_SpriteHeroGO;
	public GameObject m_SpriteHeroBgGO;
	
	public GameObject m_LabelHeroNameGO;

    public GameObject m_MaxLevelGO;

	private UISprite m_SpriteHero;
	private UISprite m_SpriteBG;
	
	private UILabel m_labelHeroName;
	private UILocalize m_HeroNameLocalize;

	private bool m_bInit = false;
	
	// Use this for initialization
	void Awake () 
	{
		Init ();
	}
	
	private void Init()
	{
		if(m_bInit)
			return;
		
		if(m_SpriteHeroGO)
			m_SpriteHero = m_SpriteHeroGO.GetComponent<UISprite>();
		
		if(m_SpriteHeroBgGO)
			m_SpriteBG = m_SpriteHeroBgGO.GetComponent<UISprite>();

        if (m_LabelHeroNameGO)
        {
            m_labelHeroName = m_LabelHeroNameGO.GetComponent<UILabel>();
            m_HeroNameLocalize = m_LabelHeroNameGO.GetComponent<UILocalize>();
        }
	}
	
	public void SetInfo(ObjectTypeEnum objtype, int ilevel, bool bIsMaxLevel = false)
	{
		Init();

        if (m_SpriteHero)
        {
            UIAtlas uiatlas = null;
            string sprname = string.Empty;
            // The atlas and sprite name are applied from the out values whatever bret holds.
            bool bret = MyUIManager.instance.GetObjectTypeIconAndAtlas(objtype, ilevel, out uiatlas, out sprname);
            m_SpriteHero.atlas = uiatlas;
            m_SpriteHero.spriteName = sprname;
        }
        if (m_labelHeroName)
        {
            m_labelHeroName.text = Localization.instance.Get(objtype.ToString());
        }
        if (m_HeroNameLocalize)
        {
            // Giving UILocalize the same key lets it re-localize the name later.
            m_HeroNameLocalize.key = objtype.ToString();
        }

        if (m_MaxLevelGO)
        {
            NGUITools.SetActive(m_MaxLevelGO, bIsMaxLevel);
        }
	}
}
