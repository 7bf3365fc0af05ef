/*
 * Fills an info panel for one object type at one level. It puts unit and building damage per hit
 * into the attack label, puts a localized description into the description label, and passes the
 * same type and level on to a SkillNameInfo component. The level record and the AI record must
 * both be found, or none of the labels change.
 */
using UnityEngine;

public class InvenInfoScroll : MonoBehaviour
{

    public GameObject m_LabelAttack;
    public GameObject m_LabelDescription;
    public GameObject m_SkillNameInfo;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	    
	}



    public void SetLayout(ObjectTypeEnum objtype, int ilevel)
    {
        ObjectLevelXml leveldata = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
        AIRecordXml recdata = MyGameManager.instance.m_XmlDb.m_AIRecordXmlDb.GetData(objtype);
        // If either lookup returns null, the method returns before any label is touched, so the
        // panel keeps its previous text.
        if (leveldata == null) return;
        if (recdata == null) return;

        UILabel cpLabel = null;
        // 데미지 세팅
        if (m_LabelAttack != null)
        {
            cpLabel = m_LabelAttack.GetComponent<UILabel>();
            // For example, 12 damage to units and 30 to buildings shows "12 , 30".
            cpLabel.text = leveldata.m_UnitDamagePerHit.ToString() + " , " + leveldata.m_BuildingDamagePerHit.ToString();
        }

        // 설명 세팅
        if (m_LabelDescription != null)
        {
            // The localization key is the enum name plus "_Description", so every object type
            // needs a matching key under that exact name.
            string szobjdes = objtype.ToString() + "_Description";
            string szdes = Localization.instance.Get(szobjdes);
            cpLabel = m_LabelDescription.GetComponent<UILabel>();
            if (cpLabel)
                cpLabel.text = szdes;
        }

        if (m_SkillNameInfo != null)
        {
            SkillNameInfo skillnameinfo = m_SkillNameInfo.GetComponent<SkillNameInfo>();
            if (skillnameinfo)
                skillnameinfo.SetSkillInfo(objtype, ilevel);
        }
    }

}
