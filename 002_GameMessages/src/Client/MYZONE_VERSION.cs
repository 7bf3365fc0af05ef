namespace GameProtocol
{
    // Version of the client's own-zone data layout; GamePacketRecvDef drops a build reply when the
    // player's zone state was written under another version than CURRENT.
    public enum MYZONE_VERSION
    {
        CURRENT = 1,
    }
}
