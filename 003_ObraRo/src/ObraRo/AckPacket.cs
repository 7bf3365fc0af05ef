/*
 * Holds a pooled FPacket next to an isXor flag and has no behaviour.
 */
namespace ObraRo
{
    public class AckPacket
    {
        public bool isXor;
        public FPacket m_Packet;
    }
}
