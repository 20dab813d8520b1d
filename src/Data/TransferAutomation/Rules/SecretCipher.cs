using System;
using System.Security.Cryptography;
using System.Text;

namespace SelneNor.Data.TransferAutomation.Rules {
	/// <summary>
	/// Encrypts stored secrets with the platform's data protection for the current user
	/// (DPAPI on Windows, Mono's managed protection elsewhere). Cipher text is Base64.
	/// </summary>
	internal static class SecretCipher {

		private static readonly byte[] _Entropy = Encoding.UTF8.GetBytes("SelneNor.TransferAutomation.Secret.v1");

		public static string Encrypt(string plain) {
			if (string.IsNullOrEmpty(plain)) return "";
			byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), _Entropy, DataProtectionScope.CurrentUser);
			return Convert.ToBase64String(data);
		}

		public static string Decrypt(string cipher) {
			if (string.IsNullOrEmpty(cipher)) return "";
			byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(cipher), _Entropy, DataProtectionScope.CurrentUser);
			return Encoding.UTF8.GetString(data);
		}
	}
}
