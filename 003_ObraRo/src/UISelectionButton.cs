/*
 * Switches a button between a selected and an unselected look by showing one of two objects and
 * hiding the other. It also passes a new-item count to the number marks on both looks. Init
 * activates both looks once, from Awake or the first Selected set, before the setter hides the one
 * not needed.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("RelaxUI/UISelectionButton")]
public class UISelectionButton : MonoBehaviour {

    public GameObject m_selGO;
    public GameObject m_unselGO;

    public GameObject m_selNewMark;
    public GameObject m_unselNewMark;

    private bool m_bInit = false;
    private bool m_bSelected;
    public bool Selected
    {
        get { return m_bSelected; }
        set
        {
            Init();

            m_bSelected = value;
            if (m_bSelected)
            {
                if (m_unselGO)
                {
                    NGUITools.SetActive(m_unselGO, false);
                }
                if (m_selGO)
                {
                    NGUITools.SetActive(m_selGO, true);
                }
             }
            else
            {
                if (m_selGO)
                {
                    NGUITools.SetActive(m_selGO, false);
                }
                if (m_unselGO)
                {
                    NGUITools.SetActive(m_unselGO, true);
                }
            }
        }
    }

    void Awake()
    {
        Init();
    }

    private void Init()
    {
        if (m_bInit)
        {
            return;
        }

        NGUITools.SetActive(m_selGO, true);
        NGUITools.SetActive(m_unselGO, true);

        m_bInit = true;
    }

	void OnDisable()
	{
	}

    /// <summary>
    /// Coroutine that waits one frame before setting the object's active state; a null object is
    /// skipped.
    /// </summary>
    public IEnumerator DefferedAcivSelGO(GameObject go,bool bSel)
    {
        yield return null;

        if (null != go)
        {
            NGUITools.SetActive(go, bSel);
        }
    }

	/// <summary>
	/// Both marks get the same count, so it is right whichever look is shown.
	/// </summary>
	public void UpdateNewMrk( int inumNew )
	{
		if( m_selNewMark != null )
		{
			NewNumberMark number = m_selNewMark.GetComponent<NewNumberMark>();
			if( number )
			{
				number.SetNumNew(inumNew);
			}
		}

		if( m_unselNewMark != null )
		{
			NewNumberMark number = m_unselNewMark.GetComponent<NewNumberMark>();
			if( number )
			{
				number.SetNumNew(inumNew);
			}
		}
	}
}
