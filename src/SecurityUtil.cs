using System;
using System.Security.Cryptography;
using System.Text;

/// <summary>
/// Packet cipher: AES (CBC) with the key below. Each packet starts with its own random IV.
/// Decrypt is the exact inverse of Encrypt; the server uses the same pair.
/// </summary>
public static class SecurityUtil
{
	private const int IV_SIZE = 16;
	private static readonly byte[] KEY = Encoding.ASCII.GetBytes("Game.Network.Packet.Key.32Bytes!");

	public static byte[] Encrypt(byte[] plainData)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = KEY;
			byte[] iv = RandomNumberGenerator.GetBytes(IV_SIZE);
			byte[] cipher = aes.EncryptCbc(plainData, iv);
			byte[] result = new byte[IV_SIZE + cipher.Length];
			Buffer.BlockCopy(iv, 0, result, 0, IV_SIZE);
			Buffer.BlockCopy(cipher, 0, result, IV_SIZE, cipher.Length);
			return result;
		}
	}

	public static byte[] Decrypt(byte[] encryptedData)
	{
		using (Aes aes = Aes.Create())
		{
			aes.Key = KEY;
			return aes.DecryptCbc(new ReadOnlySpan<byte>(encryptedData, IV_SIZE, encryptedData.Length - IV_SIZE),
				new ReadOnlySpan<byte>(encryptedData, 0, IV_SIZE));
		}
	}
}
