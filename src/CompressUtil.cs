using System.IO;
using System.IO.Compression;

/// <summary>
/// Packet compression: GZip. Decompress is the exact inverse of Compress; the server uses the same pair.
/// </summary>
public static class CompressUtil
{
	public static byte[] Compress(byte[] plainData)
	{
		using (MemoryStream output = new MemoryStream())
		{
			using (GZipStream gzip = new GZipStream(output, CompressionMode.Compress))
			{
				gzip.Write(plainData, 0, plainData.Length);
			}
			return output.ToArray();
		}
	}

	public static byte[] Decompress(byte[] compressedData)
	{
		using (GZipStream gzip = new GZipStream(new MemoryStream(compressedData), CompressionMode.Decompress))
		using (MemoryStream output = new MemoryStream())
		{
			gzip.CopyTo(output);
			return output.ToArray();
		}
	}
}
