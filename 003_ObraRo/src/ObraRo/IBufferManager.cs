namespace ObraRo
{
	/// <summary>
	/// A source of byte buffers (BinaryPool and its per-size pools).
	/// </summary>
	public interface IBufferManager
	{
		byte[] _allocBuffer_(int length);
		void _freeBuffer_(byte[] buffer);
	}
}
