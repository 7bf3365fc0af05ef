/*
 * Shows one skill for an object type and level. SetSkillInfo asks MyUIManager for the skills,
 * takes the first, fills the name label and icon sprite from Localization and the UI manager, and
 * hides the whole object when the list is empty. The chosen type, level and localized description
 * are kept in fields so that the press, release and click handlers can later show a tooltip or
 * open an info window for the same skill.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SkillNameInfo : MonoBehaviour
{
    public GameObject m_SpriteSkillIcon;
    public GameObject m_LabelSkillNameGO;

    [NonSerialized]
    int m_iLevel;

    string m_SkillTooltipText = string.Empty;

    [NonSerialized]
    ObjectTypeEnum m_SkillType = ObjectTypeEnum.NONE;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void SetSkillInfo(ObjectTypeEnum objtype,  int ilevel)
    {
        
        // Cleared before the lookup so that an object hidden for an empty list keeps no tooltip,
        // type or level from an earlier call.
        m_SkillType = ObjectTypeEnum.NONE;
        m_iLevel = 0;
        m_SkillTooltipText = string.Empty;
        List<ObjectTypeEnum> stypelist = MyUIManager.instance.GetSkills(objtype, ilevel);
        if (stypelist.Count < 1)
        {
            NGUITools.SetActive(gameObject, false);
            return;
        }

        // Only the first returned skill is shown; any others are ignored.
        ObjectTypeEnum ostype = stypelist[0];

        //스킬 스프라이트도 스킬 설명 넣어주기
        NGUITools.SetActive(gameObject, true);
        //스킬 이름은 그대로
        string skillname = Localization.instance.Get(ostype.ToString());

        //스킬 설명은 따로 불러와야 함
        string stdstring = ostype.ToString() + ("_Description");
        // The description key is the skill's enum name with "_Description" appended, so a type
        // named X is looked up as X_Description.
        string skilldesc = Localization.instance.Get(stdstring);

        m_SkillType = ostype;
        m_iLevel = ilevel;
        m_SkillTooltipText = skilldesc;

        if (m_LabelSkillNameGO != null)
        {
            UILabel skillnamelabel = m_LabelSkillNameGO.GetComponent<UILabel>();
            if (skillnamelabel)
            {
                skillnamelabel.text = skillname;
            }
        }
    

        if (m_SpriteSkillIcon != null)
        {
            UIAtlas atlas = null;
            string spritename = string.Empty;
            bool br = MyUIManager.instance.GetObjectTypeIconAndAtlas(ostype, ilevel,out atlas, out spritename);

            UISprite sprite = m_SpriteSkillIcon.GetComponent<UISprite>();
            if (sprite)
            {
                sprite.atlas = atlas;
                sprite.spriteName = spritename;
            }
        }
    }

    void OnSkillTooltipBtnPress(GameObject sender)
    {
     
        PeldeRixTooltip.SetTooltipText(m_SkillTooltipText);

    }

    void OnSkillTooltipBtnRelease(GameObject sender)
    {
        
        UITooltip.ShowText(null);
    }

    public void OnClickSkillBtn()
    {

        MyUIManager.instance.OpenInfoWindowObjtype(null, m_SkillType, m_iLevel);
    }
}
