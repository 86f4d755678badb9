using System.Security.Cryptography;
using System.Text;

/// <summary>
/// AES-CBC for the game's own saved files: the key comes from the mask string, the IV from the
/// file name, so a file decodes only with the mask and name it was encoded with.
/// </summary>
public class Utils
{
	public static byte[] AES_CBC_Encodeing(byte[] data, string mask, string name)
	{
		using (Aes aes = MakeAes(mask, name))
		{
			return aes.EncryptCbc(data, aes.IV);
		}
	}

	public static byte[] AES_CBC_Decoding(byte[] data, string mask, string name)
	{
		using (Aes aes = MakeAes(mask, name))
		{
			return aes.DecryptCbc(data, aes.IV);
		}
	}

	private static Aes MakeAes(string mask, string name)
	{
		Aes aes = Aes.Create();
		aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(mask));
		aes.IV  = MD5.HashData(Encoding.UTF8.GetBytes(name));
		return aes;
	}
}
