/*
 * Shows floating numbers and short strings above map units. The manager creates a text object from
 * the pooled template, wraps it in a DamageComponent with a start time and lifetime, and keeps it
 * in a list. Each Update passes the real time to MyTestVal, which scales the text in, lifts it
 * above its map anchor, fades it and converts the anchor to screen space. Once MyTestVal returns
 * false, the object goes back to the float resource manager. A numeric hit that arrives while the
 * unit's last number is still in the first half of its life is added onto that number instead of
 * making a new text.
 */
using System;
using UnityEngine;
using System.Collections.Generic;




/// <summary>
/// Animation state for one floating text; m_TextMesh must be assigned before either Set is called,
/// since Set reads its scale and writes its text.
/// </summary>
public class DamageComponent
{
	//필수 
	public tk2dTextMesh m_TextMesh;
	/// <summary>
	/// Lifetime in seconds, measured from m_ctime; MyTestVal returns false once the elapsed time
	/// reaches it.
	/// </summary>
	float m_tttime;
	float m_ctime;//시작 시간 
	public UInt64 m_owner_id = 0;
	public int m_total_hp = 0;
	Vector3 m_OldScale;//원본 scale 
	public bool m_bPlus = true;//숫자 대미지면 true, 문자열이면 false

	Vector3 m_tv_pos;
	NamePlateKind m_tv_NamePlateKind;

	/// <summary>
	/// Builds text such as "50 -5" from originaldamagepoint 50 and damageplus -5 and leaves
	/// m_total_hp at 45. The closing MyTestVal call puts the text in its start pose at once.
	/// </summary>
	public void Set(NamePlateKind nameplatekind , UInt64 uniqueid , int originaldamagepoint , int damageplus , Vector3 tv_pos , float displaytime)
	{
		m_tv_NamePlateKind = nameplatekind;
		m_bPlus = true;
		m_OldScale = m_TextMesh.transform.localScale;

		m_owner_id = uniqueid;
		m_tttime = displaytime;
		m_tv_pos = tv_pos;
		
		m_ctime = Time.realtimeSinceStartup;


		m_total_hp = originaldamagepoint;
		string str = m_total_hp.ToString();
		if(damageplus > 0)
		{
			str += " +";
			str += damageplus.ToString();
		}
		else if(damageplus < 0)
		{
			str += " -";
			int tv = damageplus;
			tv = -tv;
			str += tv.ToString();
		}

		m_total_hp = m_total_hp + damageplus;

		m_TextMesh.text = str;
		m_TextMesh.ForceBuild();



		MyTestVal(m_ctime);
	}


	public void Set(NamePlateKind nameplatekind , UInt64 uniqueid , string str , Vector3 tv_pos , float displaytime)
	{
		m_tv_NamePlateKind = nameplatekind;
		m_bPlus = false;
		m_OldScale = m_TextMesh.transform.localScale;

		m_owner_id = uniqueid;
		m_tttime = displaytime;
		m_tv_pos = tv_pos;
		
		m_ctime = Time.realtimeSinceStartup;
		
		
		
		
		
		m_TextMesh.text = str;
		m_TextMesh.ForceBuild();
		
		MyTestVal(m_ctime);

	}

	/// <summary>
	/// True once half the lifetime has passed, for example from 0.4 s on for a 0.8 s text;
	/// GetLatestBeforeHalf uses it to decide whether new damage may merge.
	/// </summary>
	public bool IsAfterHalf(float t)
	{
		float tt = t - m_ctime;

		if( tt < m_tttime /2.0f)
			return false;
		else
			return true;
	}

	/// <summary>
	/// Every Set call in this manager passes HERO, so the BUILD path is not reached from it; any
	/// other kind returns false, and the entry is removed on the next Update.
	/// </summary>
	public bool MyTestVal(float t)
	{
		if(m_tv_NamePlateKind == NamePlateKind.HERO)
		{
			return MyTestVal_Origin(t);
		}
		else if(m_tv_NamePlateKind == NamePlateKind.BUILD)
		{
			return MyTestVal_KindNamePlate(t);
		}
		
		else
			return false;
		
	}

	public bool MyTestVal_Origin(float t)
	{


		float tt = t - m_ctime;

		Vector3 m_tv_ScaleBefore = new Vector3(0.7f , 0.7f , 0.7f); 
		Vector3 m_tv_ScaleAfter = new Vector3(1.3f, 1.3f, 1.3f);

		
		// Returning false is what makes Update release the text.
		if(tt >= m_tttime)
			return false;



		if(tt < m_tttime)
		{
			if(tt < 0.4f)//0.4초
			{
				//0~0.2초 Scale
				if(tt < 0.2f)//0.2초
				{
					// Over the first 0.2 s the scale grows from 0.7 to 1.3 times the original; at
					// 0.1 s, tv is 0.5 and the factor is 1.0.
					float tv = (tt)/0.2f;//0~1  

					//clamp
					{
						if(tv < 0)
							tv = 0;
						if(tv > 1)
							tv = 1;

					}

					Vector3 tvv = Vector3.Lerp(m_tv_ScaleBefore, m_tv_ScaleAfter, tv); 


					m_TextMesh.transform.localScale = new Vector3(m_OldScale.x * tvv.x , m_OldScale.y * tvv.y , m_OldScale.z * tvv.z);
				}
				else
				{
					m_TextMesh.transform.localScale = m_OldScale;
				}
			}
			else
				m_TextMesh.transform.localScale = m_OldScale;

			

			// Shifts the clock so that rise and fade only start after 0.4 s; before that, tt is
			// clamped to 0.
			tt -= 0.4f;//0.4초 이후

			if(tt < 0)
			{
				tt = 0;
			}


			Vector3 tvvv = m_tv_pos;

			// Height above the anchor grows quadratically: 60 at first, and 1.96 * 60 = 117.6 at
			// 0.8 s, when the shifted time is 0.4.
			tvvv.z += (1.0f + tt) * (1.0f + tt) * 60.0f;

			Vector3 tvvvv = MyUtil.ConvertMapPosToScreenPos_RealtimeOrtho(tvvv);

			m_TextMesh.transform.position = tvvvv;

			// Alpha divides the shifted time by the full lifetime, so a 0.8 s text is still at 0.5
			// alpha on its last frame.
			float tvvvvv = 1.0f - (tt) / (m_tttime);
			//clamp 0~1 
			{
				if(tvvvvv < 0)
					tvvvvv = 0;
				if(tvvvvv > 1)
					tvvvvv = 1;
			}
			Color cccc = m_TextMesh.color;
			cccc.a = tvvvvv;
			m_TextMesh.color = cccc;

			m_TextMesh.ForceBuild();

			

			return true;
		}


		return false;



	}

	/// <summary>
	/// Same animation with a 1 s hold and a rise of 20 per step, and the anchor follows the owner.
	/// </summary>
	public bool MyTestVal_KindNamePlate(float t)
	{
		
		
		float tt = t - m_ctime;
		
		Vector3 m_tv_ScaleBefore = new Vector3(0.7f , 0.7f , 0.7f); 
		Vector3 m_tv_ScaleAfter = new Vector3(1.3f, 1.3f, 1.3f);
		
		if(tt >= m_tttime)
			return false;
		
		
		
		if(tt < m_tttime)
		{
			if(tt < 1.0f)
			{
				//0~0.2초 Scale
				if(tt < 0.2f)//0.2초
				{
					float tv = (tt)/0.2f;//0~1  
					
					//clamp
					{
						if(tv < 0)
							tv = 0;
						if(tv > 1)
							tv = 1;
						
					}
					
					Vector3 tvv = Vector3.Lerp(m_tv_ScaleBefore, m_tv_ScaleAfter, tv); 
					
					
					m_TextMesh.transform.localScale = new Vector3(m_OldScale.x * tvv.x , m_OldScale.y * tvv.y , m_OldScale.z * tvv.z);
				}
				else
				{
					m_TextMesh.transform.localScale = m_OldScale;
				}
			}
			else
				m_TextMesh.transform.localScale = m_OldScale;
			
			
			
			tt -= 1.0f;//1초 이후
			
			if(tt < 0)
			{
				tt = 0;
			}


			// Re-reads the owner's map location every frame, 30 above it, so the text tracks a
			// moving object; if the owner is not found, the last anchor is kept.
			IsoObject unit =  IsoMapManager.instance.m_IsoObjectManager.GetIsoObject(m_owner_id);

			if(unit != null)
			{
				m_tv_pos = unit.m_CurrentMapLoc;
				m_tv_pos.z += 30.0f;
			}
			
			Vector3 tvvv = m_tv_pos;
			
			tvvv.z += (1.0f + tt) * (1.0f + tt) * 20.0f;
			
			Vector3 tvvvv = MyUtil.ConvertMapPosToScreenPos_RealtimeOrtho(tvvv);
			
			m_TextMesh.transform.position = tvvvv;
			
			float tvvvvv = 1.0f - (tt) / (m_tttime);
			//clamp 0~1 
			{
				if(tvvvvv < 0)
					tvvvvv = 0;
				if(tvvvvv > 1)
					tvvvvv = 1;
			}
			Color cccc = m_TextMesh.color;
			cccc.a = tvvvvv;
			m_TextMesh.color = cccc;
			
			m_TextMesh.ForceBuild();
			
			
			
			return true;
		}
		
		
		return false;

	}
}

public class DamageDisplayManager : MonoBehaviour {

	public GameObject DamageTemplate;
	public GameObject td_DamageTemplate;


	/// <summary>
	/// Live texts in creation order; GetLatestBeforeHalf relies on this order to pick the newest
	/// one.
	/// </summary>
	List < DamageComponent > m_DamageList = new List <DamageComponent>();

	// Use this for initialization
	public void Start () 
	{
	
		// Registers the damage font template with the float resource manager, passing a count of
		// 10.
		bool bResult = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(td_DamageTemplate , 10);//데미지 표시 폰트
		

	}


	float m_Scale = 1.0f;
	public void SetScale(float s)
	{



	}
	public void Zoom(float scale)
	{
	}
	/// <summary>
	/// Scans the whole list and keeps the last match, so it returns the newest numeric text for
	/// that owner that is still in the first half of its life, or null.
	/// </summary>
	DamageComponent GetLatestBeforeHalf(UInt64 id)
	{
		float currenttime = Time.realtimeSinceStartup;
		DamageComponent last = null;

		foreach(DamageComponent ui in m_DamageList)
		{


			if(ui.m_owner_id == id)
			{
				if(ui.m_bPlus)
					if(!ui.IsAfterHalf(currenttime))
					{		
					   last = ui;
					}
			}
		}


		return last;



	}
	
	public void RegisterUniqueString(IsoObject unit , string str)
	{
		// String popups are refused once more than 6 texts are alive, so at most 7 exist; numeric
		// Register allows up to 13.
		if(m_DamageList.Count > 6)
			return ;

		Color c = new Color(1.0f, 0.2784314f, 0.3254902f);
		RegisterUniqueStringColor(unit,str,c);
	}
	public void RegisterHpAddBonus(IsoObject unit , int point)
	{
		if(m_DamageList.Count > 6)
			return ;
		
		Color c = new Color(0.039215688f, 1.0f, 0.039215688f);
		string s = "+";
		s += point.ToString();
		RegisterUniqueStringColor(unit,s,c);


	}
	public void RegisterHpMinus(IsoObject unit , int point)
	{
		if(m_DamageList.Count > 6)
			return ;
		
		Color c = new Color(1.0f, 0.039215688f, 0.039215688f);
		string s = "-";
		s += point.ToString();
		RegisterUniqueStringColor(unit,s,c);
		
		
	}

	public void RegisterUniqueStringColor(IsoObject unit , string str , Color c)
	{
		if(m_DamageList.Count > 6)
			return ;
		
		
		DamageComponent objnameplate = null;

		objnameplate = new DamageComponent();


		GameObject o = NewObject(td_DamageTemplate);
		o.SetActiveRecursively(true);
		objnameplate.m_TextMesh = o.GetComponent <tk2dTextMesh>();
		objnameplate.m_TextMesh.color = c;

		Vector3 tv = unit.m_CurrentMapLoc;

		// Buildings get their text raised by 20 on z; other groups keep the unit's height.
		if(unit.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
		{
			tv.z += 20.0f;
		}
		else if(unit.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
		{
			tv.z = tv.z;
		}
		else
		{
			tv.z = tv.z;
		}
		objnameplate.Set(NamePlateKind.HERO,unit.m_UniqueId,str,tv , 0.8f);//0.8초 지속 
		


		m_DamageList.Add(objnameplate);
	}


	public void Register(IsoObject unit , int damage , int damageplus)
	{
		if(m_DamageList.Count > 12)
			return ;


		DamageComponent objnameplate = null;

		objnameplate = GetLatestBeforeHalf(unit.m_UniqueId);

		// With m_total_hp 45, damage 30 and damageplus 10, the text becomes "75 +10" and
		// m_total_hp becomes 85. The start time is not reset, so the merged text keeps its
		// remaining lifetime.
		if(objnameplate != null)
		{

			objnameplate.m_total_hp += damage;

			string str = objnameplate.m_total_hp.ToString();
			if(damageplus > 0)
			{
				str += " +";
				str += damageplus.ToString();
			}
			else if(damageplus < 0)
			{
				str += " -";
				int minus = damageplus;
				minus = -minus;
				str += minus.ToString();
			}

			objnameplate.m_total_hp = objnameplate.m_total_hp + damageplus;



			objnameplate.m_TextMesh.text = str;

			return ;
		}

		objnameplate = new DamageComponent();


		GameObject o = NewObject(td_DamageTemplate);
		o.SetActiveRecursively(true);
		objnameplate.m_TextMesh = o.GetComponent <tk2dTextMesh>();
		
		// Friendly units get yellow numbers, all others red.
		if(unit.m_AIO.m_Relation == Relation.FRIEND)
		{
			objnameplate.m_TextMesh.color = new Color(1.0f, 0.8470588f, 0.2470588f); 
		} 
		else
		{
			objnameplate.m_TextMesh.color = new Color(1.0f, 0.2784314f, 0.3254902f);
		}


		Vector3 tv = unit.m_CurrentMapLoc;

		if(unit.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.BUILDING)
		{
			tv.z += 20.0f;
		}
		else if(unit.m_AIO.m_AIRecord.m_ObjectGroupEnum == ObjectGroupEnum.HERO)
		{
			// Heroes are raised by 10 here, unlike in RegisterUniqueStringColor.
			tv.z += 10.0f;
		}
		else
		{
			tv.z = tv.z;
		}
		objnameplate.Set(NamePlateKind.HERO,unit.m_UniqueId,damage,damageplus,tv , 0.8f);//0.8초 지속 



		m_DamageList.Add(objnameplate);
	}

	public void RegisterRscCollect(IsoObject unit ,  int rsc , int bonus)
	{
		if(m_DamageList.Count > 6)
			return ;
		
		
		DamageComponent objnameplate = null;
		
		
		
		objnameplate = new DamageComponent();



		GameObject o = NewObject(td_DamageTemplate);
		o.SetActiveRecursively(true);
		objnameplate.m_TextMesh = o.GetComponent <tk2dTextMesh>();

		if(unit.m_AIO.m_AIRecord.m_ObjectTypeEnum == ObjectTypeEnum.RSC_MINE_GOLD){
			   objnameplate.m_TextMesh.color = new Color(1.0f, 0.8470588f, 0.2470588f); 
		}
		else
		{
			objnameplate.m_TextMesh.color = new Color(1.0f, 0.8470588f, 0.2470588f); 
		}
		

		Vector3 tv = unit.m_CurrentMapLoc;
		
 
		 

		tv.z += 20.0f;



		// An rsc of 120 with a bonus of 30 reads "120 + 30"; a bonus of zero or less is not shown.
		string str = rsc.ToString();
		if(bonus > 0)
		{
			str += " + ";
			str += bonus.ToString();
		}

		objnameplate.Set(NamePlateKind.HERO,unit.m_UniqueId,str,tv , 0.8f);
		
		
		
		m_DamageList.Add(objnameplate);
	}


	public void RegisterSay(IsoObject unit , string str)
	{
	}


	public GameObject NewObject(GameObject prefab)
	{
		return IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Create(prefab);
	}
	public void DestroyMe(GameObject o)
	{
		// Objects go back under td_DamageTemplate, the template every register method creates
		// from; a failed release throws.
		bool bResult = IsoMapManager.m_ObjectLayer.m_FloatResourceManager.Destroy(td_DamageTemplate , o);
		if(bResult == false)
			throw new System.Exception();
	}
	// Update is called once per frame
	public void Update () 
	{

		///////////////////컨테이너 전체 체크 한다///////////////////////
		float currenttime = Time.realtimeSinceStartup;

		// Expired entries are gathered first because removing from m_DamageList inside its own
		// foreach would throw.
		List< DamageComponent > deletevec = new List<DamageComponent>();


		foreach(DamageComponent ui in m_DamageList)
		{

			if(ui.MyTestVal(currenttime))
			{


			}
			else
			{
				//지울것이 있으면 지운다 
				deletevec.Add(ui);
			}
		}


		foreach(DamageComponent ui in deletevec)
		{
			DestroyMe(ui.m_TextMesh.gameObject);
			bool result = m_DamageList.Remove(ui);
		}

		///////////////////컨테이너 전체 체크 한다///////////////////////

	}

	/// <summary>
	/// Releases every live text and empties the list without waiting for the lifetimes to end.
	/// </summary>
	public void Unregiser()
	{
		foreach(DamageComponent ui in m_DamageList)
		{
			DestroyMe(ui.m_TextMesh.gameObject);
		}
		
		m_DamageList.Clear();

	}

}
