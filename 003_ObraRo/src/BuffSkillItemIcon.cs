/*
 * Shows a buff skill icon and fills two labels from the skill table entry for that type and level:
 * the localized buff type name and the effect value. Plus-type buffs show "+N" and others show
 * "+N%"; with no table entry both labels are cleared.
 */
using UnityEngine;

public class BuffSkillItemIcon : GachaItemIcon
{
    public GameObject m_LabelSkillType = null;
    public GameObject m_LabelSkillValue = null;
    
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    public void SetBuffItem(ObjectTypeEnum objtype, int ilevel, bool bUseSprite)
    {
        // The base icon is set before the table lookup, so the icon still updates when no skill
        // record exists.
        SetItem(objtype, ilevel, bUseSprite);

        BuffSkillXml skillxml = MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.GetBuffSkill(objtype, ilevel);
        if (skillxml != null)
        {
            if (m_LabelSkillType != null)
            {
                UILabel lbltype = m_LabelSkillType.GetComponent<UILabel>();
                // The buff type's enum name is used as the localization key.
                lbltype.text = Localization.instance.Get(skillxml.m_bufftype.ToString());
            }

            if (m_LabelSkillValue != null)
            {
                UILabel lblskillvalue = m_LabelSkillValue.GetComponent<UILabel>();
                if (MyGameManager.instance.m_XmlDb.m_BuffSkillXmlDb.IsPlusType(skillxml.m_bufftype))
                {
                    lblskillvalue.text = "+" + skillxml.m_EffectValue.ToString();
                }
                else
                {
                    lblskillvalue.text = "+" + skillxml.m_EffectValue.ToString() + "%";
                }
            }
        }
        else
        {
            if (m_LabelSkillType != null)
            {
                UILabel lbltype = m_LabelSkillType.GetComponent<UILabel>();
                lbltype.text = string.Empty;
            }

            if (m_LabelSkillValue != null)
            {
                UILabel lblskillvalue = m_LabelSkillValue.GetComponent<UILabel>();
                lblskillvalue.text = string.Empty;
            }
        }
    }
}
