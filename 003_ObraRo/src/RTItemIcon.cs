using UnityEngine;

// 아이콘
[System.Serializable]
public class IsoGameRTInfo {
	[System.NonSerialized]
	public int m_iUniqueObjID;
	[System.NonSerialized]
	public int usageCount;
	[System.NonSerialized]
	public GameObject gobj;
	[System.NonSerialized]
	public int m_iUniqueObjIDSecond;
	[System.NonSerialized]
	public GameObject profile;
	[System.NonSerialized]
	public ObjectTypeEnum m_objtype = ObjectTypeEnum.NONE;
	[System.NonSerialized]
	public int m_ilevel = 1;
}

[AddComponentMenu("RelaxUI/RTItemIcon")]
public class RTItemIcon : MonoBehaviour {

	public GameObject m_icon;

	// IsoGameTex
	public GameObject m_IsoGameObjUITex;

	// 다른 머트리얼을 사용하고 싶을 때 누르세요.
	public bool m_bUseSecondRT = false;

    // 스프라이트를 강제로 사용하고 싶으시면 눌러 주세요!
    public bool m_bForceUseSpriteIcon = false;

    // 싱글톤으로 구성된 스크립트이므로 비활성화는 있을 수 없음(그래서 이렇게 우회!!)
    [System.NonSerialized]
    public static bool m_bWillActiveSoon = false;

    //스케일 강제 조절(편법!!)
    public bool m_bUseForceScale = false;
    public float m_fForceScale = 0.015f;

	private UISprite m_spriteIcon;

    // self atlas를 사용해야하는 객체를 위한 옵션
    public bool m_bUseSelfAtlas = false;
    private CIsoRTForUI m_isoRT;
    private bool m_bInit = false;

	// MonoBehaviour ----------------
	void Awake() {
		Init();
	}

    void OnDisable() {
        // The static flag lets every icon skip releasing its render texture while it is disabled
        // for a moment.
        if (m_bWillActiveSoon) {
            return;
        }

        ReleaseIsoGameObj();
    }

    void Init()
    {
        if(m_bInit) {
            return;
        }
        if(null != m_icon) {
            m_spriteIcon = m_icon.GetComponent<UISprite>();
        } 
        m_bInit = true;
    }

	public void ReleaseRT() {
		ReleaseIsoGameObj();
	}
	// PUBLIC FUNCTIONS ------------

	public void SetIconImg(ObjectTypeEnum objtype, ObjectGroupEnum objgroup, int ilevel, int igrade, bool bForceUseSprite) {
        Init();

        //스프라이트를 강제로 사용하는 옵션일때!!
        if (m_bForceUseSpriteIcon) {
            bForceUseSprite = true;
        }

        //빌딩또는 데코 장식이고 스프라이트를 사용하는 옵션이 아닐때!
        if ((objgroup == ObjectGroupEnum.BUILDING || objgroup == ObjectGroupEnum.DECO) && bForceUseSprite == false) {
            if (m_icon != null) {
                NGUITools.msp(m_icon, false);
            }

            //기본 사이즈~!
            float fscale = 0.015f;
            ObjectLevelXml olxml = MyGameManager.instance.m_XmlDb.m_ObjectLevelXmlDb.GetLevelData(objtype, ilevel);
            if (olxml != null) {
                fscale = olxml.m_RTSpriteScale;
            }

            //강제 배율 셋팅!(예외상황을 위해 만들어둠)
            if (m_bUseForceScale) {
                fscale = m_fForceScale;
            }

            //RT처리...
            CreateIsoGameObj(objtype, ilevel, fscale);
        }
        else
        {
            //RT 버리고~!
            ReleaseIsoGameObj();

            //스프라이트가 있으면 바꿔주자!
            if (m_icon != null) {
                if (m_spriteIcon != null) {
                    NGUITools.msp(m_icon, true);

                    UIAtlas atlas;
                    string szSprName;

                    bool bExistRTAtlas = MyUIManager.instance.GetObjectTypeIconAndAtlas(objtype, ilevel, out atlas, out szSprName );

                    // Objects with their own atlas keep it and only change the sprite name.
                    if(m_bUseSelfAtlas == false) {		// 아틀라스가 self가 아닐 경우에만 수정
					    m_spriteIcon.atlas = atlas;
                    }

                    m_spriteIcon.spriteName = szSprName;
                }
            }
        }
    }

    public void SetIconImg(ObjectTypeEnum objtype, ObjectGroupEnum objgroup, int ilevel, int igrade) {
        SetIconImg(objtype, objgroup, ilevel, igrade, false);
    }

	private void ReleaseIsoGameObj()
	{
		if (m_IsoGameObjUITex != null) {
            NGUITools.msp(m_IsoGameObjUITex, false);
        }

        if (null != m_isoRT) {
            // The manager may already be gone during teardown; the reference is dropped either
            // way.
            if (null != MyUIManager.instance) {
                MyUIManager.instance.ReleaseIsoRT(m_isoRT);
            }

            // Nulling the field makes repeated release calls harmless.
            m_isoRT = null;
        }
    }

	private void CreateIsoGameObj(ObjectTypeEnum objtype, int ilevel, float fscale) {
		// arg check
		ReleaseIsoGameObj();

		// Without a texture target nothing is created, and the icon stays blank because the sprite
		// was hidden.
		if ( m_IsoGameObjUITex == null ) {
			return;
		}

		CIsoRTForUI rtinfo = MyUIManager.instance.CreateIsoRT(objtype, ilevel, fscale);

        // If creation fails the texture object stays hidden from the release above.
        if (null != rtinfo) {
            m_isoRT = rtinfo;
            NGUITools.msp(m_IsoGameObjUITex, true);

            // 메시 채움
            // 머트리얼에 적절한 렌더 텍스쳐를 지정.
            // 여기서 처리 하는 것이 아니고, 외부 캠에서 PathFinder쓰는 놈들에 대해서 Iso매니저만 처리 중
            UITexture meshRndr = m_IsoGameObjUITex.GetComponent<UITexture>();
            if (meshRndr) {
                meshRndr.mainTexture = rtinfo.m_RT; 
            }
        } 
		
	}
}
