using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using GameProtocol;
// A PvE map is stored as the enemy player record it stands for.
using __n907fc8ee5625eb4ce539e155 = GameProtocol.SNPlayer;
using ObraRo;
using UnityEngine;

public partial class PveMapFileManager
{
  /// <summary>
  /// Not referenced by the code shown.
  /// </summary>
  private const int TRIAL_VERSION_COUNT = 100;
  public PVEMAPSAVE_STATE m_PveMapSaveState;
  public int m_CurLevelNo;
  // The map of m_CurLevelNo, read by LoadQueueFile.
  public __n907fc8ee5625eb4ce539e155 m_MapMaxInfo;
  public static PveMapFileManager instance = new PveMapFileManager();
  public static PveMapFileManager Instance { get { return instance; } }
  public static PveMapFileManager egu { get { return instance; } }
  // Names other callers use for the members here.
  public PVEMAPSAVE_STATE m_savestate { get { return m_PveMapSaveState; } set { m_PveMapSaveState = value; } }
  public PVEMAPSAVE_STATE pveMapSaveState { get { return m_PveMapSaveState; } set { m_PveMapSaveState = value; } }
  public PVEMAPSAVE_STATE egv { get { return m_PveMapSaveState; } set { m_PveMapSaveState = value; } }
  public int serverPveMapID { get { return m_CurLevelNo; } }
  // The map a server request waits for is the loaded level.
  public int m_iWaitingMapID { get { return m_CurLevelNo; } }
  // The server accepted the map: it is now the one read (IsSameLevel holds for it).
  public void PveMapSaveOnMemory() { m_PveMapSaveState = PVEMAPSAVE_STATE.PVEMAPSAVE_STATE_READ; }
  public void CommitCurrentFile() { PveMapSaveOnMemory(); }
  public bool IsSameMapID(int mapID) { return IsSameLevel(mapID); }
  // The checksum of the map file, as LoadQueueFile gives it.
  public string mos(int mapID) { return LoadQueueFile(mapID); }

  public bool IsSameLevel(int level)
  {
    if (level != this.m_CurLevelNo)
      return false;
    // True only for the loaded level when the save state is READ. LoadQueueFile does not set that
    // state.
    return this.m_PveMapSaveState == PVEMAPSAVE_STATE.PVEMAPSAVE_STATE_READ;
  }

  public void StartSave()
  {
  }

  public void EndSave()
  {
  }

  public string GetFileName(int level, __n907fc8ee5625eb4ce539e155 amap)
  {
    string empty1 = string.Empty;
    string empty2 = string.Empty;
    return empty2;
  }

  public string MD5File(byte[] fileData)
  {
    MD5CryptoServiceProvider cryptoServiceProvider = new MD5CryptoServiceProvider();
    byte[] numArray = ((HashAlgorithm) cryptoServiceProvider).ComputeHash(fileData);
    string str = string.Empty;
    for (int index = 0; index < numArray.Length; ++index)
      str += Convert.ToString(numArray[index], 16).PadLeft(2, '0');
    // 16 bytes give 32 characters, so this padding only matters for shorter input.
    return str.PadLeft(32, '0');
  }

  public string LoadQueueFile(int level)
  {
    // For example, level 3 loads the resource "MyPrefab/R/r3".
    string path = "MyPrefab/R/r" + level;
    byte[] bytes = (byte[]) null;
    // Cleared first, so a missing resource leaves no data from an earlier level.
    this.m_MapMaxInfo = (__n907fc8ee5625eb4ce539e155) null;
    TextAsset textAsset = Resources.Load(path) as TextAsset;
    if ((UnityEngine.Object) textAsset == (UnityEngine.Object) null)
    {
      // A missing file resets the whole manager, including the level number, and returns an empty
      // checksum.
      this.Init();
      return string.Empty;
    }
    bytes = textAsset.bytes;
    // The checksum is taken over the raw bytes before they are deserialized.
    string str = this.MD5File(bytes);
    using (MemoryStream memoryStream = new MemoryStream(bytes))
      this.m_MapMaxInfo = (__n907fc8ee5625eb4ce539e155) GamePacketRecv.instance.GetDef()._getmodel_().DeserializeWithLengthPrefix((Stream) memoryStream, (object) null, typeof (__n907fc8ee5625eb4ce539e155), ProtoBuf.PrefixStyle.Fixed32, 0);
    // The level number is recorded only after a successful load.
    this.m_CurLevelNo = level;
    return str;
  }

  /// <summary>
  /// The map the server sent, gzip-compressed: unpacked and read like LoadQueueFile reads a map
  /// file, and it becomes the loaded level. Returns the checksum of the unpacked file, or an empty
  /// string when the data is not a compressed map.
  /// </summary>
  public string DecompressMapByte(int level, byte[] mapData)
  {
    byte[] bytes;
    try
    {
      using (MemoryStream output = new MemoryStream())
      {
        using (GZipStream gzip = new GZipStream(new MemoryStream(mapData), CompressionMode.Decompress))
          gzip.CopyTo(output);
        bytes = output.ToArray();
      }
    }
    catch (InvalidDataException)
    {
      return string.Empty;
    }
    string str = this.MD5File(bytes);
    using (MemoryStream memoryStream = new MemoryStream(bytes))
      this.m_MapMaxInfo = (__n907fc8ee5625eb4ce539e155) GamePacketRecv.instance.GetDef()._getmodel_().DeserializeWithLengthPrefix((Stream) memoryStream, (object) null, typeof (__n907fc8ee5625eb4ce539e155), ProtoBuf.PrefixStyle.Fixed32, 0);
    this.m_CurLevelNo = level;
    return str;
  }

  public void Init()
  {
    this.m_MapMaxInfo = (__n907fc8ee5625eb4ce539e155) null;
    this.m_PveMapSaveState = PVEMAPSAVE_STATE.PVEMAPSAVE_STATE_NONE;
    this.m_CurLevelNo = 0;
  }
}
