namespace ObraRo
{
    // 服务器用来处理多个客户端对同一个逻辑的访问
    public class RequestResponseCache
    {
        // RPC 消息ID
        public byte Attached;
    }
}
