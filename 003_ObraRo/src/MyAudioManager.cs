/*
 * Plays sound effects through a static pool of ten AudioSource children and background music
 * through one more source, all created in Awake. Init builds a manager object on demand, and every
 * static play method calls it first. Clips are loaded from the "sound" path by the lowercased enum
 * name and cached by type. Each effect play marks a slot busy and starts ClearAudioObject, which
 * frees the slot after the clip's length. m_PlayId stops an older coroutine from freeing a slot
 * that has been reused since.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MyAudioManager : MonoBehaviour
{
    /// <summary>
    /// Size of the effect pool. When every slot is busy, GetUnusedAudioObject falls back to index
    /// 0.
    /// </summary>
    const int SOUNDEFFECTMAX = 10;
    /// <summary>
    /// These are static, so every static method uses the sources of the manager whose Awake ran
    /// with bShared true.
    /// </summary>
    static MyAudioObject bgmaudioObject;
    static MyAudioObject[] audioObject;
    public static MyAudioManager audioManager;

    GameObject thisObj;

    /// <summary>
    /// Remembers the music now playing, so PlayBgm ignores a repeat request for the same track and
    /// StopBgm knows whether anything is playing.
    /// </summary>
    static ObjectTypeEnum m_CurrentBgmType = ObjectTypeEnum.NONE;

    /// <summary>
    /// Cleared by both StopAll methods, so clips are loaded again on their next play.
    /// </summary>
    public static Dictionary<ObjectTypeEnum, AudioClip> m_Cache = new Dictionary<ObjectTypeEnum, AudioClip>();

    void Awake()
    {
        thisObj = gameObject;
        DontDestroyOnLoad(transform.gameObject);
        // True for the first manager, or when this object is already the registered one. A later
        // instance still builds its own children but does not replace the shared sources.
        bool bShared = (audioManager == null || audioManager == this);

        GameObject tmp = new GameObject();
        tmp.name = "AudioSource";
        AudioSource tmpSource = tmp.AddComponent<AudioSource>();
        tmpSource.playOnAwake = false;
        tmpSource.loop = false;

        Transform tmpTransform = tmp.transform;
        // The sources are parented under the manager, so DontDestroyOnLoad also keeps them across
        // scene loads.
        tmpTransform.parent = transform;
        if (bShared)
        {
            bgmaudioObject = new MyAudioObject(tmpSource);
        }


        MyAudioObject[] pool = new MyAudioObject[SOUNDEFFECTMAX];


        for( int i = 0; i < pool.Length; ++i )
        {
            tmp = new GameObject();
            tmp.name = "AudioSource";
            tmpSource = tmp.AddComponent<AudioSource>();
            
            tmpSource.playOnAwake = false;
            tmpSource.loop = false;
            
            tmpTransform = tmp.transform;
            tmpTransform.parent = transform;            
            
            pool[i] = new MyAudioObject(tmpSource);            
        }
        
        if (bShared)
        {
            audioObject = pool;
        }

        if (audioManager == null)
        {
            audioManager = this;
        }
    }

    public static void Init()
    {
        // AddComponent runs Awake on the new component, which fills the static pool before any
        // play method uses it.
        if( audioManager == null )
        {
            GameObject go = new GameObject();
            go.name = "AudioManager";
            
            MyAudioManager soundManager = go.AddComponent<MyAudioManager>();
            audioManager = soundManager;
        }
    }


	// Use this for initialization
	void Start () 
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}

    /// <summary>
    /// The first pass prefers an idle slot that already holds the same clip. The second pass takes
    /// any idle slot. If all ten are busy it returns 0, so callers read "0 and busy" as a full
    /// pool.
    /// </summary>
    static int GetUnusedAudioObject(AudioClip found)
    {
        // 같은 소리가 난다면 같은 AudioSource를 가져와서 재생한다.
        for (int i = 0; i < audioObject.Length; i++)
        {
            if ( false == audioObject[i].m_bBusy )
            {                
                if (audioObject[i].m_AudioSource.clip == found)
                {
                    return i;
                }
            }
        }        

        for( int i = 0; i < audioObject.Length; i++ )
        {
            if( false == audioObject[i].m_bBusy )
            {               
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Counts only busy slots whose current clip is this one. PlaySoundType uses the count to cap
    /// how many copies play at once.
    /// </summary>
    public static int GetPlayingCount(AudioClip clip)
    {
        int iCount = 0;
        for (int i = 0; i < audioObject.Length; i++)
        {
            if (audioObject[i].m_bBusy)
            {                
                if (audioObject[i].m_AudioSource.clip == clip)
                {
                    iCount = iCount + 1;
                }
            }
        }

        return iCount;
    }

    /// <summary>
    /// Resets the music state and every effect slot. m_PlayId is left alone, so a pending
    /// ClearAudioObject can still set a slot idle, which changes nothing here.
    /// </summary>
    public static void StopAllSounds()
    {
        if( bgmaudioObject != null )
        {            
            bgmaudioObject.m_bBusy = false;
            bgmaudioObject.m_SoundType = ObjectTypeEnum.NONE;
            bgmaudioObject.m_AudioSource.Stop();
            bgmaudioObject.m_AudioSource.clip = null;
        }
        m_CurrentBgmType = ObjectTypeEnum.NONE;
        // audioObject stays null until the first manager's Awake has run.
        if( audioObject == null )
        {
            return;
        }

        for( int i = 0; i < audioObject.Length; ++i )
        {           
            audioObject[i].m_bBusy = false;
            audioObject[i].m_AudioSource.Stop();
            audioObject[i].m_AudioSource.clip = null;
        }

        m_Cache.Clear();

    }

    /// <summary>
    /// Same as StopAllSounds, except that the music source is left playing.
    /// </summary>
    public static void StopAllSoundsNoBgm()
    {
        if (audioObject == null)
        {
            return;
        }

        for (int i = 0; i < audioObject.Length; ++i)
        {
            audioObject[i].m_bBusy = false;

            // Unity's null check also catches an AudioSource that has been destroyed.
            if (audioObject[i].m_AudioSource != null)
            {
                audioObject[i].m_AudioSource.Stop();
                audioObject[i].m_AudioSource.clip = null;
            }
            
        }

        m_Cache.Clear();
    }
    
    // 캐쉬에서 사운드를 얻어옴
    static AudioClip GetCachingSound(ObjectTypeEnum soundtype)
    {
        if (m_Cache.ContainsKey(soundtype) == false)
        {
            return null;
        }

        return m_Cache[soundtype];
    }

    /// <summary>
    /// The first clip registered for a type is kept, and later calls are ignored.
    /// </summary>
    public static void TryRegisterCache(ObjectTypeEnum soundtype, AudioClip p)
    {
        if( m_Cache.ContainsKey(soundtype) )
        {
            return;
        }

        m_Cache.Add(soundtype, p);
    }

    // Cache 전용 시스템
    public static void CacheSoundType(ObjectTypeEnum soundtype)
    {        
        if (soundtype == ObjectTypeEnum.NONE)
        {
            return;
        }

        if (false == UIStaticData.m_bSoundOn)
        {
            return;
        }

        if (audioManager == null)
        {
            Init();
        }

        // 만약 캐쉬에 없다면 가져와서 넣고, 있다면 캐쉬된 소리를 캐싱해서 전달
        AudioClip clip = GetCachingSound(soundtype);
        if (clip != null)
        {
            // Cache된 사운드는 이미 로딩된 상태
            return;
        }

        string path = "sound";
        string filename = "";
        // For example, BGM_TOWN_SOUND is loaded as "bgm_town_sound" from the "sound" path.
        filename += soundtype.ToString().ToLower();
        clip = (AudioClip)ABundleLoader.Load(path, filename, typeof(AudioClip));
        if(clip == null)
        {
            throw new UnityException();
        }
        // 캐쉬에 집어넣음.
        TryRegisterCache(soundtype, clip);
    }

    // 사운드 플레이
    public static void PlaySoundType(ObjectTypeEnum soundtype, bool bForcedNew = false)
    {        
        if(soundtype == ObjectTypeEnum.NONE)
        {
            return;
        }

        if(false == UIStaticData.m_bSoundOn)
        {
            return;
        }

        if (audioManager == null)
        {
            Init();
        }

        // 만약 캐쉬에 없다면 가져와서 넣고, 있다면 캐쉬된 소리를 캐싱해서 전달
        AudioClip clip = GetCachingSound(soundtype);
        if(clip == null)
        {
            string path = "sound";
            string filename = "";
            filename += soundtype.ToString().ToLower();
            clip = (AudioClip)ABundleLoader.Load(path, filename, typeof(AudioClip)); 
            
            if (clip == null)
            {
                return;
            }
        }

        // 캐쉬에 집어넣음.
        TryRegisterCache(soundtype, clip);        
        // Blocks a fourth copy: with three copies busy, 2 < 3 is true. When bForcedNew is set, the
        // most recently started copy is stopped and its slot is reused instead.
        if( 2 < GetPlayingCount(clip) )
        {
            if( bForcedNew )
            {
                StopYoungSound(clip);
            }
            else
            {
                return;
            }
        }
        int id = GetUnusedAudioObject(clip);

        if( id < 0 || id >= audioObject.Length )
        {
            return;
        }
        // Slot 0 busy here means the pool was full, so the sound is dropped.
        if (id == 0 && audioObject[id].m_bBusy)
        {
            return;
        }

        audioObject[id].m_bBusy = true;
        audioObject[id].m_AudioSource.clip = clip;
        audioObject[id].m_AudioSource.Play();
        audioObject[id].m_SoundType = soundtype;
        float duration = audioObject[id].m_AudioSource.clip.length;
        // Effects follow AudioListener.volume, which SetSFXVolume sets. The music source sets
        // ignoreListenerVolume to true, so it ignores that volume.
        audioObject[id].m_AudioSource.ignoreListenerVolume = false;
        Coroutine co = audioManager.StartCoroutine(audioManager.ClearAudioObject(id, duration));
    }


    // 배경음악 플레이
    public static void PlayBgm(ObjectTypeEnum soundtype)
    {
        if (soundtype == ObjectTypeEnum.NONE)
        {
            return;
        }

        if (soundtype == m_CurrentBgmType)
        {
            return;
        }

        if (false == UIStaticData.m_bMusicOn)
        {
            return;
        }

        // Always true at this point, because equal types already returned above. Any track that is
        // playing is stopped before the new one starts.
        if( m_CurrentBgmType != soundtype )
        {
            if( m_CurrentBgmType != ObjectTypeEnum.NONE )
            {
                StopBgm();
            }
        }

        if (audioManager == null)
        {
            Init();
        }
        string path = "sound";
        string filename = "";
        filename += soundtype.ToString().ToLower();
        AudioClip clip = (AudioClip)ABundleLoader.Load(path, filename, typeof(AudioClip));
        if (clip == null)
        {
            throw new UnityException();
        }

        m_CurrentBgmType = soundtype;

        bgmaudioObject.m_bBusy = true;
        bgmaudioObject.m_AudioSource.clip = clip;
        // The music source loops and gets no clearing coroutine, so it stays busy until StopBgm or
        // StopAllSounds.
        bgmaudioObject.m_AudioSource.loop = true;
        bgmaudioObject.m_AudioSource.Play();
        bgmaudioObject.m_SoundType = soundtype;
        bgmaudioObject.m_AudioSource.ignoreListenerVolume = true;
    }


    // 배경음악 멈춤
    public static void StopBgm()
    {
        if (ObjectTypeEnum.NONE == m_CurrentBgmType)
        {
            return;
        }
        if (bgmaudioObject != null)
        {
            bgmaudioObject.m_bBusy = false;
            bgmaudioObject.m_SoundType = ObjectTypeEnum.NONE;
            bgmaudioObject.m_AudioSource.Stop();
            bgmaudioObject.m_AudioSource.clip = null;
        }

        m_CurrentBgmType = ObjectTypeEnum.NONE;        
    }

    // 배경음 On Off
    public static void OnChangeBGMOnOff(bool bOn)
    {
        // Turning music back on restarts the town track only when the game stage state is
        // NormalMyWorld. In other states nothing plays until PlayBgm is called again.
        if(bOn)
        {
            if (null != MyGameManager.instance)
            {
                if (null != MyGameManager.instance.GameStage)
                {                    
                    if (null != MyGameManager.instance.GameStage.currentState)
                    {
                        if (MyGameManager.instance.GameStage.currentState.Equals(GameStageFsm.GameStageState.NormalMyWorld))
                        {
                            // 타운재생 (현재 한가지만 존재)
                            PlayBgm(ObjectTypeEnum.BGM_TOWN_SOUND);
                        }
                    }                                    
                }                        
            }
        }
        else
        {
            // 배경음 끔
            StopBgm();
        }
    }

    // 사운드 플레이    
    public static void PlaySound(AudioClip clip)
    {
        if (audioManager == null)
        {
            Init();
        }

        int id = GetUnusedAudioObject(clip);
        if (id == 0 && audioObject[id].m_bBusy)
        {
            return;
        }

        audioObject[id].m_bBusy = true;
        audioObject[id].m_SoundType = ObjectTypeEnum.NONE;
        audioObject[id].m_AudioSource.clip = clip;
        audioObject[id].m_AudioSource.Play();
        float duration = audioObject[id].m_AudioSource.clip.length;
        Coroutine co = audioManager.StartCoroutine(audioManager.ClearAudioObject(id, duration));
    }

    /// <summary>
    /// StartCoroutine runs up to the first yield right away, so the id is bumped during the play
    /// call. Example: slot 3 plays with id 5, is stopped and replayed as id 6. The first coroutine
    /// wakes, sees 6 ≠ 5, and leaves the slot busy for the second coroutine to free.
    /// </summary>
    IEnumerator ClearAudioObject(int ID, float duration)
    {
        int playId = ++audioObject[ID].m_PlayId;
        yield return new WaitForSeconds(duration);
        if (audioObject[ID].m_PlayId == playId)
        {
            audioObject[ID].m_bBusy = false;
        }
    }

    public static void SetSFXVolume(float val)
    {
        // This sets the listener's global volume, which every effect source follows and the music
        // source ignores.
        AudioListener.volume = val;
    }

    /// <summary>
    /// Among busy slots playing this clip, stops the one with the smallest playback time, which is
    /// the most recently started. The &gt;= check makes a later index win a tie. The clip stays
    /// assigned, so GetUnusedAudioObject's first pass picks this slot next.
    /// </summary>
    public static void StopYoungSound(AudioClip clip)
    {
        if (audioObject == null)
        {
            return;
        }

        int ID = -1;
        float time = float.MaxValue;
        for (int i = 0, count = audioObject.Length; i < count; i++)
        {
            if (audioObject[i].m_bBusy && audioObject[i].m_AudioSource.clip == clip)
            {
                if (time >= audioObject[i].m_AudioSource.time)
                {
                    time = audioObject[i].m_AudioSource.time;
                    ID = i;
                }
            }
        }
        if (ID != -1)
        {
            audioObject[ID].m_bBusy = false;
            audioObject[ID].m_AudioSource.Stop();
        }
    }
}


/// <summary>
/// One pool slot: the source, a busy flag read by the selection methods, and the sound type it last
/// played.
/// </summary>
public class MyAudioObject
{
    public AudioSource m_AudioSource;
    public bool m_bBusy; // 사용중 여부.
    public ObjectTypeEnum m_SoundType = ObjectTypeEnum.NONE;
    /// <summary>
    /// A play counter bumped by each ClearAudioObject, so only the coroutine for the latest play on
    /// this slot can clear m_bBusy.
    /// </summary>
    public int m_PlayId;

    public MyAudioObject(AudioSource audiosource)
    {
        m_AudioSource = audiosource;
    }
}
