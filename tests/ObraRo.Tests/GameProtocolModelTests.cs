using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using GameMessages;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

namespace ObraRo.Tests
{
    public class GameProtocolModelTests
    {
        /// <summary>
        /// Population and Amount are negative to test signed encoding. ServerTime 9000000001 is
        /// above 2^32 = 4294967296, so it needs all 64 bits. IsPvp is left at its default.
        /// </summary>
        private static WorldSnapshot Snapshot()
        {
            var snap = new WorldSnapshot { IsOpen = true, Weather = 3, MapId = 12, Population = -450, IsNight = true };
            snap.Quests.Add(new ServerTimeSync { ServerTime = 9000000001UL, Hour = 7, Minute = 30 });
            snap.Achievements.Add(new ItemEntry { ItemId = 5, Count = 2 });
            snap.Shops.Add(new CharacterStats { Level = 8, Agility = 6 });
            snap.Skills.Add(new UnitInfo2 { UnitId = 77, Health = 90 });
            snap.Skills[0].Effects.Add(new Effect { Kind = 4, Amount = -1 });
            return snap;
        }

        private static void AssertSnapshot(WorldSnapshot back)
        {
            Assert.True(back.IsOpen);
            // IsPvp is never set, so false must survive both directions.
            Assert.False(back.IsPvp);
            Assert.Equal(3, back.Weather);
            Assert.Equal(12, back.MapId);
            Assert.Equal(-450, back.Population);
            Assert.True(back.IsNight);
            Assert.Equal(9000000001UL, Assert.Single(back.Quests).ServerTime);
            Assert.Equal(30, back.Quests[0].Minute);
            Assert.Equal(2, Assert.Single(back.Achievements).Count);
            Assert.Equal(6, Assert.Single(back.Shops).Agility);
            Assert.Equal(90, Assert.Single(back.Skills).Health);
            Assert.Equal(-1, Assert.Single(back.Skills[0].Effects).Amount);
        }

        [Fact]
        public void ModelAndContractAttributesReadEachOther()
        {
            var model = new GameProtocolModel();
            var written = new MemoryStream();
            // Written by GameProtocolModel, read by the attribute-driven runtime model; below it
            // is the other way round.
            model.Serialize(written, Snapshot());
            written.Position = 0;
            AssertSnapshot((WorldSnapshot)RuntimeTypeModel.Create().Deserialize(written, null, typeof(WorldSnapshot)));

            var byRuntime = new MemoryStream();
            RuntimeTypeModel.Create().Serialize(byRuntime, Snapshot());
            byRuntime.Position = 0;
            AssertSnapshot((WorldSnapshot)model.Deserialize(byRuntime, null, typeof(WorldSnapshot)));

            // The model's own names for TeamMember's fields differ by file; each tag must land on one member.
            var member = new TeamInfo.TeamMember { IsReady = true, IsMvp = false, Title = "captain" };
            var memberBytes = new MemoryStream();
            RuntimeTypeModel.Create().Serialize(memberBytes, member);
            memberBytes.Position = 0;
            var memberBack = (TeamInfo.TeamMember)model.Deserialize(memberBytes, null, typeof(TeamInfo.TeamMember));
            Assert.True(memberBack.IsReady);
            Assert.False(memberBack.IsMvp);
            Assert.Equal("captain", memberBack.Title);
        }

        [Fact]
        public void LengthPrefixedRoundTripOfSentAndReceivedMessages()
        {
            var model = new GameProtocolModel();
            var stream = new MemoryStream();
            // What the client sends: the war-info request; what it receives: the reply to a build request.
            var sent = new GameProtocol.LOADWARINFO_cs_REQ { Key = 9000000001UL, HeroId = 42 };
            var received = new GameProtocol.SNPacketBuildBuildingResponse { objectId = 3, errorCode = -2, level = 5 };
            // Each message goes behind a 4-byte fixed length; field number 0 gives the plain
            // prefix with no field header.
            model.SerializeWithLengthPrefix(stream, sent, sent.GetType(), PrefixStyle.Fixed32, 0);
            model.SerializeWithLengthPrefix(stream, received, received.GetType(), PrefixStyle.Fixed32, 0);

            stream.Position = 0;
            var sentBack = (GameProtocol.LOADWARINFO_cs_REQ)model.DeserializeWithLengthPrefix(stream, null, sent.GetType(), PrefixStyle.Fixed32, 0);
            var receivedBack = (GameProtocol.SNPacketBuildBuildingResponse)model.DeserializeWithLengthPrefix(stream, null, received.GetType(), PrefixStyle.Fixed32, 0);
            Assert.Equal(sent.Key, sentBack.Key);
            Assert.Equal(sent.HeroId, sentBack.HeroId);
            Assert.Equal(received.objectId, receivedBack.objectId);
            Assert.Equal(received.errorCode, receivedBack.errorCode);
            Assert.Equal(received.level, receivedBack.level);
            // Both reads together took exactly the bytes written, with none left over or read
            // twice.
            Assert.Equal(stream.Length, stream.Position);
        }

        [Fact]
        public void UnknownFieldSurvivesReadAndWrite()
        {
            var model = new GameProtocolModel();
            var entry = new ItemEntry { ItemId = 8, Count = 1 };
            // Field 15 is not in ItemEntry's layout, as a newer server would send it.
            Extensible.AppendValue<string>(entry, 15, "extra");
            var first = new MemoryStream();
            model.Serialize(first, entry);

            first.Position = 0;
            var back = (ItemEntry)model.Deserialize(first, null, typeof(ItemEntry));
            Assert.Equal(8UL, back.ItemId);
            var again = new MemoryStream();
            model.Serialize(again, back);
            Assert.Equal(first.ToArray(), again.ToArray());
            Assert.Equal("extra", Extensible.GetValue<string>(back, 15));
        }
        /// <summary>
        /// This builds an instance with every ProtoMember property set. Each call raises seed, so
        /// values differ from field to field; for example, int gives seed*3-50, which is negative
        /// until seed 17.
        /// </summary>
        private static object Filled(Type type, ref int seed, int depth)
        {
            seed++;
            if (type == typeof(int)) return seed * 3 - 50;
            if (type == typeof(uint)) return (uint)seed * 7;
            if (type == typeof(ulong)) return (ulong)seed * 1000000007UL;
            if (type == typeof(bool)) return seed % 2 == 0;
            if (type == typeof(string)) return "s" + seed;
            if (type == typeof(float)) return seed * 0.5f;
            // Enums take their values in turn by seed modulo the number of values.
            if (type.IsEnum) { var values = Enum.GetValues(type); return values.GetValue(seed % values.Length); }
            // Leaf values come before this check, so they are set at any depth. Only nested
            // messages stop below depth 3, which ends recursion in types that contain themselves.
            if (depth > 3) return null;
            var o = Activator.CreateInstance(type);
            foreach (var p in type.GetProperties().Where(p => p.GetCustomAttribute<ProtoMemberAttribute>() != null))
            {
                // Lists are filled through the instance the getter returns, with two entries each.
                // Entries cut off by the depth limit (null) are left out.
                if (p.GetValue(o) is IList list)
                    for (int i = 0; i < 2; i++) { var v = Filled(p.PropertyType.GetGenericArguments()[0], ref seed, depth + 1); if (v != null) list.Add(v); }
                else if (p.CanWrite && !typeof(IList).IsAssignableFrom(p.PropertyType)) p.SetValue(o, Filled(p.PropertyType, ref seed, depth + 1));
            }
            return o;
        }

        private static byte[] Bytes(TypeModel model, object value)
        {
            var stream = new MemoryStream();
            model.Serialize(stream, value);
            return stream.ToArray();
        }

        [Fact]
        public void EveryContractTheModelKnowsMeansTheSameToBothModels()
        {
            var model = new GameProtocolModel();
            var runtime = RuntimeTypeModel.Create();
            int seed = 0, checkedTypes = 0;
            // These are contract types from both assemblies that GameProtocolModel defines; enums
            // are left out.
            var types = typeof(GameProtocolModel).Assembly.GetTypes().Concat(typeof(WorldSnapshot).Assembly.GetTypes())
                .Where(t => !t.IsEnum && t.GetCustomAttribute<ProtoContractAttribute>() != null && model.IsDefined(t));
            foreach (var type in types)
            {
                var value = Filled(type, ref seed, 0);
                // Each model reads what the other wrote.
                var viaRuntime = runtime.Deserialize(new MemoryStream(Bytes(model, value)), null, type);
                var viaModel = model.Deserialize(new MemoryStream(Bytes(runtime, value)), null, type);
                // Both sides are re-encoded by the same runtime model, so only the meaning must
                // match, not the field order either writer uses.
                Assert.True(Bytes(runtime, value).SequenceEqual(Bytes(runtime, viaRuntime)), type.FullName);
                Assert.True(Bytes(runtime, value).SequenceEqual(Bytes(runtime, viaModel)), type.FullName);
                checkedTypes++;
            }
            // This guards against the filter quietly matching only a few types.
            Assert.True(checkedTypes > 600);
        }
    }
}
