/*
 * Shows one grade badge. SetGrade first hides every mark, then enables only the matching one: 0
 * for the optional no-grade mark, 1 for normal, 2 for rare and anything above 2 for unique. A
 * negative grade leaves all of them hidden.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("RelaxUI/UIGradeDraw")]
public class UIGradeDraw : MonoBehaviour 
{
    public bool bUseStartNumber;
	public GameObject m_NormalGradeMark;
	public GameObject m_RareGradeMark;
	public GameObject m_UniqueGradeMark;
    public GameObject m_NoGradeMark;
    public List<GameObject> m_GradeStars = new List<GameObject>();
	
	public void SetGrade(int igrade)
    {
        // Only the no-grade mark is null-checked before it is toggled.
        if (m_NoGradeMark != null)
        {
            NGUITools.SetActive(m_NoGradeMark, false);
        }
		NGUITools.SetActive(m_NormalGradeMark, false);
		NGUITools.SetActive(m_RareGradeMark, false);
		NGUITools.SetActive(m_UniqueGradeMark, false);
		
        if (igrade == 0)
        {
            //UnKnown
            if (m_NoGradeMark != null)
            {
                NGUITools.SetActive(m_NoGradeMark, true);
            }
        }
		else if(igrade == 1)
		{
			//normal
			NGUITools.SetActive(m_NormalGradeMark, true);
		}
		else if(igrade == 2)
		{
			//rare
			NGUITools.SetActive(m_RareGradeMark, true);
		}
        else if (igrade > 2)
		{
			//unique
			NGUITools.SetActive(m_UniqueGradeMark, true);
		}
	}
}
