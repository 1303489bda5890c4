/*
 * Gathers single written bytes in memory and returns a copy of all of them.
 */
using System.IO;

public class ByteArray {

	private MemoryStream stream;
	private BinaryWriter writer;
	
	public ByteArray()
	{
		stream = new MemoryStream();
		writer = new BinaryWriter(stream);
	}
	
	public void writeByte (byte value)
	{
		writer.Write(value);
	}
	
	public byte[] GetAllBytes()
	{
		byte[] bytes = new byte[stream.Length];
		// Rewinds for the read; the read leaves the position at the end, so later writes still
		// append.
		stream.Position=0;
		stream.Read(bytes, 0, bytes.Length); 
		return bytes;
	}
	
}
