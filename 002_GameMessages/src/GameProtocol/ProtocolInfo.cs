/*
 * Declares an empty ProtocolInfo class in the GameProtocol namespace, without members.
 */
namespace GameProtocol
{
    public class ProtocolInfo
    {
    }
}
