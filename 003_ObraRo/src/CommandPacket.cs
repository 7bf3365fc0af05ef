// The replay command and the replay record are protocol types with hashed names (001); the
// replay queue (StateCommandQueue) calls them CommandPacket and ReplayData.
global using CommandPacket = GameProtocol.__n14c85afd45ee6028313acea4;
global using ReplayData = GameProtocol.__nc3cc23dd4a7202e19f344b6a;
