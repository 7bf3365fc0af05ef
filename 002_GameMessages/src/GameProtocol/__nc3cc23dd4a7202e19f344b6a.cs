using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
    [ProtoContract]
    public sealed class __nc3cc23dd4a7202e19f344b6a : IExtensible {
        private IExtension extensionData;

        [ProtoMember(1)]
        public SNPlayer __ndbc1b4c900ffe48d575b5da5 { get; set; }

        /// <summary>
        /// FixedSize matches the protobuf float wire type, so every value takes four bytes, whether
        /// 0.5f or 1e30f.
        /// </summary>
        [ProtoMember(2, DataFormat = DataFormat.FixedSize)]
        public float time { get; set; }

        [ProtoMember(3)]
        public List<__n14c85afd45ee6028313acea4> list { get; } = new List<__n14c85afd45ee6028313acea4>();

        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionData, createIfMissing);
        }
    }
}
