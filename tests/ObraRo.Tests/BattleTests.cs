// PvE map download (PveMapFileManager.DecompressMapByte).
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using GameProtocol;
using Xunit;

public class BattleTests
{
    [Fact]
    public void DecompressMapByte_ReadsTheMapAndReturnsItsChecksum()
    {
        MemoryStream file = new MemoryStream();
        new GameProtocolModel().SerializeWithLengthPrefix(file, new SNPlayer(), typeof(SNPlayer), ProtoBuf.PrefixStyle.Fixed32, 0);
        MemoryStream packed = new MemoryStream();
        using (GZipStream gzip = new GZipStream(packed, CompressionMode.Compress, true))
            gzip.Write(file.ToArray(), 0, (int)file.Length);

        // The map is read through the receiver's model, as the net start sets it up.
        ObraRo.GamePacketRecv.instance = new ObraRo.GamePacketRecv(new GamePacketRecvDef());
        PveMapFileManager manager = new PveMapFileManager();
        string checksum = manager.DecompressMapByte(7, packed.ToArray());

        Assert.Equal(System.Convert.ToHexString(MD5.HashData(file.ToArray())).ToLowerInvariant(), checksum);
        Assert.Equal(7, manager.m_CurLevelNo);
        Assert.NotNull(manager.m_MapMaxInfo);
    }

    [Fact]
    public void DecompressMapByte_DataThatIsNoCompressedMap_GivesNoChecksumAndKeepsTheLevel()
    {
        PveMapFileManager manager = new PveMapFileManager();
        Assert.Equal(string.Empty, manager.DecompressMapByte(7, new byte[] { 1, 2, 3, 4 }));
        Assert.Equal(0, manager.m_CurLevelNo);
    }
}
