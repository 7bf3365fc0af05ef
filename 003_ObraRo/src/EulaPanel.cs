/*
 * Keeps the agree button hidden until both EULA checkboxes are ticked. When the panel is disabled,
 * it turns off and hides both web views. The start, activate and update hooks are empty.
 */
using UnityEngine;

public class EulaPanel : MonoBehaviour
{
    public UIButton agreeButton;
    public UIToggle eulaCheckbox1;
    public UIToggle eulaCheckbox2;

    public BaseWebView eulaWebView1;
    public BaseWebView eulaWebView2;

    public UISprite websprite1;
    public UISprite websprite2;

    [System.NonSerialized]
    public UICamera m_Cam;

    void OnActivate(bool activate)
    {

    }

    void OnDisable()
    {
        eulaWebView1.gameObject.SetActive(false);
        eulaWebView1.Hide();
        eulaWebView2.gameObject.SetActive(false);
        eulaWebView2.Hide();
    }

    public void OnToggleEula1()
    {
        // The button is hidden first and shown again only if both toggles are on, so unticking
        // either box hides it.
        NGUITools.SetActive(agreeButton.gameObject, false);
        if (eulaCheckbox1.value)
        {
            if (eulaCheckbox2.value)
            {
                NGUITools.SetActive(agreeButton.gameObject, true);
            }
        }
    }

    /// <summary>
    /// Same rule as OnToggleEula1, so the order in which the two boxes are ticked makes no
    /// difference.
    /// </summary>
    public void OnToggleEula2()
    {
        NGUITools.SetActive(agreeButton.gameObject, false);
        if (eulaCheckbox1.value)
        {
            if (eulaCheckbox2.value)
            {
                NGUITools.SetActive(agreeButton.gameObject, true);
            }
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    void UpdateButtonState()
    {

    }

}
