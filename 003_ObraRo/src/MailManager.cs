/*
 * Keeps received mails in a dictionary keyed by each mail's m_StampID. Adding and removing lock
 * that dictionary, while lookups read it without locking, and GetMail() hands out the live
 * dictionary itself, so callers see later changes.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class MailManager
{
    public const int          MAX_RECEIVE_MAIL_COUNT = 50;
    public static MailManager Instance = null;
    public GameClient m_kGameClient = null;
    public Dictionary<UInt64, Mail> m_kMails = new Dictionary<UInt64, Mail>();

    public MailManager(GameClient GameClient)
    {
        this.m_kGameClient = GameClient;
    }

    public bool AddMail(Mail Mailtem)
    {
        lock (this.m_kMails)
        {
            // Dictionary.Add throws on a duplicate stamp ID, so a true result only ever follows a
            // new key.
            this.m_kMails.Add(Mailtem.m_StampID, Mailtem);
        }

        return true;
    }

    public Mail GetMail(UInt64 Guid)
    {
        if (!this.m_kMails.ContainsKey(Guid))
        {
            return null;
        }

        Mail kResult = this.m_kMails[Guid];
        return kResult;
    }

    public Dictionary<UInt64, Mail> GetMail()
    {
        return this.m_kMails;
    }

    public bool RemMail(UInt64 Guid)
    {
        if (!this.m_kMails.ContainsKey(Guid))
        {
            return false;
        }

        lock (this.m_kMails)
        {
            bool bResult = this.m_kMails.Remove(Guid);
        }

        return true;
    }
}
