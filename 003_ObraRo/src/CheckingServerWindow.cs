/*
 * Message box whose title label text can be replaced; a null or empty title, or a missing label,
 * leaves it unchanged.
 */
using GameProtocol;
using UnityEngine;


public class CheckingServerWindow : RMsgBox
{	
	public GameObject m_TitleLabel;
    
    public void SetTitle(string strTitle)
    {
    	if (string.IsNullOrEmpty(strTitle))
			return;

        if (m_TitleLabel)
        {
			UILabel label = m_TitleLabel.GetComponent<UILabel>();
			if (null != label)
			{
				label.text = strTitle;
			}
        }
    } 
}
