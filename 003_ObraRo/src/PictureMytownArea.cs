/*
 * Popup that previews the screenshot held by the screenshot HUD and posts it with the player's
 * typed message. OpenUploadImgWindow activates the window, sets the buttons, then starts opening
 * the body. UpdateBtnState shows the picture button when no screenshot texture exists, and the
 * send button and preview when one does. OnSendBtnClick posts the text and texture, clears the
 * input and returns to the previous window.
 */
using UnityEngine;

public class PictureMytownArea : BasePopupWindow
{
    public GameObject m_ButtonPicture;
    public GameObject m_ButtonSend;
    public GameObject m_InputPostGO;
    public GameObject m_ScreeenUITex;

    void Start()
    {

    }

    public void OpenUploadImgWindow(BasePopupWindow prev)
    {
        ActivateAndWaitInit(prev);
		UpdateBtnState();
		StartBodyOpen();
    }

    bool IsCanSendPicture()
    {
        // A non-null screenshot texture is the only condition for sending.
        if(MyUIManager.instance.m_CScreenshotHud.m_ScreenShotTex == null)
            return false;

        return true;
    }

    void UpdateBtnState()
    {
        bool bCan = IsCanSendPicture();

        if(m_ButtonPicture != null)
            NGUITools.SetActive(m_ButtonPicture, !bCan);

        if(m_ButtonSend != null)
            NGUITools.SetActive(m_ButtonSend, bCan);

        if(m_ScreeenUITex != null)
        {
            NGUITools.SetActive(m_ScreeenUITex, bCan);

            // The preview texture is assigned only when a screenshot exists; otherwise the preview
            // object stays hidden.
            if(bCan)
            {
                UITexture uiTex = m_ScreeenUITex.GetComponent<UITexture>();
                if(uiTex)
                {
                    uiTex.mainTexture = MyUIManager.instance.m_CScreenshotHud.m_ScreenShotTex;
                }
            }
        }
    }

    public void OnPictureBtnClick()
    {
    }

    public void OnSendBtnClick()
    {
        if(m_InputPostGO != null)
        {
            UIInput inputPost = m_InputPostGO.GetComponent<UIInput>();
            if(inputPost)
            {
                string strMsg = NGUITools.StripSymboString(inputPost.value);
                // The caption is the literal prefix plus DateTime.Now in the current culture's
                // default format, and the folder name puts the active player's db key in front of
                // it.
                string strCaption = "_rImage_" + System.DateTime.Now.ToString();

                string strFolderName = MyGameManager.instance.m_ActivePlayer.m_PlayerDbKey.ToString() + strCaption;
                bool bRet = PlatformManager.TryGooglePlusPost(strMsg, strFolderName, MyUIManager.instance.m_CScreenshotHud.m_ScreenShotTex, gameObject);

                inputPost.value = string.Empty;
            }
        }

        // Returns to the previous window whether or not the input object or its component was
        // found.
        MoveToPrevWindow(null);
    }

    void OnRetGPpostFail()
    {

    }

    void OnRetGPpost()
    {
 
    }

    void Update()
    {

    }
}
