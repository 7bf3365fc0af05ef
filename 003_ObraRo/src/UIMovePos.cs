/*
 * Moves a UI object along a Bezier curve from a start point to an end point over a set time, then
 * reports the end through a callback. Callers set the points with Init or InitPos, then call
 * Play(true) or StartMove. Update advances the elapsed time each frame, and UpdatePos places the
 * object at the fraction of time used. Init also swaps the icon on the attached sprite.
 */
using UnityEngine;


// あちらこちらを動き回るUI用
[AddComponentMenu("RelaxUI/UIMovePos")]
public class UIMovePos : MonoBehaviour
{
    // 動き終わり通知
    public delegate void OnEndMove(UIMovePos moveEffect);

    // state
    private bool m_bPlay = false;
    private bool m_bStart = false;
    private float m_fTime = 0.0f;

    public float m_fSpeed = 1.0f;
    public GameObject m_SpriteObj;

    // 横から見た時のベジエ曲線で動かす時の点
    private Vector3 m_vFrom = new Vector3(0.0f, 0.0f, 0.0f);
    private Vector3 m_vTo = new Vector3(0.0f, 0.0f, 0.0f);
    private Vector3 m_vCurve = new Vector3(0.0f, 0.0f, 0.0f);
    public float m_fMaxLife = 1.0f;

    public OnEndMove handler;


    void Start()
    {
    }

    void Update()
    {
        if (m_bPlay)
        {
            // Speed scales time: with m_fSpeed 2 and m_fMaxLife 1, the move ends after half a
            // second.
            m_fTime += Time.deltaTime * m_fSpeed;

            UpdatePos();

            if (m_fTime >= m_fMaxLife)
            {
                // 終わり
                handler(this);
                m_bPlay = false;

                if (m_SpriteObj != null)
                {
                    NGUITools.SetActive(m_SpriteObj, false);
                }
            }
        }
    }

    private void UpdatePos()
    {
        // At or past the end, the time is clamped and the object is placed exactly on m_vTo.
        float fRateTime = m_fTime / m_fMaxLife;
        
        if (fRateTime >= 1.0f)
        {
            m_fTime = m_fMaxLife;

            this.gameObject.transform.localPosition = m_vTo;
            return;
        }

        Vector3 vTerget = new Vector3();
        MyUtil.Bezier3D(out vTerget, m_vFrom, m_vTo, m_vCurve, fRateTime);

        this.gameObject.transform.localPosition = vTerget;
    }

    public void Init(ObjectTypeEnum objtype, int ilevel, Vector3 vFrom, Vector3 vTo, Vector3 vCurve)
    {
        this.InitPos(vFrom, vTo, vCurve);

        UISprite sprite = m_SpriteObj.GetComponent<UISprite>();
        if (sprite)
        {
            // アイコンを入れ替え
            sprite.spriteName = MyUIManager.GetObjectTypeIconName((int)objtype);
        }
    }

    public void InitPos(Vector3 vFrom, Vector3 vTo, Vector3 vCurve)
    {
        // m_bStart is cleared here and set again only by Play, so IsStarted tells whether Play was
        // called since the last setup.
        m_bStart = false;
        m_fTime = 0.0f;
        m_vFrom = vFrom;
        m_vTo = vTo;
        m_vCurve = vCurve;
    }

    public void Play(bool bplay)
    {
        if (m_SpriteObj != null)
        {
            NGUITools.SetActive(m_SpriteObj, bplay);
        }

        m_bPlay = bplay;
        m_bStart = true;
    }

    public void StartMove() { Play(true); }

    public bool IsPlaying()
    {
        return m_bPlay;
    }

    public bool IsStarted()
    {
        return m_bStart;
    }
}
