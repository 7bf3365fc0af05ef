/*
 * Collects the received segments of one whole packet under a lock and later joins them into a
 * single buffer. _stepboipack_ appends a segment and fixes the declared total length on its first
 * call. _endboipack_ copies every segment into one array from BinaryPool, frees the segment arrays
 * and resets. mnz frees and discards everything without joining.
 */
using System;
using System.Collections.Generic;

namespace ObraRo
{
    // 整包，非流式
    // 收到的数据会放到这个类里面的缓存里面，当缓存不是空的时候
    //  _endboipack_()用来拿到数据
    public class PacketStream
    {
        // m_TotalLength标记字节长度
        private int m_TotalLength = -1;
        /// <summary>
        /// Segments are kept in arrival order, and that order is the byte order of the joined
        /// result.
        /// </summary>
        private List<ArraySegment<byte>> m_Segments = new List<ArraySegment<byte>>();
        public PacketStream()
        {
        }

        public bool _boipack_() // IsEmpty()
        {
            if (m_Segments.Count == 0)
            {
                return true;
            }
            return false;
        }

        public void _stepboipack_(int totalLength, System.ArraySegment<byte> segment)
        {
            lock (this)
            {
                // -1 means no segment has arrived since the last reset. Every later segment must
                // report the same total; otherwise an exception is thrown and that segment is not
                // added.
                if (m_TotalLength == -1)
                {
                    m_TotalLength = totalLength;
                }
                else if (m_TotalLength != totalLength)
                {
                    throw new System.Exception();
                }
                m_Segments.Add(segment);
            }
        }

        public void mnz()
        {
            lock (this)
            {
                foreach( var entry in m_Segments)
                {
                    BinaryPool.Instance._freeBuffer_(entry.Array);
                }
                m_Segments.Clear();
                m_TotalLength = -1;
            }
        }

        public ArraySegment<byte> _endboipack_()
        {
            byte[] array = null;
            // The result length is the sum of the segment counts, not m_TotalLength; for example,
            // segments of 10 and 6 bytes give a 16-byte result.
            int length = 0;
            lock (this)
            {
                foreach (ArraySegment<byte> current in m_Segments)
                {
                    length += current.Count;
                }
            }
            array = BinaryPool.Instance._allocBuffer_(length);
            int offset = 0;
            lock (this)
            {
                foreach (ArraySegment<byte> current2 in m_Segments)
                {
                    Buffer.BlockCopy(current2.Array, current2.Offset, array, offset, current2.Count);
                    offset += current2.Count;
                    // Each source array goes back to BinaryPool right after its bytes are copied,
                    // and the list is cleared inside the same lock, so no stale segment can be
                    // joined twice.
                    BinaryPool.Instance._freeBuffer_(current2.Array);
                }
                m_Segments.Clear();
            }
            m_TotalLength = -1;
            // FPacket.ebs gets the joined array with the length narrowed to ushort, while the
            // returned segment keeps the full int length.
            FPacket.ebs(array, FPacket.ebf, (ushort)length);
            return new ArraySegment<byte>(array, 0, length);
        }
    }
}
