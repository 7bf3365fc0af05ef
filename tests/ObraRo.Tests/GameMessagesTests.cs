using System.IO;
using GameMessages;
using ProtoBuf;
using Xunit;

namespace ObraRo.Tests
{
    public class GameMessagesTests
    {
        [Fact]
        public void ContractRoundTripKeepsValuesAndUnknownFields()
        {
            var stat = new ItemStat { ItemId = 9000000001UL, Count = 7, Quality = 3, StackLimit = 99 };
            var stream = new MemoryStream();
            Serializer.Serialize(stream, stat);
            // A field that ItemStat doesn't declare, as a newer peer would send it.
            Extensible.AppendValue<string>(stat, 15, "extra");
            var withExtra = new MemoryStream();
            Serializer.Serialize(withExtra, stat);

            withExtra.Position = 0;
            var back = Serializer.Deserialize<ItemStat>(withExtra);
            Assert.Equal(9000000001UL, back.ItemId);
            Assert.Equal(7, back.Count);
            Assert.Equal(3, back.Quality);
            Assert.Equal(99, back.StackLimit);
            Assert.Equal("extra", Extensible.GetValue<string>(back, 15));

            var again = new MemoryStream();
            Serializer.Serialize(again, back);
            // The unknown field 15 is written back unchanged, so the bytes match the write that
            // carried it.
            Assert.Equal(withExtra.ToArray(), again.ToArray());
            Assert.True(again.Length > stream.Length);
        }
    }
}
