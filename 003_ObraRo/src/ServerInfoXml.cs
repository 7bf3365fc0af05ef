/// <summary>
/// Plain holder of one server entry: index, address, type, name and id.
/// </summary>
public class ServerInfoXml
{
    public int _index;
    public string _serveraddress;
    public ServerTypeEnum _servertype;
    public string _servername;
    public string _serverid;
}
