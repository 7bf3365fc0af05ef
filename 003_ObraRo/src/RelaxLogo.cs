/*
 * Plays a startup logo sequence, then starts loading the login scene. Awake stores the component
 * in the static instance, hides all three logo objects and initializes FaceBookAdsManager. Start
 * picks a coroutine chain by platform: Android shows the Google Plus logo first, iPhone runs
 * ShowIOSLogo, which ends at once, and other platforms go straight to ShowLogos. ShowLogos fades
 * the developer logo in and out with its TweenAlpha, then runs ShowRelexLogo and LoadLoginScene in
 * order, waiting on each. All timing fields are in seconds.
 */
using UnityEngine;
using System.Collections;

public class RelaxLogo : MonoBehaviour
{
    public GameObject m_RelaxLogoGO;
    public GameObject m_RalratiaLogoGO;
    public GameObject m_GooglePlusLogoGO;

    public float m_fRalratiaFadeInDelay;
    public float m_fRalratiaFadeIn = 1.0f;
    public float m_fRalratiaDuration = 2.0f;
    public float m_fRalratiaFadeOut = 1.0f;

    public float m_fRelaxLogoDelay = 0.0f;
    public float m_fRelaxFadeIn = 1.0f;
    public float m_fRelaxDuration = 2.0f;

    public float m_fGooglePlusFadeIn;
    public float m_fGooglePlusDelay;
    public float m_fGooglePlusFadeOut;

    /// <summary>
    /// Set in Awake and cleared only by Destroy; if several of these components exist, the last one
    /// whose Awake ran is kept.
    /// </summary>
    public static RelaxLogo instance = null;

    void Awake()
    {
        instance = this;

        // Logos start hidden so that each appears only when its step in the sequence activates it.
        if (m_RelaxLogoGO != null)
        {
            m_RelaxLogoGO.SetActive(false);
        }

        if (m_RalratiaLogoGO != null)
        {
            m_RalratiaLogoGO.SetActive(false);
        }

        if (m_GooglePlusLogoGO != null)
        {
            m_GooglePlusLogoGO.SetActive(false);
        }

        FaceBookAdsManager.instance.Initialize();
    }

    void Start()
    {
        switch (Application.platform)
        {
            case RuntimePlatform.Android:
                StartCoroutine(ShowAndroidLogos());
                break;
            case RuntimePlatform.IPhonePlayer:
                StartCoroutine(ShowIOSLogos());
                break;
            default:
                StartCoroutine(ShowLogos());
                break;
        }
    }

    IEnumerator ShowAndroidLogos()
    {
        yield return StartCoroutine(ShowGooglePlusLogo());
        // ShowLogos is started but not waited on, so this coroutine finishes as soon as ShowLogos
        // reaches its first yield.
        StartCoroutine(ShowLogos());
    }

    IEnumerator ShowIOSLogos()
    {
        yield return StartCoroutine(ShowIOSLogo());
        StartCoroutine(ShowLogos());
    }

    /// <summary>
    /// 로고들 다 보여주고
    /// 로그인 씬으로 넘어간다.
    /// </summary>
    /// <returns></returns>
    IEnumerator ShowLogos()
    {
        // 개발사 로고 보여준다.
        if (m_fRalratiaFadeIn > 0.0f)
        {
            // The start delay is waited only when m_fRalratiaFadeIn is positive, so a zero fade-in
            // also skips the delay.
            yield return new WaitForSeconds(m_fRalratiaFadeInDelay);
        }

        // With no developer logo object, its fade and hold are skipped, but the start delay above
        // still applies when the fade-in is positive.
        if (m_RalratiaLogoGO != null)
        {
            NGUITools.SetActive(m_RalratiaLogoGO, true);

            // One TweenAlpha drives both fades: its duration is set to the fade-in time for
            // PlayForward and later to the fade-out time for PlayReverse. Without a tween the logo
            // simply appears, and the waits still run.
            TweenAlpha tween = m_RalratiaLogoGO.GetComponent<TweenAlpha>();
            if (tween)
            {
                tween.duration = m_fRalratiaFadeIn;
                tween.PlayForward();
            }

            // With the defaults 1.0 and 2.0, the fade-out starts 3 seconds after activation, and
            // the logo is hidden after 4 seconds counting the 1-second fade-out.
            yield return new WaitForSeconds(m_fRalratiaFadeIn + m_fRalratiaDuration);

            if (tween)
            {
                tween.duration = m_fRalratiaFadeOut;
                tween.PlayReverse();
            }

            yield return new WaitForSeconds(m_fRalratiaFadeOut);

            m_RalratiaLogoGO.SetActive(false);
        } // end if

        // 두 번째 로고 보여준다.
        yield return StartCoroutine(ShowRelexLogo());

        // 로그인씬 로딩한다.
        yield return StartCoroutine(LoadLoginScene());
    }

    IEnumerator ShowGooglePlusLogo()
    {
        // With no Google Plus logo object set, this step finishes immediately.
        if (m_GooglePlusLogoGO)
        {
            TweenAlpha tween = m_GooglePlusLogoGO.GetComponent<TweenAlpha>();
            m_GooglePlusLogoGO.SetActive(true);
            // The fade-in and fade-out waits happen only when a tween exists, while
            // m_fGooglePlusDelay is always waited.
            if (tween)
            {
                tween.duration = m_fGooglePlusFadeIn;
                tween.PlayForward();

                yield return new WaitForSeconds(m_fGooglePlusFadeIn);
            }

            yield return new WaitForSeconds(m_fGooglePlusDelay);

            if (tween)
            {
                tween.duration = m_fGooglePlusFadeOut;
                tween.PlayReverse();

                yield return new WaitForSeconds(m_fGooglePlusFadeOut);
            }

            m_GooglePlusLogoGO.SetActive(false);
        }
    }

    IEnumerator ShowIOSLogo()
    {
        yield break;
    }

    /// <summary>
    /// 두 번째 로고
    /// </summary>
    /// <returns></returns>
    public IEnumerator ShowRelexLogo()
    {
        // Ends at once when no logo object is set, so ShowLogos moves straight on to loading.
        if (m_RelaxLogoGO == null)
            yield break;

        NGUITools.SetActive(m_RelaxLogoGO, true);

        TweenAlpha tween = m_RelaxLogoGO.GetComponent<TweenAlpha>();
        if (tween)
        {
            tween.duration = m_fRelaxFadeIn;
            tween.PlayForward();

            yield return new WaitForSeconds(m_fRelaxFadeIn);
        }

        // The hold is waited even without a tween, and the logo is left active afterwards because
        // nothing here hides it.
        yield return new WaitForSeconds(m_fRelaxDuration);
    }

    /// <summary>
    /// 로그인씬 로딩
    /// </summary>
    /// <returns></returns>
    public IEnumerator LoadLoginScene()
    {
        PlatformManager.InitQUATALIA();

        // The load is started but not waited on: ShowProfile and SetAutoRotation run right after
        // it begins, and the scene switches whenever Unity finishes loading.
        AsyncOperation aop = Application.LoadLevelAsync("login");

        PlatformManager.ShowProfile();

        SetAutoRotation();

        yield break;
    }

    public void Destroy()
    {
        // Clears only the static reference; the component and any running coroutines are left as
        // they are.
        instance = null;
    }

    private void SetAutoRotation()
    {
    }
}
