using System;
using System.Security.Cryptography;
using System.Text;

namespace DRAROTIA.Core.Extensions
{
	/// <summary>
	/// Reversible encryption for stored passwords and settings: AES-256 (CBC, PKCS7) with a fixed
	/// application key, written as Base64. The same text always gives the same result, because
	/// callers compare stored passwords in encrypted form. Base64 holds no ';' or quote, so the
	/// result can be kept in ';'-separated settings and SQL literals.
	/// </summary>
	public static class EncryptHelper
	{
		private static readonly byte[] key = SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes("DRAROTIA.Core/EncryptHelper/Key"));
		private static readonly byte[] iv = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes("DRAROTIA.Core/EncryptHelper/IV"));

		/// <summary>
		/// Null is encrypted as the empty string, so the result is never empty.
		/// </summary>
		public static string Encrypt(this string text)
		{
			byte[] plain = Encoding.UTF8.GetBytes(text ?? "");
			using (Aes aes = CreateAes())
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
			}
		}

		/// <summary>
		/// Null or empty gives "". Text that Encrypt did not write throws (FormatException or
		/// CryptographicException).
		/// </summary>
		public static string Decrypt(this string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return "";
			}
			byte[] cipher = Convert.FromBase64String(text);
			using (Aes aes = CreateAes())
			using (ICryptoTransform decryptor = aes.CreateDecryptor())
			{
				return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
			}
		}

		private static Aes CreateAes()
		{
			Aes aes = Aes.Create();
			aes.Mode = CipherMode.CBC;
			aes.Padding = PaddingMode.PKCS7;
			aes.Key = key;
			aes.IV = iv;
			return aes;
		}
	}
}
