/// <summary>
/// Holds one mail record: the accounts that sent and receive it, its title, the attached item, a
/// read flag and event reward fields.
/// </summary>
public class Mail
{
    public ulong m_StampID;
    public ulong m_CreatorAccountID;
    public ulong m_ReceiverAccountID;

    public MailTypeEnum m_TypeEnum;
    public string m_strTitle;
    public ObjectTypeEnum m_ObjectTypeEnum;
    public int m_Level;
    public int m_Stack;
    public int m_MailStem;

    public bool m_CheckRead;
    public int m_Date;

    public EventRewardTypeEnum m_EventRewardType;
    public EventTypeEnum m_EventType;

    /// <summary>
    /// 3 * 24 * 60 * 60 = 259200 seconds.
    /// </summary>
    public static int m_ExpirationPeriodPublicMail = 3 * 24 * 60 * 60; // 공지 메일 유효기간 3일
}
