/*
 * Holds one outgoing logical message, either as a single packet in ecg or as a split list in ecf,
 * and keeps an isXor flag on each packet that marks it as acknowledged. The session proxy queues
 * these groups and asks mnx for the first unacknowledged packet to send. It passes each
 * acknowledgement stamp to ech(byte, out FPacket) and calls mny to release the packets once the
 * group is finished. Every query checks ecg first, so a group whose ecg holds a packet ignores
 * ecf.
 */
using System.Collections.Generic;

namespace ObraRo
{
    public class PacketGroup    // 遇到需要分包的数据，一个逻辑消息是一个PacketGroup
    {
        // ecc标记保存当前分包的包组是发送包还是在师包
        public bool ecc;

        // ecd用于修正发送端组包记录的最后一个包号
        // 以总包收发顺序为准
        public byte ecd;

        // ece标记此包组的最后一包是否收到应答
        public bool ece;

        // 分包有效
        public List<AckPacket> ecf;

        // 未分包
        public AckPacket ecg;

        /// <summary>
        /// ecg is created empty so that ecg.m_Packet can be tested without a null check. ecf stays
        /// null until a split message fills it, and that null is how IsNotSplit tells the two forms
        /// apart.
        /// </summary>
        public PacketGroup()
        {
            ecg = new AckPacket();
        }

        /// <summary>
        /// True only while ecf is null; it does not look at ecg.
        /// </summary>
        private bool IsNotSplit()
        {
            if (ecf != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Builds a new group shaped like the source. If ecg holds a packet, that packet goes
        /// through FPacket.ebz; otherwise each entry in ecf gets a new AckPacket from FPacket.ebz.
        /// Each packet keeps its isXor flag. If the source has neither form, only the three flags
        /// are carried over and ecf stays null.
        /// </summary>
        public static PacketGroup ech(PacketGroup source)
        {
            // 深拷贝一个副本，新副本进入未应答列表，直到应答或超时
            PacketGroup copy = new PacketGroup();
            if (source.ecg.m_Packet != null)
            {
                copy.ecg.m_Packet = FPacket.ebz(source.ecg.m_Packet);
                copy.ecg.isXor = source.ecg.isXor;
            }
            else if (source.ecf != null)
            {
                copy.ecf = new List<AckPacket>();
                AckPacket itm;
                using (var _itr = source.ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        AckPacket ackCopy = new AckPacket();
                        ackCopy.m_Packet = FPacket.ebz(itm.m_Packet);
                        ackCopy.isXor = itm.isXor;
                        copy.ecf.Add(ackCopy);
                    } }
            }

            copy.ecc = source.ecc;
            copy.ecd = source.ecd;
            copy.ece = source.ece;
            return copy;
        }

        /// <summary>
        /// Reads mni from the single packet, or from the first split packet, and returns 0 when the
        /// group holds neither. The session proxy logs this value when the queue is stuck. Indexing
        /// ecf[0] throws on an empty split list.
        /// </summary>
        public ushort mnw()
        {
            if (ecg.m_Packet != null)
            {
                return ecg.m_Packet.mni();
            }
            else if (ecf != null)
            {
                return ecf[0].m_Packet.mni();
            }
            return 0;
        }

        // 是否还有未应答的包
        public bool eci()
        {
            // For a single packet the result is the inverse of its isXor flag. For a split list it
            // is true as soon as any entry is still unacknowledged.
            if (ecg.m_Packet != null)
            {
                if (ecg.isXor)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else if (ecf != null)
            {
                AckPacket itm;
                using (var _itr = ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        if (!itm.isXor)
                        {
                            return true;
                        }
                    } }
            }
            return false; // 装包不可能插入空数据，此段摆设而已
        }

        // 返回true，out为第一个未应答包的包号
        // 返回false，已全部应答
        public bool ech(out byte stamp)
        {
            if (ecg.m_Packet != null) // 不需要分包
            {
                if (ecg.isXor) // 已应答
                {
                    stamp = 0;
                    return false;
                }
                else
                {
                    stamp = ecg.m_Packet.ebt();
                    return true;
                }
            }
            else if (ecf != null)
            {
                // 取第一个未应答的包
                AckPacket itm;
                // Scans in list order, so the stamp is the ebt of the earliest unacknowledged
                // split packet. For example, with entries acked, acked, pending, it returns the
                // third packet's stamp.
                using (var _itr = ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        if (!itm.isXor) // 未应答
                        {
                            stamp = itm.m_Packet.ebt();
                            return true;
                        }
                    } }
            }
            stamp = 0;
            return false; // 装包不可能插入空数据，此段摆设而已
        }

        // 返回第一个需要发送的包
        public FPacket mnx()
        {
            // An acknowledged single packet throws here rather than returning null. A split group
            // whose entries are all acknowledged yields null, which SendNextOnePacket checks for.
            if (ecg.m_Packet != null)
            {
                if (ecg.isXor)
                {
                    throw new System.Exception();
                }
                return FPacket.ebz(ecg.m_Packet);
            }
            else if (ecf != null)
            {
                AckPacket itm;
                using (var _itr = ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        if (!itm.isXor)
                        {
                            return FPacket.ebz(itm.m_Packet);
                        }
                    } }
            }

            return null;
        }

        // 处理应答
        // 返回true，表明此包全部应答
        // 返回false，还有未应答的包
        // resend表示需要重发的包
        public bool ech(byte stamp, out FPacket resend)
        {
            bool retFlag = true;
            FPacket retP = null;
            if (ecg.m_Packet != null)
            {
                // A single packet is acknowledged only by its own ebt stamp; any other stamp hands
                // it back for resending and returns false.
                if (ecg.m_Packet.ebt() == stamp)
                {
                    ecg.isXor = true;
                    resend = null;
                    return true;
                }
                else
                {
                    resend = FPacket.ebz(ecg.m_Packet);
                    return false; // 返回需要重发的包
                }
            }
            else if (ecf != null)
            {
                AckPacket itm;
                using (var _itr = ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        // Marks every entry whose stamp matches, and stops at the first
                        // unacknowledged entry that does not match. For example, with stamps 5, 6
                        // and 7 all pending and an ack of 5, entry 5 is marked and entry 6 stops
                        // the walk, so 6 comes back as resend and the result is false. A stamp
                        // matching nothing, when every entry is already acked, leaves the result
                        // true with resend null.
                        if (itm.m_Packet.ebt() == stamp)
                        {
                            // 收到应答
                            itm.isXor = true;
                        }
                        else if (!itm.isXor)
                        {
                            // 没有收到应答,重发
                            retP = FPacket.ebz(itm.m_Packet);
                            retFlag = false;
                            break;
                        }
                    } }
            }

            resend = retP;
            return retFlag;
        }

        /// <summary>
        /// Hands each packet of the group to ObjectPool&lt;FPacket&gt;.mdy.eau, nulls the reference
        /// and clears the split list. The flags are left unchanged, and afterwards mnx finds
        /// nothing to send.
        /// </summary>
        public static void mny(PacketGroup group)
        {
            if (group.ecg.m_Packet != null)
            {
                ObjectPool<FPacket>.mdy.eau(group.ecg.m_Packet);
                group.ecg.m_Packet = null;
            }
            else if (group.ecf != null)
            {
                AckPacket itm;
                using (var _itr = group.ecf.GetEnumerator()) { while (_itr.MoveNext()) { itm = _itr.Current; 
                        ObjectPool<FPacket>.mdy.eau(itm.m_Packet);
                        itm.m_Packet = null;
                    } }
                group.ecf.Clear();
            }
        }
    }
}
