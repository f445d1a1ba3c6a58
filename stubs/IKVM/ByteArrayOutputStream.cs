// Stand-in for IKVM's java.io.ByteArrayOutputStream: an in-memory byte buffer, here a .NET
// MemoryStream with the Java member the Tax report plug-in calls.
namespace java.io
{
	public class ByteArrayOutputStream : System.IO.MemoryStream
	{
		public byte[] toByteArray()
		{
			return ToArray();
		}
	}
}
