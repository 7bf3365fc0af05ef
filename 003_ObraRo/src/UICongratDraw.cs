/*
 * Shows a congratulation object by grade: 4 or more shows m_Congrat4_5, 2 or 3 shows m_Congrat2_3,
 * and 1 or less shows neither.
 */
using UnityEngine;

public class UICongratDraw : MonoBehaviour
{
    public GameObject m_Congrat2_3;
    public GameObject m_Congrat4_5;
   
    public void SetGrade(int igrade)
    {
        NGUITools.SetActive(m_Congrat2_3, false);
        NGUITools.SetActive(m_Congrat4_5, false);


        if (3 < igrade)
            NGUITools.SetActive(m_Congrat4_5, true);
        else if (1 < igrade)
            NGUITools.SetActive(m_Congrat2_3, true);


    }

}
