namespace ObraRo
{
    public class AckPacket
    {
        public bool isXor;
        public FPacket packet;
    }
}
