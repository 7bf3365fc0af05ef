/*
 * Keeps the game's option and language settings in static fields, loads them from PlayerPrefs when
 * this component starts, and writes them back as they change. Start reads the stored flags and
 * volumes and pushes them out through ApplyOptionState. It then picks a language, either the
 * stored one or one derived from the system language, and applies it between
 * UIFontManager.BeforeChangeLang and EndChangeLang. ChangeLang repeats that language sequence
 * later and fires m_callbackOnChangeLang. Methods that check mInstance return early or give a
 * default until a UIStaticData component is found.
 */
using UnityEngine;

public class UIStaticData : MonoBehaviour {
    static UIStaticData _instance = null;
    /// <summary>
    /// Resolved lazily from a GameObject named UIUtility; it stays null when that object or
    /// component is absent, and the lookup is then retried on the next access.
    /// </summary>
    public static UIStaticData mInstance{
        get{
            if(_instance==null){
                GameObject Obj = GameObject.Find("UIUtility");
                if(Obj!=null) _instance=Obj.GetComponent<UIStaticData>();
            }
            return _instance;
        }
    }
    
    public static bool m_bInReloading = false;
    public delegate void OnChangeLang();
    
    // -----------------------------------------------------------------
    public static float m_fSoundVolume = 0.2F;          // base volume
    public static float m_fMusicVolume = 1.0F;
    
    public static string m_DefLang = "English";
    public static string m_CurLang = "English";
    
    public static bool m_bDoneInitLang = false;
    [System.NonSerialized]
    public static OnChangeLang m_callbackOnChangeLang;
    
    public static bool m_bSoundOn = true;
    public static bool m_bMusicOn = true;
    public static bool m_bHelperOn = true;
    public static bool m_bHelpDoc = true;
    public static string m_CurCustomService = string.Empty;
    public static bool m_bPushOn = true;
    
    void Awake(){
        _instance=this;
    }
    /// <summary>
    /// Clears the cache so the next mInstance access searches the scene again.
    /// </summary>
    void OnDestroy(){
        _instance=null;
    }
	// Use this for initialization
	void Start () {
        DontDestroyOnLoad(this.gameObject);
        
        // The stored sound volume is read; 0.2 only when none was stored.
        m_fSoundVolume = PlayerPrefs.GetFloat("SoundVolume", 0.2F);
        m_fMusicVolume = PlayerPrefs.GetFloat("MusicVolume", 1.0F);
        
        m_bSoundOn = PlayerPrefs.GetInt("SoundOn",1)==1 ? true:false;
        m_bMusicOn = PlayerPrefs.GetInt("MusicOn",1)==1 ? true:false;
        m_bHelperOn = PlayerPrefs.GetInt("HelperOn",1)==1 ? true:false;
        m_bHelpDoc = PlayerPrefs.GetInt("HelpDoc",1)==1 ? true:false;
        m_bPushOn = PlayerPrefs.GetInt("PushOn",1)==1 ? true:false;
        
        // Each On* call writes its flag back to PlayerPrefs and applies it; OnMusicVolume also
        // resets m_fMusicVolume to 1 or 0, replacing the value read above.
        ApplyOptionState();

        // first lang setting
        string szLang = PlayerPrefs.GetString("CurLang","no");
        Debug.Log("-- lang -- "+szLang);
        if(szLang=="no"){
            szLang = GetDefaultLang();
            PlayerPrefs.SetString("CurLang",szLang);
            PlayerPrefs.Save();
        }
        
        UIFontManager.BeforeChangeLang();
        CheckDoWrapText(szLang);
        Localization.language = szLang;
        m_CurLang = szLang;
        
        Debug.Log(" patch label : call changelang : start ");
        UIFontManager.OnChangeLang();
        UIFontManager.EndChangeLang();

        m_bDoneInitLang = true;
	}
    
    // 어떤 경우는 자동 줄바꿈을 하거나 안한다.
    public static void CheckDoWrapText(string szLang)
    {
        if (szLang == "Japanese")
        {
            NGUIText.doWrapText = false;
        }
        else
        {
            NGUIText.doWrapText = true;                
        }
    }
    
    /// <summary>
    /// Maps Application.systemLanguage to a Localization name and keeps it only if
    /// Localization.knownLanguages lists it, else "English". Chinese is split by PlatformManager,
    /// so a simplified-Chinese device yields Chinese_S when that name is known. Without an instance
    /// m_DefLang is returned.
    /// </summary>
    string GetDefaultLang(){
        if(mInstance==null) return m_DefLang;
        string szLang = Application.systemLanguage.ToString();
        if(szLang == SystemLanguage.Chinese.ToString()){
            if(PlatformManager.IsCurSimplifiedChinese() == true){
                szLang = "Chinese_S";
            }else{
                szLang = "Chinese_T";
            }
        }
        
        for(int i=0;i<Localization.knownLanguages.Length;++i){
            string szLangTmp = Localization.knownLanguages[i];
            if(szLang==szLangTmp){
                return szLang;
            }
        }
        
        return "English";
    }
    
    // Update is called once per frame
    void Update () {
	}
    
    public static void ApplyOptionState(){
        OnSoundVolume(m_bSoundOn);
        OnMusicVolume(m_bMusicOn);
        OnHelperOn(m_bHelperOn);
        OnHelpDoc(m_bHelpDoc);
        OnPushOn(m_bPushOn);
    }
    
    public static void ChangeSoundVolume(float fvolume){
        m_fSoundVolume = fvolume;
        PlayerPrefs.SetFloat("SoundVolume",fvolume);
        AudioListener.volume = fvolume;
    }
    
    public static void ChangeMusicVolume(float fvolume){
    }
    
    public static void OnSoundVolume(bool bOn){
        PlayerPrefs.SetInt("SoundOn",bOn==true?1:0);
        m_bSoundOn = bOn;
        // Turning sound off mutes the whole AudioListener, while m_fSoundVolume keeps the level,
        // so 0.2 returns when bOn is true again.
        AudioListener.volume = bOn==true?m_fSoundVolume:0.0F;
    }
    public static void OnMusicVolume(bool bOn){
        PlayerPrefs.SetInt("MusicOn",bOn==true?1:0);
        m_bMusicOn = bOn;
        // Music keeps no level of its own here: on means 1, off means 0.
        m_fMusicVolume = bOn==true?1.0F:0.0F;
        MyAudioManager.OnChangeBGMOnOff(bOn);
    }
    
    public static void OnHelperOn(bool bOn){
        PlayerPrefs.SetInt("HelperOn",bOn==true?1:0);
        m_bHelperOn = bOn;
    }
    
    public static void OnHelpDoc(bool bOn){
        PlayerPrefs.SetInt("HelpDoc",bOn==true?1:0);
        m_bHelpDoc = bOn;
    }
    
    public static void OnPushOn(bool bOn){
        PlayerPrefs.SetInt("PushOn",bOn==true?1:0);
        m_bPushOn = bOn;
        PlatformManager.SetPushOn(bOn);
    }
    
    /// <summary>
    /// Returns false with no change when no instance exists, when szLang is already current, or
    /// when it is not among Localization.knownLanguages (null entries skipped). On a match it
    /// applies and saves the language at once, notifies fonts and the callback, and returns true.
    /// </summary>
    public static bool ChangeLang(string szLang){
        if(mInstance==null) return false;
        if(m_CurLang == szLang) return false;
        
        for(int i=0;i<Localization.knownLanguages.Length;++i){
            string szLangTmp = Localization.knownLanguages[i];
            if(szLangTmp == null){
                continue;
            }
            if(szLangTmp == szLang){
                UIFontManager.BeforeChangeLang();
                CheckDoWrapText(szLang);
                Localization.language = szLang;
                
                string oldLang = m_CurLang;
                PlayerPrefs.SetString("CurLang",szLang);
                PlayerPrefs.Save();
                
                Debug.Log("-- patch label static change lang -- "+szLang);
                if(szLang != m_CurLang){
                    m_CurLang = szLang;

                    Debug.Log(" patch label : call changelang : changelang ");
                    UIFontManager.OnChangeLang();
                    if(m_callbackOnChangeLang != null){
                        if(MyUIManager.instance != null){
                            m_callbackOnChangeLang();
                        }
                    }
                }
                UIFontManager.EndChangeLang();
                return true;
            }
        }
        return false;
    }
    
    /// <summary>
    /// Case-insensitive substring test, so any name containing "english" counts; true when no
    /// instance exists.
    /// </summary>
    public static bool IsGameLangEnglish()
    {
        if(mInstance==null) return true;
        
        string strTemp = m_CurLang.ToLower();
        if (strTemp.Contains("english"))
        {
            return true;
        }
        
        return false;
    }
    
    /// <summary>
    /// Also true when the device language is English, e.g. m_CurLang "Korean" on an English system
    /// returns true.
    /// </summary>
    public static bool IsEnglish(){
        if(mInstance==null) return true;
        
        string strTemp = m_CurLang.ToLower();
        if(strTemp.Contains("english")){
            return true;
        }

        strTemp = Application.systemLanguage.ToString ().ToLower ();
        if(strTemp.Contains("english")){
            return true;        
        }
        return false;
    }
}
