/// <summary>
/// Popup window with a send-button click handler whose body is empty.
/// </summary>
public class TestSendPacketWindow : BasePopupWindow
{
    public void OnClickSendBtn()
    {

    }
}
