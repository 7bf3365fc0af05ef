/*
 * Base for a client-side player that owns a network session and a session proxy. Start requires
 * m_Session to be set. It wraps the player in a new PlayerSessionProxy, binds the session to it
 * and only then connects. Close shuts the proxy down if Start has created one. Subclasses supply
 * OnClosedNet, and the three ulong properties hold the player's keys as plain values.
 */
using System;

namespace ObraRo
{
    /// <summary>
    /// 每个客户端的玩家都必须继承并实现 ClientPlayer
    /// </summary>
    public abstract class ClientPlayer : IEntity, IPlayer
    {
        #region public variable
        public UnityTcpSession m_Session = null;
        #endregion // public variable

        #region protected variable
        private PlayerSessionProxy m_xxSessionProxy;

        public PlayerSessionProxy m_SessionProxy
        {
            get { return m_xxSessionProxy; }
            set { m_xxSessionProxy = value; }
        }

        private ulong m_xxKey;
        public ulong Key
        {
            get
            {
                return m_xxKey;
            }
            set
            {
                m_xxKey = value;
            }
        }

        private ulong m_xxPlayerSessionKey;
        public ulong m_PlayerSessionKey
        {
            get
            {
                return m_xxPlayerSessionKey;
            }
            set
            {
                m_xxPlayerSessionKey = value;
            }
        }

        private ulong m_xxPlayerDbKey;
        public ulong m_PlayerDbKey
        {
            get
            {
                return m_xxPlayerDbKey;
            }
            set
            {
                m_xxPlayerDbKey = value;
            }
        }
        #endregion // protected variable

        #region protected virtual method
        /// <summary>
        /// 网络连接断开时
        /// </summary>
        public abstract void OnClosedNet();

        #endregion // protected virtual method

        #region public method
        /// <summary>
        /// 清理
        /// </summary>
        public void Close()
        {
            // Before Start the proxy is null, so Close does nothing; it never clears the proxy or
            // the session.
            if (m_SessionProxy != null)
            {
                m_SessionProxy.Shutdown();
            }
        }

        /// <summary>
        /// 初始化流程中调用
        /// </summary>
        public void Start()
        {
            if (m_Session == null)
                throw new Exception();

            // 处理实际这个对象所对应的会话类
            this.m_SessionProxy = new PlayerSessionProxy(this);
            // The session must also implement IPacketInterface, or the cast throws
            // InvalidCastException. Binding before Connect puts the proxy in place before
            // communication starts.
            m_SessionProxy._bind_((IPacketInterface)m_Session);

            // 开始通讯
            m_Session.Connect();
        }
        #endregion // public method
    }
}
