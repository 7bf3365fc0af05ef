/*
 * Declares a protobuf-net reply describing a room with twenty-one fields: a RET status, a repeated
 * ulong player-id list, and nineteen required scalars made up of two ulongs, fourteen ints and
 * three strings. Fields 16 to 21 carry two-byte keys, and fields with other numbers read from the
 * wire are held in the extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameMessages
{
  [global::ProtoBuf.ProtoContract()]
  public sealed class RoomInfoReply : global::ProtoBuf.IExtensible
  {
    private GameProtocol.RET _status;
    private ulong _roomId;
    private int _maxPlayers;
    private int _playerCount;
    private int _mode;
    private int _difficulty;
    private string _roomName;
    /// <summary>
    /// The player-id list is readonly and created with the object; callers add to PlayerIds, and
    /// protobuf-net appends decoded ids to this instance.
    /// </summary>
    private readonly List<ulong> _playerIds = new List<ulong>();
    private int _map;
    private int _timeLimit;
    private int _round;
    private string _hostName;
    private int _hostLevel;
    private int _ping;
    private int _region;
    private int _capacity;
    private int _spectators;
    private int _locked;
    private ulong _ownerId;
    private string _joinCode;
    private int _version;
    private global::ProtoBuf.IExtension extensionObject;
    public RoomInfoReply() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GameProtocol.RET Status
    {
      get { return this._status; }
      set { this._status = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong RoomId
    {
      get { return this._roomId; }
      set { this._roomId = value; }
    }
    /// <summary>
    /// MaxPlayers, PlayerCount and Capacity are separate fields; nothing in this class keeps
    /// PlayerCount within either limit or in step with PlayerIds.Count.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int MaxPlayers
    {
      get { return this._maxPlayers; }
      set { this._maxPlayers = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int PlayerCount
    {
      get { return this._playerCount; }
      set { this._playerCount = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Mode
    {
      get { return this._mode; }
      set { this._mode = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Difficulty
    {
      get { return this._difficulty; }
      set { this._difficulty = value; }
    }
    /// <summary>
    /// RoomName is field 7, key (7 &lt;&lt; 3) | 2 = 58, then a UTF-8 byte count and the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string RoomName
    {
      get { return this._roomName; }
      set { this._roomName = value; }
    }
    /// <summary>
    /// Unpacked: each id is its own record with key byte 64 then a varint, so four ids below 128
    /// cost eight bytes; an empty list writes nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<ulong> PlayerIds
    {
      get { return this._playerIds; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Map
    {
      get { return this._map; }
      set { this._map = value; }
    }
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int TimeLimit
    {
      get { return this._timeLimit; }
      set { this._timeLimit = value; }
    }
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Round
    {
      get { return this._round; }
      set { this._round = value; }
    }
    /// <summary>
    /// HostName is length-delimited under key (12 &lt;&lt; 3) | 2 = 98.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string HostName
    {
      get { return this._hostName; }
      set { this._hostName = value; }
    }
    [global::ProtoBuf.ProtoMember(13, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int HostLevel
    {
      get { return this._hostLevel; }
      set { this._hostLevel = value; }
    }
    [global::ProtoBuf.ProtoMember(14, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Ping
    {
      get { return this._ping; }
      set { this._ping = value; }
    }
    /// <summary>
    /// Region at field 15 still has a one-byte key, 120.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Region
    {
      get { return this._region; }
      set { this._region = value; }
    }
    /// <summary>
    /// From Capacity on, keys exceed 127: field 16 gives 16 &lt;&lt; 3 = 128, written as the two
    /// bytes 0x80 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Capacity
    {
      get { return this._capacity; }
      set { this._capacity = value; }
    }
    [global::ProtoBuf.ProtoMember(17, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Spectators
    {
      get { return this._spectators; }
      set { this._spectators = value; }
    }
    /// <summary>
    /// Locked is an int, not a bool, so any int value round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(18, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Locked
    {
      get { return this._locked; }
      set { this._locked = value; }
    }
    /// <summary>
    /// OwnerId is a ulong under key 152, two bytes, followed by up to ten varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(19, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong OwnerId
    {
      get { return this._ownerId; }
      set { this._ownerId = value; }
    }
    /// <summary>
    /// JoinCode is length-delimited under key (20 &lt;&lt; 3) | 2 = 162, two bytes, then its UTF-8
    /// length and bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(20, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string JoinCode
    {
      get { return this._joinCode; }
      set { this._joinCode = value; }
    }
    /// <summary>
    /// Version is the last field, 21, with key 168; like the other required ints it is written even
    /// at zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(21, IsRequired = true, DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int Version
    {
      get { return this._version; }
      set { this._version = value; }
    }
    /// <summary>
    /// Explicit IExtensible member; the library call creates the unknown-field store on demand when
    /// createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
    }
  }
}
