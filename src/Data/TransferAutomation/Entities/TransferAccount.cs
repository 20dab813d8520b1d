namespace SelneNor.Data.TransferAutomation.Entities {
	/// <summary>
	/// A login for a remote host: a password, or (SFTP only) a private key.
	/// </summary>
	public class TransferAccount : EntityBase {
		/// <summary>AcctId: 0 = new, below 0 = a temporary id of an unsaved row, above 0 = stored.</summary>
		public int UniqueId { get; set; }
		public string Username { get; set; } = "";
		public AccountType AcctType { get; set; } = AccountType.FTP;
		/// <summary>True = password login; false = private key login.</summary>
		public bool UsePassword { get; set; } = true;
		public string Password { get; set; } = "";
		/// <summary>The confirmation of a typed password. A loaded account carries its stored password here.</summary>
		public string PasswordCompare { get; set; } = "";
		public bool PasswordEncrypted { get; set; }
		/// <summary>The private key text; never null.</summary>
		public string KeyInfo { get; set; } = "";
		public bool KeyEncrypted { get; set; }
	}
}
