using System;
using System.Collections.Generic;
using System.Linq;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.Validation;

namespace SelneNor.Data.TransferAutomation.Rules {
	/// <summary>
	/// Checks and secrets of transfer accounts.
	/// </summary>
	public class TransferAccountRules : RulesBase {

		/// <summary>
		/// A user name, and a password (typed twice alike unless it is the stored encrypted one) or,
		/// for SFTP only, a private key.
		/// </summary>
		public bool HasRequiredFields(TransferAccount account) {
			ClearMessages();
			if (account == null) {
				AddMessage("No account given.");
				return false;
			}
			if (string.IsNullOrWhiteSpace(account.Username)) AddMessage("User name is required.");
			if (account.UsePassword) {
				if (string.IsNullOrEmpty(account.Password)) {
					AddMessage("Password is required.");
				} else if (!account.PasswordEncrypted && account.Password != (account.PasswordCompare ?? "")) {
					AddMessage("Passwords do not match.");
				}
			} else {
				if (account.AcctType != AccountType.SFTP) AddMessage("Key authentication is only available for SFTP accounts.");
				if (string.IsNullOrEmpty(account.KeyInfo)) AddMessage("A private key is required.");
			}
			return !HasMessages;
		}

		/// <summary>
		/// True when another account (a different id) has the same user name, ignoring case and
		/// outer spaces, and the same account type.
		/// </summary>
		public bool HasExistingMatch(TransferAccount probe, IEnumerable<TransferAccount> accounts) {
			if (probe == null || accounts == null) return false;
			string name = (probe.Username ?? "").Trim();
			return accounts.Any(x => x != null && x.UniqueId != probe.UniqueId && x.AcctType == probe.AcctType &&
				string.Equals((x.Username ?? "").Trim(), name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>True when every character is 7-bit ASCII.</summary>
		public bool IsASCII(string value) {
			if (value == null) return false;
			return value.All(c => c <= 127);
		}

		/// <summary>The plain text of a stored (encrypted) secret of the account.</summary>
		public string DecryptString(TransferAccount account, string cipher) {
			return SecretCipher.Decrypt(cipher);
		}

		/// <summary>
		/// The plain secret for connecting: the password, or the private-key text when the account
		/// does not use a password.
		/// </summary>
		public string RetrievePassword(TransferAccount account) {
			if (account == null) throw new ArgumentNullException("account");
			if (account.UsePassword) {
				return account.PasswordEncrypted ? SecretCipher.Decrypt(account.Password) : (account.Password ?? "");
			}
			return account.KeyEncrypted ? SecretCipher.Decrypt(account.KeyInfo) : (account.KeyInfo ?? "");
		}

		/// <summary>Encrypts the plain secrets of the account once and sets their flags.</summary>
		internal static void ProtectSecrets(TransferAccount account) {
			if (!account.PasswordEncrypted && !string.IsNullOrEmpty(account.Password)) {
				account.Password = SecretCipher.Encrypt(account.Password);
				account.PasswordEncrypted = true;
			}
			if (!account.KeyEncrypted && !string.IsNullOrEmpty(account.KeyInfo)) {
				account.KeyInfo = SecretCipher.Encrypt(account.KeyInfo);
				account.KeyEncrypted = true;
			}
		}
	}
}
