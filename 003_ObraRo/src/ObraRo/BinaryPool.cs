/*
 * Hands out byte arrays from fixed-size free lists and takes them back for reuse. Init must run
 * once, before any allocation, with the list sizes. It sorts them so that a request is served by
 * the smallest list whose size is at least the requested length. A request larger than every list
 * gets a new unpooled array, and a returned array goes back only to a list whose size equals its
 * length exactly. Each list grows by one array on a miss and keeps hit and miss counts, which
 * ToString reports.
 */
using System;
using System.Collections.Generic;

namespace ObraRo
{
    /// <summary>
    /// 缓冲池，管理连接的字节数组。
    /// </summary>
    public class BinaryPool : IBufferManager
    {
        #region private property
        /// <summary>
        /// Sorted ascending by BufferLength after Init and null until then, so any search made
        /// before Init fails.
        /// </summary>
        PooledBuffer[] m_PooledBuffers;

        /// <summary>
        /// Largest size passed to Init, counted up from 0.
        /// </summary>
        public int MaxAllocBufferSize;
        #endregion // private property

        #region static property / method
        static BinaryPool m_BinaryPool = null;

        public static BinaryPool Instance
        {
            get
            {
                if (m_BinaryPool == null)
                    m_BinaryPool = new BinaryPool();

                return m_BinaryPool;
            }
        }
        #endregion // static property / method

        #region private method
        private PooledBuffer FindPooledBuffer(int length)
        {
            lock(this)
            {
                foreach (PooledBuffer pool in m_PooledBuffers)
                {
                    if (length == pool.BufferLength)
                        return pool;
                }
            }

            return null;
        }

        /// <summary>
        /// Relies on the ascending order: with lists of 64, 256 and 1024, a request of 100 gets the
        /// 256 list and a request of 2000 gets null.
        /// </summary>
        private PooledBuffer FindPooledBufferO(int length)
        {
            lock (this)
            {
                foreach (PooledBuffer pool in m_PooledBuffers)
                {
                    if (length <= pool.BufferLength)
                        return pool;
                }
            }

            return null;
        }

        bool m_bInited = false;

        #endregion // private method

        #region public method
        public void Init(int[] numbers)
        {
            // A second Init throws, so the list sizes stay fixed for the pool's lifetime.
            if (m_bInited)
                throw new Exception();

            m_bInited = true;

            // Sorts the caller's array in place.
            Array.Sort(numbers);

            m_PooledBuffers = new BinaryPool.PooledBuffer[numbers.Length];
            for (int i = 0; i < numbers.Length; ++i)
            {
                if (MaxAllocBufferSize < numbers[i])
                    MaxAllocBufferSize = numbers[i];

                m_PooledBuffers[i] = new PooledBuffer(numbers[i]);
            }
        }

        public static BinaryPool GetInstance { get { return Instance; } }
        public byte[] GetBuffer(int length) { return _allocBuffer_(length); }
        public void ReleaseBuffer(byte[] buffer) { _freeBuffer_(buffer); }

        public byte[] _allocBuffer_(int length)
        {
            // The array returned can be longer than length, so callers must track how many bytes
            // they actually use.
            PooledBuffer pool = FindPooledBufferO(length);
            if (pool == null)
                return PooledBuffer.AllocBuffer(length);
            else
                return pool._allocBuffer_(length);
        }

        public void _freeBuffer_(byte[] buffer)
        {
            // Matching is by exact length: an array whose length is not a list size, such as one
            // made for an oversize request, is not kept.
            PooledBuffer pool = FindPooledBuffer(buffer.Length);
            if (pool != null)
                pool._freeBuffer_(buffer);
        }

        public override string ToString()
        {
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            lock (this)
            {
                foreach (PooledBuffer pool in m_PooledBuffers)
                {
                    result.Append(pool.ToStringInfo()).Append("\r\n");
                }
            }

            return result.ToString();
        }
        #endregion // public method

        sealed class PooledBuffer : IBufferManager
        {
            public int BufferLength;

            /// <summary>
            /// Counts arrays this list has created, whether they are handed out or free.
            /// </summary>
            int m_AllocedBufferCount = 0;
            int m_AllocHitCount = 0;
            int m_AllocMissCount = 0;

            public int TotalBufferCount
            {
                get { return m_AllocedBufferCount; }
            }

            List<byte[]> m_Buffers;

            public PooledBuffer(int bufferLength)
            {
                m_AllocedBufferCount = 0;
                m_AllocHitCount = 0;
                m_AllocMissCount = 0;
                m_Buffers = new List<byte[]>();

                BufferLength = bufferLength;
            }

            /// <summary>
            /// The length argument is not used; every array from this list is BufferLength long.
            /// </summary>
            public byte[] _allocBuffer_(int length)
            {
                bool failed = false;
                byte[] result = null;
                lock (this)
                {
                    // Takes the front of the free list when one exists and counts a hit. Otherwise
                    // it counts a miss, creates one array of BufferLength and hands it out at
                    // once.
                    if (m_Buffers.Count > 0)
                    {
                        result = m_Buffers[0];
                        m_Buffers.RemoveAt(0);
                    }
                    else
                    {
                        failed = true;
                        AllocSpecificSizeBuffer();

                        result = m_Buffers[0];
                        m_Buffers.RemoveAt(0);
                    }

                    if (failed)
                        ++m_AllocMissCount;
                    else
                        ++m_AllocHitCount;
                }

                return result;
            }

            public void _freeBuffer_(byte[] buffer)
            {
                lock (this)
                {
                    // Each array must be released once: the list keeps whatever is added, so the
                    // same array added twice could be handed to two callers.
                    m_Buffers.Add(buffer);
                }
            }

            public string ToStringInfo()
            {
                return string.Format("alloc size:{0} - count:{1}, free:{2}, hit:{3}, miss:{4}",
                    BufferLength, m_AllocedBufferCount, m_Buffers.Count, m_AllocHitCount, m_AllocMissCount);
            }

            private void AllocSpecificSizeBuffer()
            {
                try
                {
                    m_Buffers.Add(AllocBuffer(BufferLength));
                    ++m_AllocedBufferCount;
                }
                catch (Exception)
                {
                    Console.WriteLine("Alloc - size:{0},count:{1}", BufferLength, m_AllocedBufferCount);
                }
            }

            public static byte[] AllocBuffer(int length)
            {
                return new byte[length];
            }
        }
    }
}
