/// <summary>
/// Plain record of a troop as an integer type, a level and a count.
/// </summary>
public class Troop
{
	public int m_Type;
	public int m_Level;
	public int m_Count;
}
