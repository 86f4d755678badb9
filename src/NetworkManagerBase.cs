/*
 * Provides overridable byte-array hooks for network payloads. Each hook passes its input straight
 * to SecurityUtil or CompressUtil and returns that helper's result, so a subclass can replace any
 * single step.
 */
using UnityEngine;

[AddComponentMenu("Project/Global/Managers/Network/NetworkManagerBase")]
public class NetworkManagerBase : MonoBehaviour
{
	public virtual byte[] EncryptData(byte[] plainData)
	{
		return SecurityUtil.Encrypt(plainData);
	}
	
	public virtual byte[] DecryptData(byte[] encryptedData)
	{
		return SecurityUtil.Decrypt(encryptedData);
	}

	public virtual byte[] CompressData(byte[] plainData)
	{
		return CompressUtil.Compress(plainData);
	}
	
	public virtual byte[] DecompressData(byte[] compressedData)
	{
		return CompressUtil.Decompress(compressedData);
	}
}
