/*
 * Represents a logged-in player: its key in ect, exposed through Key, and the PlayerSessionProxy
 * that __n4bf5122f344554c53bde2ebb shuts down when one is set. OnClosedNet, which the proxy calls
 * when its connection drops, does nothing here.
 */
namespace ObraRo
{
    public class Player : IEntity, IPlayer
    {
        public string ecs;
        public ulong ect; // Player的Key
        
        public ulong Key
        {
            get
            {
                return ect;
            }
        }

        public void __n4bf5122f344554c53bde2ebb()
        {
            if (m_SessionProxy != null)
            {
                FPacket.eav.Info("player shutdown");
                m_SessionProxy.Shutdown();
            }
        }

        public void OnClosedNet()
        {
        }

        // 下面两个值决定了发往客户端的包对应的SessionID,这样处理是为了应对重连
        // player和session时多对一的关系，当重连完成之后会自动刷新     
        public PlayerSessionProxy m_SessionProxy { get; set; }

        public ulong m_PlayerSessionKey { get; set; }
        public ulong m_PlayerDbKey { get; set; }    // Entity的表现层为 玩家 对象时的一个专用成员
    }
}
