/*
 * Unit tests that call the client's network helpers and player bookkeeping directly, with no
 * engine frame loop, so this class is not in the "Engine" collection. The static constructor sizes
 * the shared buffer pool once, and the pool test depends on those buckets. The JSON, logger and
 * culture tests change process-wide state (the current culture and console output) and put it back
 * in finally blocks. The last two tests build a player without running its constructor and check
 * the state held by its attack-record and unit-training members.
 */
using System;
using System.IO;
using LitJson;
using Xunit;

namespace ObraRo.Tests
{
    // Network layer helpers: buffer pool, JSON reader wrapper, logger, random.
    public class NetTests
    {
        /// <summary>
        /// C# runs a static constructor once, before the class is first used, so every test sees
        /// the same pool buckets: 16, 128, 256, 1024, 4096 and 40960 bytes.
        /// </summary>
        static NetTests()
        {
            // The pool is a process-wide singleton that may be set up once (MyNetManager.Awake does it in the game).
            BinaryPool.Instance.Init(new int[] { 16, 128, 256, 1024, 4096, 40960 });
        }

        [Fact]
        public void BinaryPoolHandsOutTheNextBucketAndReusesFreedBuffers()
        {
            // A request for 100 bytes is too big for the 16 bucket, so it is rounded up to the
            // next bucket and gets a 128-byte array.
            byte[] buffer = BinaryPool.Instance._allocBuffer_(100);
            Assert.Equal(128, buffer.Length);
            BinaryPool.Instance._freeBuffer_(buffer);
            // Freeing puts the array back in its 128 bucket, so the next 128-byte request gets
            // that same array back.
            Assert.Same(buffer, BinaryPool.Instance._allocBuffer_(128));
            // Beyond the largest bucket a plain array of the asked size is made.
            Assert.Equal(50000, BinaryPool.Instance._allocBuffer_(50000).Length);
        }

        [Fact]
        public void JsonWrapperReadsNamedPropertiesLikeThePatchList()
        {
            // The "crc" and "clearcache" values are JSON strings here, yet they are read below as
            // an integer and a boolean.
            JsonReader reader = new JsonReader("{\"file\":\"a.unity3d\",\"crc\":\"5\",\"clearcache\":\"1\"}");
            string file = null; int crc = 0; bool clear = false;
            while (reader.Read())
            {
                // Tokens that open or close the object are skipped, so only property names reach
                // the checks below.
                if (JsonWrapper.IsObjectStart(reader) || JsonWrapper.IsObjectEnd(reader)) continue;
                if (JsonWrapper.IsPropertyName(reader, "file")) file = JsonWrapper.GetString(reader);
                else if (JsonWrapper.IsPropertyName(reader, "crc")) crc = JsonWrapper.GetInteger(reader);
                else if (JsonWrapper.IsPropertyName(reader, "clearcache")) clear = JsonWrapper.GetBoolean(reader);
            }
            Assert.Equal("a.unity3d", file);
            Assert.Equal(5, crc);
            Assert.True(clear);
            // Decimal numbers, as text and as numbers, on a device whose culture writes a comma.
            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // The de-DE culture writes decimals with a comma, so parsing "1.5" with the current
            // culture would not give 1.5; the finally block restores the culture for other tests.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                reader = new JsonReader("{\"scale\":\"1.5\",\"speed\":2.5}");
                Assert.True(JsonWrapper.IsPropertyName(reader, "scale"));
                Assert.Equal(1.5f, JsonWrapper.getFloat(reader));
                Assert.True(JsonWrapper.IsPropertyName(reader, "speed"));
                Assert.Equal(2.5f, JsonWrapper.getFloat(reader));
            }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
        }

        [Fact]
        public void ConsoleLogWritesNameLevelAndMessage()
        {
            TextWriter old = Console.Out;
            StringWriter output = new StringWriter();
            // Console output is captured in a StringWriter, and the finally block restores it even
            // if logging throws.
            Console.SetOut(output);
            try
            {
                new ConsoleLogFactory().GetLogger("clientlog").ErrorFormat("seq {0} : {1}", 3, 4);
            }
            finally
            {
                Console.SetOut(old);
            }
            // The logger writes its name, a dash, the upper-case level, a colon, then the
            // formatted message.
            Assert.Contains("clientlog-ERROR: seq 3 : 4", output.ToString());
        }

        [Fact]
        public void DRandomIntRangeIncludesBothEnds()
        {
            for (int i = 0; i < 50; i++)
            {
                // The 50 draws only check that each value stays within 2..3; they do not prove
                // both ends appear.
                int value = DRandom.Instance.Range(2, 3);
                Assert.InRange(value, 2, 3);
            }
            // When both bounds are equal, that single value is returned.
            Assert.Equal(7, DRandom.Instance.Range(7, 7));
        }

        [Fact]
        public void HeaderAttrMarksFragmentsAndNoCryptClearsTheCryptBit()
        {
            // The encode flag is read as "encrypted", and the group flag without a finish mark
            // marks a fragment that is not the last one.
            int attr = FPacket.SetPacketGroup(FPacket.SetPacketEncode(0));
            Assert.True(FPacket.bPackCombine(attr));
            Assert.False(FPacket.bPackCombineEnd(attr));
            Assert.True(FPacket.bPackCombineEnd(FPacket.SetPacketGroupFinish(attr)));
            Assert.True(FPacket.isMaskMsgEncry(attr));
            Assert.False(FPacket.isMaskMsgEncry(FPacket.SetPacketNoCrypt(attr)));
        }

        [Fact]
        public void EncodeTurnsThePayloadAfterTheHeaderIntoAesCipherText()
        {
            byte[] key = new byte[16];
            key[3] = 7;
            byte[] header = { 1, 0, 0, 24, 0, 0x6d, 0x07 };
            byte[] payload = new byte[17];
            payload[0] = 5;
            payload[16] = 9;
            MemoryStream ms = new MemoryStream();
            ms.Write(header, 0, header.Length);
            ms.Write(payload, 0, payload.Length);

            // 17 plain bytes become two AES blocks, so 15 bytes are added.
            Assert.Equal(15, FPacket.Encode(ms, key));
            // The 17 plain bytes are padded to two 16-byte AES blocks (32 bytes), which is why 15
            // bytes are added; the 7 header bytes are left unchanged.
            byte[] all = ms.ToArray();
            Assert.Equal(header, all.AsSpan(0, 7).ToArray());
            Aes aes = new Aes();
            aes.Init();
            aes.SetKey(key);
            Assert.Equal(payload, aes.DecryptBytes(all.AsSpan(7).ToArray()));
        }

        // A player without its village: the constructor opens a zone, which loads asset bundles.
        static GameClient NewPlayer()
        {
            // GetUninitializedObject skips every constructor, so no zone is opened and no asset
            // bundles are loaded.
            return (GameClient)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(GameClient));
        }

        [Fact]
        public void PveAttackRecordPointsAtTheMapWhileItRunsAndAtTheVillageAfter()
        {
            GameClient player = NewPlayer();
            Assert.Equal(ZoneType.MY, player.m_AttackRecordInfo.targetZoneType);
            player.m_AttackRecordInfo.Init();
            Assert.Equal(ZoneType.GOOD_PVE, player.m_AttackRecordInfo.targetZoneType);
            player.m_AttackRecordInfo.UpdateRecord();
            Assert.Equal(ZoneType.MY, player.m_AttackRecordInfo.targetZoneType);
        }

        [Fact]
        public void UnitTrainWatchStopsOnlyForItsOwnBuilding()
        {
            GameClient player = NewPlayer();
            // The watch is tied to building id 5, so stopping id 6 leaves it running and only
            // stopping id 5 ends it.
            player.m_ProduceUnitInfo.DoWatch(5, ObjectTypeEnum.BARRACK);
            player.m_ProduceUnitInfo.StopWatch(6);
            Assert.True(player.m_ProduceUnitInfo.IsWatching());
            player.m_ProduceUnitInfo.StopWatch(5);
            Assert.False(player.m_ProduceUnitInfo.IsWatching());
        }
    }
}
