// Stand-in for Unity's textures (engine is not rebuilt): no pixels; LoadImage keeps the file bytes and EncodeToPNG gives them back.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public enum TextureFormat
	{
		Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5
	}

	public class Texture2D : Texture
	{
		private byte[] m_Bytes = new byte[0];

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		// Fails on no data; a PNG's size is read from its header.
		public bool LoadImage(byte[] data)
		{
			if (data == null || data.Length == 0) return false;
			m_Bytes = data;
			if (data.Length >= 24 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				width = data[16] << 24 | data[17] << 16 | data[18] << 8 | data[19];
				height = data[20] << 24 | data[21] << 16 | data[22] << 8 | data[23];
			}
			return true;
		}

		public byte[] EncodeToPNG()
		{
			return m_Bytes;
		}
	}
}
