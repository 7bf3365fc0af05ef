using System;

namespace ObraRo
{
    /// <summary>
    /// 使用服务器协议定义文件，动态生成结构号-对象描述
    /// 方便协议处理代码框架自动处理协议处理
    /// </summary>
    public class ProtocolHelp
    {
        /// <summary>
        /// 对象的类型，用来动态解析数据流
        /// </summary>
        public Type dph;
        /// <summary>
        /// 协议处理函数，由自动生成构造
        /// </summary>
        public Action<PlayerSessionProxy, object, Action<PlayerSessionProxy, object>> dpi;
        /// <summary>
        /// 协议处理函数，bytes格式
        /// </summary>
        public Action<PlayerSessionProxy, ArraySegment<byte>, Action<PlayerSessionProxy, object>> dpj;
        /// <summary>
        /// 处理协议的回调函数，需要使用者自行绑定
        /// </summary>
        public Action<PlayerSessionProxy, object> m_CallBack;
    }
}
