/*
 * Reads and writes three binary files: the merged map mesh with its tile indices, the tile id of
 * every cell, and the placed objects with their AI state. Each Output method encodes into a
 * MemoryStream with the Encode overloads and then copies the buffer to an absolute path under
 * Application.dataPath/Resources. Each Load method gets the same file back through Resources.Load
 * and decodes it with the matching Decode overloads. Apart from the length prefixes on arrays and
 * strings, no field names or sizes are stored, so every reader must decode exactly the types its
 * writer encoded, in exactly the same order. Integers are base-128 varints, and signed ones are
 * zigzag-mapped first.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections.Generic;


public class MySerializer
{
    /// <summary>
    /// Shared zero-length result for decoded empty byte arrays, so every such decode returns this
    /// one instance instead of allocating a new array.
    /// </summary>
    private static readonly Byte[] EmptyByteArray = new byte[0];
    /// <summary>
    /// Format version, written as the first value of every file and decoded first by each loader so
    /// that the stream is positioned at the data that follows.
    /// </summary>
    static int ver = 1;    
    /// <summary>
    /// Absolute paths that the Output methods write and the Delete methods remove.
    /// </summary>
    public  static string mapPath = Application.dataPath + "/Resources/ExFile/map.bytes";
    public  static string cellPath = Application.dataPath + "/Resources/ExFile/cell.bytes";
    public  static string objectPath = Application.dataPath + "/Resources/ExFile/object.bytes";
    
    /// <summary>
    /// The same three files as Resources.Load keys, which are relative to a Resources folder and
    /// carry no extension.
    /// </summary>
    public  static string mapPath_rel = "ExFile/map";
    public  static string cellPath_rel = "ExFile/cell";
    public  static string objectPath_rel = "ExFile/object";

    #region PRIMITIVES

    #region Numeric primitives

    /// <summary>
    /// Zigzag maps small negative numbers to small unsigned ones so that they stay short as
    /// varints: -1 becomes (-2 ^ -1) = 1, 1 becomes 2, and -2 becomes 3. The arithmetic right shift
    /// spreads the sign bit into a mask of all zeros or all ones.
    /// </summary>
    static uint ZigZagEncode(int value)   { return (uint)((value << 1) ^ (value >> 31)); }
    static ulong ZigZagEncode(long value) { return (ulong)((value << 1) ^ (value >> 63)); }
    /// <summary>
    /// Inverse of the mapping above: 3 becomes (3 &gt;&gt; 1) ^ -(3 &amp; 1) = 1 ^ -1 = -2, and 2
    /// becomes 1 ^ 0 = 1.
    /// </summary>
    static int ZigZagDecode(uint value)   { return (int)(value >> 1) ^ -((int)value & 1); }
    static long ZigZagDecode(ulong value) { return (long)(value >> 1) ^ -((long)value & 1); }

    /// <summary>
    /// Reads a little-endian base-128 varint. Each byte contributes its low 7 bits at shift 0, 7,
    /// 14, 21 or 28, and a clear high bit ends the value. For example, 0xAC 0x02 gives 0x2C | (2
    /// &lt;&lt; 7) = 300. It throws EndOfStreamException at the end of the stream, and a plain
    /// Exception if the fifth byte still has its continuation bit set.
    /// </summary>
    static uint DecodeUInt32(Stream stm)
    {
        int num = 0;
        for (int i = 0; i < 0x20; i += 7)
        {
            int num3 = stm.ReadByte();
            if (num3 == -1)
            {
                throw new EndOfStreamException();
            }
            num |= (num3 & 0x7f) << (i & 0x1f);
            if ((num3 & 0x80) == 0)
            {
                return (uint)num;
            }
        }
        throw new Exception();
    }
    /// <summary>
    /// Writes the low 7 bits with 0x80 set while the value is 128 or more, and then the final byte
    /// without that bit. For example, 300 becomes 0xAC, 0x02, and any value below 128 takes a
    /// single byte.
    /// </summary>
    static void EncodeUInt32(Stream stm, uint value)
    {
        while (value >= 0x80)
        {
            stm.WriteByte((byte)(value | 0x80));
            value = value >> 7;
        }
        stm.WriteByte((byte)value);
    }
    /// <summary>
    /// 64-bit form of the same varint. The loop allows up to ten bytes, at shifts 0 through 63.
    /// </summary>
    static ulong DecodeUInt64(Stream stm)
    {
        long num = 0L;
        for (int i = 0; i < 0x40; i += 7)
        {
            int num3 = stm.ReadByte();
            if (num3 == -1)
            {
                throw new EndOfStreamException();
            }
            // The byte is cast to long before shifting, so the groups at shift 32 and above keep
            // their bits.
            num |= ((long)(num3 & 0x7f)) << (i & 0x3f);
            if ((num3 & 0x80) == 0)
            {
                return (ulong)num;
            }
        }
        throw new Exception();
    }
    static void EncodeUInt64(Stream stm, ulong value)
    {
        while (value >= 0x80L)
        {
            stm.WriteByte((byte)(value | 0x80L));
            value = value >> 7;
        }
        stm.WriteByte((byte)value);
    }

    #endregion //Numeric primitives

    #region Basic Types
    /// <summary>
    /// Bool, byte and sbyte are single raw bytes. Unlike the varint readers they do not check for
    /// the end of the stream, so ReadByte's -1 decodes as true, as 255 for byte and as -1 for
    /// sbyte.
    /// </summary>
    public static void Encode(Stream stm, bool value)   { stm.WriteByte(value ? (byte) 1 : (byte) 0); }
    public static void Decode(Stream stm, out bool value) 
    {        
        int num = stm.ReadByte();
        value = (num != 0); 
    }
    public static void Encode(Stream stm, byte value)   { stm.WriteByte(value); }
    public static void Decode(Stream stm, out byte value)  { value = (byte)stm.ReadByte(); }
    public static void Encode(Stream stm, sbyte value)  { stm.WriteByte((byte)value); }
    public static void Decode(Stream stm, out sbyte value)  { value = (sbyte)stm.ReadByte(); }
    /// <summary>
    /// Char and ushort go through the unsigned varint path. Short and int are zigzag-mapped first,
    /// so -1 is stored as the single byte 0x01.
    /// </summary>
    public static void Encode(Stream stm, char value)   { Encode(stm, (uint)value); }
    public static void Decode(Stream stm, out char value)   { value = (Char)DecodeUInt32(stm); }
    public static void Encode(Stream stm, ushort value) { Encode(stm, (uint)value); }
    public static void Decode(Stream stm, out ushort value) { value = (ushort)DecodeUInt32(stm); }
    public static void Encode(Stream stm, short value)  { Encode(stm, ZigZagEncode((int)value)); }
    public static void Decode(Stream stm, out short value)  { value = (short)ZigZagDecode(DecodeUInt32(stm)); }
    public static void Encode(Stream stm, uint value)   { EncodeUInt32(stm, value); }
    public static void Decode(Stream stm, out uint value)   { value = DecodeUInt32(stm); }
    public static void Encode(Stream stm, int value)    { Encode(stm, ZigZagEncode(value)); }
    public static void Decode(Stream stm, out int value)    { value = ZigZagDecode(DecodeUInt32(stm)); }
    public static void Encode(Stream stm, ulong value)  { EncodeUInt64(stm, value); }
    public static void Decode(Stream stm, out ulong value)  { value = DecodeUInt64(stm); }
    public static void Encode(Stream stm, long value)   { Encode(stm, ZigZagEncode(value)); }
    public static void Decode(Stream stm, out long value)   { value = ZigZagDecode(DecodeUInt64(stm)); }
    /// <summary>
    /// A Single is widened to Double. The Double's raw IEEE bits are then stored as an unsigned
    /// varint, so 0.0 takes one byte, 1.0 (bits 0x3FF0000000000000) takes nine, and any negative
    /// value takes ten because its sign bit is the top bit.
    /// </summary>
    public static void Encode(Stream stm, Single value) { Encode(stm, (Double)value); }
    public static void Decode(Stream stm, out Single value) { Double tmp; Decode(stm, out tmp); value = (Single)tmp; }
    public static void Encode(Stream stm, Double value) { 
        UInt64 tmp = (ulong)BitConverter.DoubleToInt64Bits(value);
        Encode(stm, tmp);
    }
    
    public static void Decode(Stream stm, out Double value) { 
        UInt64 tmp = DecodeUInt64(stm);
        value = BitConverter.Int64BitsToDouble((Int64)tmp);

    }
    /// <summary>
    /// DateTime.ToBinary packs the ticks and the Kind into one long, which is stored as a zigzag
    /// varint and restored with FromBinary.
    /// </summary>
    public static void Encode(Stream stm, DateTime value) { Encode(stm, value.ToBinary()); }
    public static void Decode(Stream stm, out DateTime value) { long tmp; Decode(stm, out tmp); value = DateTime.FromBinary(tmp); }

    /// <summary>
    /// The prefix is the raw varint length plus one, so 0 marks null and 1 marks an empty string.
    /// Each UTF-16 char then follows as its own varint, so "ab" becomes 3, 0x61, 0x62.
    /// </summary>
    public static void Encode(Stream stm, string value) {
        if (value == null) { EncodeUInt32(stm, 0); }
        else {
            EncodeUInt32(stm, (uint)(value.Length + 1));
            foreach (Char ch in value) {
                Encode(stm, ch);
            }
        }
    }
    /// <summary>
    /// Decode(out uint) reads the raw varint that EncodeUInt32 wrote, with no zigzag step, so it
    /// matches the prefix above.
    /// </summary>
    public static void Decode(Stream stm, out string value) {
        uint len;
        Decode(stm, out len);
        if (len == 0) { value = null; return; }
        else if (len == 1) { value = String.Empty; return; }
        len = len - 1; // Working length
        Char[] array = new Char[len];
        for (uint i = 0; i < len; i++) {
            Decode(stm, out array[i]);
        }
        value = new String(array);
    }
    /// <summary>
    /// Uses the same length-plus-one prefix as strings, followed by the bytes written unchanged.
    /// </summary>
    public static void Encode(Stream stm, byte[] value) { 
        if (value == null) { EncodeUInt32(stm, 0); }
        else {
            EncodeUInt32(stm, (uint)(value.Length + 1));
            stm.Write(value, 0, value.Length);
        }
    }
    public static void Decode(Stream stm, out byte[] value) {
        uint len;
        Decode(stm, out len);
        if (len == 0) { value = null; return; }
        else if (len == 1) { value = EmptyByteArray; return; }
        len = len - 1; // Working length
        value = new byte[len];
        Int32 numRead = 0;
        // Stream.Read may return fewer bytes than requested, so the loop keeps reading into the
        // remaining space. A return of 0 means the stream ended before the announced length.
        while (numRead < len) {
            Int32 got = stm.Read(value, numRead, (Int32)len - numRead);
            if (got == 0)
                throw new EndOfStreamException();
            numRead += got;
        }
    }

    /// <summary>
    /// A MyGuid is stored as its byte array, using the prefixed byte[] format.
    /// </summary>
    private static void Encode(Stream stm, MyGuid value)
    {        
        byte[] tmp =  value.ToByteArray();
        Encode(stm, tmp);
    }

    #endregion   //Basic Types

    #region Unity Type
    /// <summary>
    /// Each component goes through the Single overload and is therefore stored as Double bits, so
    /// one Vector3 can take up to 30 bytes.
    /// </summary>
    private static void Encode(Stream stm, Vector3 value)
    {
        Encode(stm, value.x);
        Encode(stm, value.y);
        Encode(stm, value.z);
    }
    private static void Decode(Stream stm, out Vector3 value)
    {
        // Passing the struct fields as out arguments writes each decoded component straight into
        // the returned vector.
        Decode(stm, out value.x);
        Decode(stm, out value.y);
        Decode(stm, out value.z);
    }
    private static void Encode(Stream stm, Vector2 value)
    {
        Encode(stm, value.x);
        Encode(stm, value.y);
    }
    private static void Decode(Stream stm, out Vector2 value)
    {
        Decode(stm, out value.x);
        Decode(stm, out value.y);
    }
    #endregion   //Unity Type

    #region Array Type
    /// <summary>
    /// Arrays start with a zigzag int count, followed by the elements. A null array and an empty
    /// array both write a count of 0.
    /// </summary>
    private static void Encode(Stream stm, Vector3[] value)
    {
        if (value == null)
        {
            int null_count = 0;
            Encode(stm, null_count);
        }
        else
        {
            Encode(stm, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                Encode(stm, value[i].x);
                Encode(stm, value[i].y);
                Encode(stm, value[i].z);
            }
        }
    }

    private static void Decode(Stream stm, out Vector3[] value)
    {
        Int32 Count = 0;
        Decode(stm, out Count);
        // A count of 0 decodes as null, so an empty array saved here comes back as null rather
        // than as a zero-length array.
        if (Count == 0)
        {
            value = null;
        }
        else
        {
            value = new Vector3[Count];
            for(int i=0; i<Count; i++)
            {
                value[i] = new Vector3();
                Decode(stm, out value[i].x);
                Decode(stm, out value[i].y);
                Decode(stm, out value[i].z);
            }
        }
    }

    private static void Encode(Stream stm, Vector2[] value)
    {
        if (value == null)
        {
            int null_count = 0;
            Encode(stm, null_count);
        }
        else
        {
            Encode(stm, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                Encode(stm, value[i].x);
                Encode(stm, value[i].y);
            }
        }
    }

    private static void Decode(Stream stm, out Vector2[] value)
    {
        Int32 Count = 0;
        Decode(stm, out Count);
        if (Count == 0)
        {
            value = null;
        }
        else
        {
            value = new Vector2[Count];
            for (int i = 0; i < Count; i++)
            {
                value[i] = new Vector2();
                Decode(stm, out value[i].x);
                Decode(stm, out value[i].y);
            }
        }
    }

    /// <summary>
    /// Each element is a zigzag varint, so small negative indices stay one or two bytes long.
    /// </summary>
    private static void Encode(Stream stm, Int32[] value)
    {
        if (value == null)
        {
            int null_count = 0;
            Encode(stm, null_count);
        }
        else
        {
            Encode(stm, value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                Encode(stm, value[i]);
            }
        }
    }

    private static void Decode(Stream stm, out Int32[] value)
    {
        Int32 Count = 0;
        Decode(stm, out Count);
        if (Count == 0)
        {
            value = null;
        }
        else
        {
            value = new Int32[Count];
            for (int i = 0; i < Count; i++)
            {
               Decode(stm, out value[i]);
            }
        }
    }
    #endregion  // Array Type
    #endregion


    /// <summary>
    /// Saves the merged cell's tile indices and its mesh in the order version, tile indices,
    /// vertices, triangles, UVs, which LoadMapData must follow. The whole buffer is built in memory
    /// first, so the file is opened only after encoding has finished, and FileMode.Create replaces
    /// any earlier file. Any exception propagates to the caller; otherwise the method returns true.
    /// </summary>
    public static bool OutPutMapData(IsoMapLayer mapLayer)
    {
        using (MemoryStream stm = new MemoryStream())
        {
            Vector3[] summedVertices = mapLayer.m_SummedCell.meshFilter.mesh.vertices;

            int[] summedTriangles = mapLayer.m_SummedCell.meshFilter.mesh.triangles;
            Vector2[] summedUVs = mapLayer.m_SummedCell.meshFilter.mesh.uv;

            MySerializer.Encode(stm, ver);

            MySerializer.Encode(stm, mapLayer.m_SummedCell.m_TileIndices);
            MySerializer.Encode(stm, summedVertices);
            MySerializer.Encode(stm, summedTriangles);
            MySerializer.Encode(stm, summedUVs);

            using (FileStream stmOut = new FileStream(mapPath, FileMode.Create, FileAccess.Write))
            {
                stm.WriteTo(stmOut);
            }
        }
        return true;
    }

    /// <summary>
    /// Returns false only when the resource is not found. Otherwise it decodes the fields in the
    /// order OutPutMapData wrote them, assigns the tile indices to the layer, and replaces the
    /// merged cell's mesh with a newly built one.
    /// </summary>
    public static bool LoadMapData(IsoMapLayer mapLayer)
    {

        TextAsset resource;
        // Unity imports .bytes files as TextAsset, and the as cast gives null if the key names an
        // asset of another type.
        resource = Resources.Load(mapPath_rel) as TextAsset;
        if (null == resource)
        {

            return false;
        }

        

        Mesh tt_mesh = new Mesh();
        Vector3[] summedVertices;
        int[] summedTriangles;
        Vector2[] summedUVs;
        using (MemoryStream stmIn = new MemoryStream(resource.bytes))
        {
            Int32 retVer;
            Decode(stmIn, out retVer);

            // The tile indices are decoded straight into the layer's field. A count of 0 in the
            // file leaves the field null.
            mapLayer.m_SummedCell.m_TileIndices = null;
            Decode(stmIn, out mapLayer.m_SummedCell.m_TileIndices);

            Decode(stmIn, out summedVertices);

            Decode(stmIn, out summedTriangles);

            Decode(stmIn, out summedUVs);
        }

        // Vertices are assigned before triangles because Unity checks triangle indices against the
        // mesh's current vertex count. Normals are not stored, so they are recalculated.
        tt_mesh.vertices = summedVertices;
        tt_mesh.triangles = summedTriangles;
        tt_mesh.uv = summedUVs;
        tt_mesh.RecalculateNormals();

        mapLayer.m_SummedCell.meshFilter.mesh = tt_mesh;
        return true;
    }

    /// <summary>
    /// Writes the version, then one tile id per cell in row-major order. Which Encode overload is
    /// used depends on the declared type of m_TileId, and the grid size is not written to the file.
    /// </summary>
    public static bool OutPutCellData(IsoMapLayer mapLayer)
    {
        using (MemoryStream stm = new MemoryStream())
        {
            MySerializer.Encode(stm, ver);
            
            for (int y = 0; y < (int)mapLayer.TILE_COUNT.y; y++)
            {
                for (int x = 0; x < (int)mapLayer.TILE_COUNT.x; x++)
                {
                    // Row-major index: with TILE_COUNT.x = 10, the cell at x = 3, y = 2 is entry 3
                    // + 2 * 10 = 23.
                    int index = x + y * (int)mapLayer.TILE_COUNT.x;

                    IsoCellInstance cellInst = mapLayer.m_CellData[index];
                    MySerializer.Encode(stm, cellInst.m_TileId);
                }
            }

            using (FileStream stmOut = new FileStream(cellPath, FileMode.Create, FileAccess.Write))
            {
                stm.WriteTo(stmOut);
            }
        }

        return true;
    }

    /// <summary>
    /// Reads the tile ids back with the same loop as OutPutCellData. Because the file holds no
    /// dimensions, the layer's TILE_COUNT must equal the one used when the file was saved, or
    /// values land in the wrong cells.
    /// </summary>
    public static bool LoadCellData(IsoMapLayer mapLayer)
    {
        TextAsset resource;
        resource = Resources.Load(cellPath_rel) as TextAsset;
        if (null == resource)
        {

            return false;
        }
        using (MemoryStream stmIn = new MemoryStream(resource.bytes))
        {
            Int32 retVer;
            Decode(stmIn, out retVer);

            for (int y = 0; y < (int)mapLayer.TILE_COUNT.y; y++)
            {
                for (int x = 0; x < (int)mapLayer.TILE_COUNT.x; x++)
                {
                    int index = x + y * (int)mapLayer.TILE_COUNT.x;
                    IsoCellInstance cellInst = mapLayer.m_CellData[index];
                    MySerializer.Decode(stmIn, out cellInst.m_TileId);
                }
            }
        }
        return true;
    }


    /// <summary>
    /// Each record holds the definition guid string, the map location, the unique id and an alive
    /// flag. When the flag is true, six AI values follow: state, remaining time, level, damaged HP,
    /// target guid and target location. LoadObjectData reads these back with fixed types, so the
    /// values returned here must encode to the same overloads.
    /// </summary>
    public static bool OutPutObjectData(IsoObjectLayer objectLayer)
    {
        using (MemoryStream stm = new MemoryStream())
        {
            MySerializer.Encode(stm, ver);
            // The count comes first, then one record per entry in the manager's remove list, in
            // dictionary enumeration order.
            Dictionary<ulong, IsoObject> removeList = IsoMapManager.instance.m_IsoObjectManager.GetRemoveList();

            MySerializer.Encode(stm, removeList.Count);
            foreach (var item in removeList)
            {
                IsoObject temp = item.Value;

                MySerializer.Encode(stm, temp.m_GuidObjectDefString);
                MySerializer.Encode(stm, temp.m_CurrentMapLoc);

                MySerializer.Encode(stm, temp.m_UniqueId);

                AIObject aio = temp.m_AIO;
                bool isAlive = false;
                if (null != aio)
                {
                    isAlive = true;
                }
                // The flag tells the reader whether the AI block follows. Objects without an
                // AIObject write nothing after it.
                MySerializer.Encode(stm, isAlive);

                if (isAlive)
                {
                    MySerializer.Encode(stm, aio.GetCurrentStateToInt());
                    MySerializer.Encode(stm, aio.GetRealRemainedTime());
                    MySerializer.Encode(stm, aio.Level);
                    MySerializer.Encode(stm, aio.m_Health.GetDamagedHp());

                    MySerializer.Encode(stm, aio.TargetGuid);
                    MySerializer.Encode(stm, aio.TargetLoc);
                }
            }

            using (FileStream stmOut = new FileStream(objectPath, FileMode.Create, FileAccess.Write))
            {
                stm.WriteTo(stmOut);
            }
        }
        return true;
    }
    /// <summary>
    /// Holds the AI values decoded for one alive record. One instance is reused for all records, so
    /// values from an earlier record remain, but they are read only when the current record's alive
    /// flag is true.
    /// </summary>
    public struct AIReadBuffer
    {
        public Int32 m_State;
        public Int32 m_RemainedTime;
        public Int32 m_Level;
        public Int32 m_CurrentHp;
        public UInt64 m_TargetGuid;
        public Vector2 m_TargetLoc;
    }

    /// <summary>
    /// Holds the three values that every object record starts with.
    /// </summary>
    public struct ObjectReadBuffer
    {
        public string m_GuidObjectDefString;
        public Vector3 m_CurrentMapLoc;
        public UInt64 m_UniqueId;
    }
    
    /// <summary>
    /// Clears all current objects and then, for each record, raises the id generator if needed,
    /// looks up the prefab by guid, reads the optional AI block, spawns the object and restores its
    /// AI values. It returns false only when the resource is missing; a failed spawn or a truncated
    /// file throws.
    /// </summary>
    public static bool LoadObjectData(IsoMapLayer mapLayer)
    {
        ObjectReadBuffer objectBuffer = new ObjectReadBuffer();
        

        TextAsset resource;
        resource = Resources.Load(objectPath_rel) as TextAsset;
        if (null == resource)
        {

            return false;
        }

        

        using (MemoryStream stmIn = new MemoryStream(resource.bytes))
        {
            Int32 retVer;
            Decode(stmIn, out retVer);

            AIReadBuffer tmpAIBuffer = new AIReadBuffer();

            // All objects are destroyed before any record is decoded, so an exception later leaves
            // the layer empty or only partly loaded.
            IsoMapManager.instance.m_IsoObjectManager.DestroyAll();
            int Count = 0;
            MySerializer.Decode(stmIn, out Count);
            for (int i = 0; i < Count; i++)
            {
                Decode(stmIn, out objectBuffer.m_GuidObjectDefString);
                Decode(stmIn, out objectBuffer.m_CurrentMapLoc);
                Decode(stmIn, out objectBuffer.m_UniqueId);

                // Keeps the generator at or above every loaded id. For example, loading ids 5, 12
                // and 7 leaves m_CurrentNumber at 12, if it was lower.
                if (IdGenerator.instance.m_CurrentNumber < objectBuffer.m_UniqueId)
                {
                    IdGenerator.instance.m_CurrentNumber = objectBuffer.m_UniqueId;
                }

                MyGuid strGuid = new MyGuid(objectBuffer.m_GuidObjectDefString);
                IsoDefObjectSet defSet = IsoMapManager.m_ObjectLayer.GetObjectSet();

                // When no prefab matches, io is null and nothing is spawned. The record is still
                // read to its end, AI block included, so the next record starts at the right byte.
                GameObject go = defSet.GetPrefabByGuid(strGuid);
                IsoObject io = (null != go) ? go.GetComponent<IsoObject>() : null;
                IsoObject retObject = null;

                bool isAlive = false;
                MySerializer.Decode(stmIn, out isAlive);
                if (isAlive)
                {
                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_State);

                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_RemainedTime);
                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_Level);
                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_CurrentHp);

                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_TargetGuid);
                    MySerializer.Decode(stmIn, out tmpAIBuffer.m_TargetLoc);
                }

                if (null != io)
                {
                    // Level is -1 for objects without AI. Otherwise the ushort cast keeps 0
                    // through 65535 unchanged and wraps a negative stored value, such as -1, to
                    // 65535.
                    Int32 level = -1;
                    if (isAlive)
                        level = (ushort)tmpAIBuffer.m_Level;
                    bool forceSpawn = false;
                    // The object is spawned in the tile that contains its saved world position.
                    // Every loaded object spawns as Relation.Enemy with forceSpawn false, and a
                    // refused spawn throws, which abandons the remaining records.
                    Vector2 index = IsoMapManager.m_ObjectLayer.GetTileIndexFromWorldPos(objectBuffer.m_CurrentMapLoc);
                    if (!IsoMapManager.m_ObjectLayer.SpawnObject(io.gameObject, index, out retObject,
                                                                    objectBuffer.m_UniqueId, Relation.Enemy,
                                                                    level,
                                                                    forceSpawn))
                        throw new System.Exception();

                    // The spawn places the object by tile index, so the exact saved position is
                    // written back afterwards.
                    retObject.m_CurrentMapLoc = objectBuffer.m_CurrentMapLoc;
                }
                // AI values are applied only to alive records that actually spawned. The state is
                // set after level, health, timer and target have been restored.
                if (isAlive)
                {
                    if (null != retObject)
                    {
                        AIObject aio = retObject.m_AIO;
                        aio.Level = (ushort)tmpAIBuffer.m_Level;
                        aio.m_Health.SetDamagedHp(tmpAIBuffer.m_CurrentHp);

                        aio.SetRemainedTime(tmpAIBuffer.m_RemainedTime);
                        aio.TargetGuid = tmpAIBuffer.m_TargetGuid;
                        aio.TargetLoc = tmpAIBuffer.m_TargetLoc;

                        aio.SetCurrentStateFromInt(tmpAIBuffer.m_State);
                    }
                }
            }

        }
        return true;
    }
    
    // The other names the map and object layers use for the writers, readers and deleters here.
    public static bool SaveSummed(IsoMapLayer mapLayer) { return OutPutMapData(mapLayer); }
    public static bool SaveCell(IsoMapLayer mapLayer) { return OutPutCellData(mapLayer); }
    public static bool LoadCell(IsoMapLayer mapLayer) { return LoadCellData(mapLayer); }
    public static bool Save<T>(IsoObjectLayer objectLayer) { return OutPutObjectData(objectLayer); }
    public static bool Load<T>(IsoObjectLayer objectLayer) { return LoadObjectData(objectLayer); }
    public static void DeleteCell() { DeleteCellData(); }
    public static void DeleteSummed() { DeleteMapData(); }
    public static void DeleteFile<T>() { DeleteObjectData(); }

    /// <summary>
    /// File.Delete does nothing when the file does not exist. These methods remove only the
    /// absolute files under Application.dataPath.
    /// </summary>
    public static void DeleteObjectData()
    {
        File.Delete(objectPath);
    }

    public static void DeleteCellData()
    {
        File.Delete(cellPath);
    }

    public static void DeleteMapData()
    {
        File.Delete(mapPath);
    }
}
