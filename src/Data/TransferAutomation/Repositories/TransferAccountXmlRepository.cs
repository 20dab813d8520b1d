/*
 * Keeps transfer accounts as TransferAccount elements in one XML file, identified by an integer
 * AcctId. GetAllAsDataSet gives a three-column list for display that leaves out the secrets, and
 * GetByUniqueId rebuilds one full account. Save and DeleteByUniqueId load, edit and rewrite the
 * whole file under its lock. Save passes the secrets to TransferAccountRules.ProtectSecrets on a
 * separate object, so the caller's account keeps the values it was given.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using SelneNor.Common;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;

namespace SelneNor.Data.TransferAutomation.Repositories {
	/// <summary>
	/// Accounts kept in TransferAccounts.xml in the connection's data folder; secrets are stored encrypted.
	/// </summary>
	public class TransferAccountXmlRepository : ITransferAccountRepository<TransferAccount, int> {

		private readonly XmlDataFile _File;

		public TransferAccountXmlRepository(ConnectionInfo connection) {
			_File = new XmlDataFile(connection, "TransferAccounts.xml", "TransferAccounts");
		}

		public DataSet GetAllAsDataSet() {
			DataTable table = new DataTable("TransferAccounts");
			table.Columns.Add("AcctId", typeof(int));
			table.Columns.Add("Username", typeof(string));
			table.Columns.Add("AcctType", typeof(string));
			foreach (XElement e in _File.Load().Elements("TransferAccount")) {
				table.Rows.Add(XmlDataFile.Int(e, "AcctId"), XmlDataFile.Str(e, "Username"), XmlDataFile.Enum<AccountType>(e, "AcctType").ToString());
			}
			// AcceptChanges marks the added rows as unchanged, so the table starts with no pending
			// edits.
			table.AcceptChanges();
			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			return ds;
		}

		/// <summary>A new object with the stored values (secrets encrypted, flags set), or null.</summary>
		public TransferAccount GetByUniqueId(int id) {
			XElement e = _File.Load().Elements("TransferAccount").FirstOrDefault(x => XmlDataFile.Int(x, "AcctId") == id);
			if (e == null) return null;
			TransferAccount account = new TransferAccount {
				UniqueId = XmlDataFile.Int(e, "AcctId"),
				Username = XmlDataFile.Str(e, "Username"),
				AcctType = XmlDataFile.Enum<AccountType>(e, "AcctType"),
				UsePassword = XmlDataFile.Bool(e, "UsePassword"),
				Password = XmlDataFile.Str(e, "Password"),
				PasswordEncrypted = XmlDataFile.Bool(e, "PasswordEncrypted"),
				KeyInfo = XmlDataFile.Str(e, "KeyInfo"),
				KeyEncrypted = XmlDataFile.Bool(e, "KeyEncrypted")
			};
			// The stored password is its own confirmation.
			account.PasswordCompare = account.Password;
			return account;
		}

		/// <summary>
		/// Inserts (id below 1: the next positive id, written back onto the account) or updates.
		/// Plain secrets are written encrypted; the object keeps its values.
		/// </summary>
		public void Save(TransferAccount account) {
			if (account == null) throw new ArgumentNullException("account");
			// A scratch account that carries only the secret fields goes through ProtectSecrets,
			// so the caller's account is not handed to it; null secrets become empty strings
			// first.
			TransferAccount stored = new TransferAccount {
				Password = account.Password ?? "",
				PasswordEncrypted = account.PasswordEncrypted,
				KeyInfo = account.KeyInfo ?? "",
				KeyEncrypted = account.KeyEncrypted
			};
			TransferAccountRules.ProtectSecrets(stored);
			lock (_File.Lock) {
				XElement root = _File.Load();
				int id = account.UniqueId;
				if (id < 1) {
					// A new id is one more than the larger of the highest stored AcctId and the
					// root's LastId; e.g. stored ids 2 and 5 with LastId 7 give 8. Because LastId
					// remembers the last id issued, an id freed by a delete is not issued again.
					int max = root.Elements("TransferAccount").Select(x => XmlDataFile.Int(x, "AcctId")).DefaultIfEmpty(0).Max();
					id = Math.Max(max, XmlDataFile.Int(root, "LastId")) + 1;
					root.SetAttributeValue("LastId", id);
				} else {
					// An update drops the old element first; a positive id that has no element is
					// added with that id, and LastId is left unchanged.
					root.Elements("TransferAccount").Where(x => XmlDataFile.Int(x, "AcctId") == id).Remove();
				}
				root.Add(new XElement("TransferAccount",
					new XAttribute("AcctId", id),
					new XAttribute("Username", account.Username ?? ""),
					new XAttribute("AcctType", account.AcctType.ToString()),
					new XAttribute("UsePassword", account.UsePassword),
					new XAttribute("Password", stored.Password),
					new XAttribute("PasswordEncrypted", stored.PasswordEncrypted),
					new XAttribute("KeyInfo", stored.KeyInfo),
					new XAttribute("KeyEncrypted", stored.KeyEncrypted)));
				_File.Save(root);
				// The id is written back only after the file is saved, so a failed save leaves the
				// account's id as it was.
				account.UniqueId = id;
			}
		}

		public void DeleteByUniqueId(int id) {
			lock (_File.Lock) {
				XElement root = _File.Load();
				// Deleting an unknown id still rewrites the file, with no change.
				root.Elements("TransferAccount").Where(x => XmlDataFile.Int(x, "AcctId") == id).Remove();
				_File.Save(root);
			}
		}
	}
}
