/*
 * Round-trip tests for the XML account and job repositories, plus direct tests of the rule
 * classes. Each test gets its own temp folder wrapped in a ConnectionInfo, the repositories write
 * their files there, and Dispose deletes it afterwards. The account and job tests save an entity,
 * read the raw files to prove secrets are not stored as plain text, then reload and compare every
 * field. The rules tests call HasExistingMatch, HasRequiredFields, Format and the counter helpers
 * with no storage at all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SelneNor.Common;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Repositories;
using SelneNor.Data.TransferAutomation.Rules;
using Xunit;

namespace SelneNor.Win.TransferAutomation.Tests {
	public class DataTests : IDisposable {

		/// <summary>
		/// The folder name is unique per test instance, and xUnit creates a new instance for each
		/// test, so tests never share files.
		/// </summary>
		private readonly string _Folder;
		private readonly ConnectionInfo _Connection;

		public DataTests() {
			_Folder = Path.Combine(Path.GetTempPath(), "ta-data-" + Guid.NewGuid().ToString("N"));
			_Connection = new ConnectionInfo("Test", _Folder);
		}

		/// <summary>
		/// Runs after each test. The recursive delete removes every file the repositories wrote,
		/// and the Exists check covers a test that never caused the folder to be created.
		/// </summary>
		public void Dispose() {
			if (Directory.Exists(_Folder)) Directory.Delete(_Folder, true);
		}

		/// <summary>
		/// Joins every file's text so that one DoesNotContain proves a secret appears in none of
		/// them.
		/// </summary>
		private static string ReadAllFiles(string folder) {
			return string.Join("\n", Directory.GetFiles(folder).Select(File.ReadAllText));
		}

		[Fact]
		public void AccountSurvivesSaveAndReloadWithSecretsEncryptedOnDisk() {
			TransferAccountXmlRepository repo = new TransferAccountXmlRepository(_Connection);
			// The account starts with a negative id, and Save is expected to replace it with a
			// positive one. Key text is set while UsePassword is false, so both secrets get
			// stored.
			TransferAccount account = new TransferAccount { UniqueId = -3, Username = "alice", AcctType = AccountType.SFTP, UsePassword = false, Password = "pw-Secret1", PasswordCompare = "pw-Secret1", KeyInfo = "-----BEGIN KEY-----\nabc\n-----END KEY-----\n" };
			repo.Save(account);
			Assert.True(account.UniqueId > 0);

			TransferAccount second = new TransferAccount { Username = "bob", Password = "x", PasswordCompare = "x" };
			repo.Save(second);
			// Ids grow with each newly saved account.
			Assert.True(second.UniqueId > account.UniqueId);

			string disk = ReadAllFiles(_Folder);
			Assert.DoesNotContain("pw-Secret1", disk);
			Assert.DoesNotContain("BEGIN KEY", disk);

			TransferAccount loaded = repo.GetByUniqueId(account.UniqueId);
			// Each GetByUniqueId returns a fresh object, so changes made to one loaded copy never
			// show up in another.
			Assert.NotSame(loaded, repo.GetByUniqueId(account.UniqueId));
			Assert.Equal("alice", loaded.Username);
			Assert.Equal(AccountType.SFTP, loaded.AcctType);
			Assert.False(loaded.UsePassword);
			Assert.False(loaded.Modified);
			// Secrets come back still encrypted, as PasswordEncrypted and KeyEncrypted show. They
			// are turned back into plain text only through TransferAccountRules.
			Assert.True(loaded.PasswordEncrypted);
			Assert.True(loaded.KeyEncrypted);
			TransferAccountRules rules = new TransferAccountRules();
			// While UsePassword is false, RetrievePassword returns the key text. Once it is set to
			// true, the same call returns the password.
			Assert.Equal(account.KeyInfo, rules.RetrievePassword(loaded));
			Assert.Equal(account.KeyInfo, rules.DecryptString(loaded, loaded.KeyInfo));
			loaded.UsePassword = true;
			Assert.Equal("pw-Secret1", rules.RetrievePassword(loaded));

			// A second save of the loaded (already encrypted) account does not encrypt again.
			repo.Save(loaded);
			// Saving an account whose secrets are already flagged as encrypted must leave them
			// decryptable to the original password.
			Assert.Equal("pw-Secret1", rules.RetrievePassword(repo.GetByUniqueId(account.UniqueId)));

			System.Data.DataTable table = repo.GetAllAsDataSet().Tables[0];
			Assert.Equal(2, table.Rows.Count);
			// The data set holds the account type as its enum name, and a row is found by the
			// AcctId column.
			Assert.Equal("SFTP", table.Select("AcctId = " + account.UniqueId)[0]["AcctType"]);

			repo.DeleteByUniqueId(second.UniqueId);
			// After a delete, the lookup returns null rather than throwing.
			Assert.Null(repo.GetByUniqueId(second.UniqueId));
		}

		[Fact]
		public void JobSurvivesSaveAndReloadWithEveryField() {
			TransferJobRules rules = new TransferJobRules();
			TransferJob job = new TransferJob { TransferName = "Nightly", TransferGroup = "Ops", IsActive = true };
			// Assigns the job's Guid before saving; every repository lookup below uses it.
			rules.GenerateUniqueId(job);
			job.SourceInfo = new LocationInfo { LocationType = LocationType.Win, Path = "/data/out" };
			job.DestinationInfo = new LocationInfo { LocationType = LocationType.SFTP, HostName = "127.0.0.1", Port = 2222, Path = "/in", Fingerprint = "ssh-ed25519 AA:BB", UserId = 7 };
			job.RulesInfo.RecurseFolders = true;
			job.RulesInfo.ExcludedFolders = "tmp|old";
			job.RulesInfo.ExcludedFiles = "*.bak";
			job.RulesInfo.MaxFileSize = 12;
			job.RulesInfo.AllowedExtensions = "txt,csv";
			job.RulesInfo.JobCompletionAction = JobCompletionAction.Archive;
			job.RulesInfo.ArchiveLocation = "/data/archive";
			job.CompressionInfo.Enabled = true;
			job.CompressionInfo.KeepFolders = true;
			job.CompressionInfo.ExcludeEmptyFiles = true;
			job.CompressionInfo.FilesPerPackage = 5;
			job.CompressionInfo.Password = "zip-Secret2";
			// Adds the default compression name parts. Together with the counter added next, the
			// whole list is compared part by part after the reload.
			rules.CreateDefaultCompressionFileNameParts(job);
			// The value "1|3" holds a start value and a padding width, as the counter test below
			// shows: start 1, three digits.
			FileNamePart counter = new FileNamePart { PartType = PartType.Counter, Value = "1|3" };
			rules.GenerateUniqueId(counter);
			job.CompressionInfo.AddFileNamePart(counter);
			job.LoggingInfo.Enabled = true;
			job.LoggingInfo.LogFilePath = "/var/log/x";
			job.LoggingInfo.Email = "a@b.c";
			job.LoggingInfo.SMTPServer = "smtp";
			job.LoggingInfo.ShowFileTransferPercentage = true;
			job.SchedulingInfo.Enabled = true;
			job.SchedulingInfo.Frequency = Frequency.Weekly;
			job.SchedulingInfo.Tuesday = true;
			job.SchedulingInfo.Sunday = true;
			job.SchedulingInfo.Monthly = Monthly.Day;
			job.SchedulingInfo.Other = 15;
			job.SchedulingInfo.Daily = Daily.Every;
			job.SchedulingInfo.DailyRunTime = DateTime.Today.AddHours(6.5);
			job.SchedulingInfo.IntervalFrequency = 4;
			job.SchedulingInfo.Interval = Interval.Minutes;
			// The job is flagged modified before the save, and the reload must come back
			// unmodified.
			job.Modified = true;

			TransferJobXmlRepository repo = new TransferJobXmlRepository(_Connection);
			repo.Save(job);
			// The compression password is also stored encrypted on disk.
			Assert.DoesNotContain("zip-Secret2", ReadAllFiles(_Folder));

			TransferJob loaded = repo.GetByUniqueId(job.UniqueId);
			Assert.NotSame(loaded, repo.GetByUniqueId(job.UniqueId));
			Assert.False(loaded.Modified);
			// Comparing object arrays fails with a single message that shows every field side by
			// side.
			Assert.Equal(new object[] { job.UniqueId, "Nightly", "Ops", true }, new object[] { loaded.UniqueId, loaded.TransferName, loaded.TransferGroup, loaded.IsActive });
			foreach (var pair in new[] { Tuple.Create(job.SourceInfo, loaded.SourceInfo), Tuple.Create(job.DestinationInfo, loaded.DestinationInfo) }) {
				Assert.Equal(
					new object[] { pair.Item1.LocationType, pair.Item1.HostName, pair.Item1.Port, pair.Item1.Path, pair.Item1.Fingerprint, pair.Item1.UserId },
					new object[] { pair.Item2.LocationType, pair.Item2.HostName, pair.Item2.Port, pair.Item2.Path, pair.Item2.Fingerprint, pair.Item2.UserId });
			}
			RulesInfo r = loaded.RulesInfo;
			Assert.Equal(new object[] { true, "tmp|old", "*.bak", 12, "txt,csv", JobCompletionAction.Archive, "/data/archive" },
				new object[] { r.RecurseFolders, r.ExcludedFolders, r.ExcludedFiles, r.MaxFileSize, r.AllowedExtensions, r.JobCompletionAction, r.ArchiveLocation });
			CompressionInfo c = loaded.CompressionInfo;
			// CompressionType was never set, so Zip is the value it starts with and keeps through
			// the save. PasswordEncrypted is true after the reload.
			Assert.Equal(new object[] { true, true, true, CompressionType.Zip, 5, true },
				new object[] { c.Enabled, c.KeepFolders, c.ExcludeEmptyFiles, c.CompressionType, c.FilesPerPackage, c.PasswordEncrypted });
			Assert.Equal("zip-Secret2", rules.RetrieveCompressionPassword(loaded));
			// Each part becomes one string of id, type, value and sort order, so both the order
			// and the content of the parts must match.
			Assert.Equal(job.CompressionInfo.GetFileNameParts().Select(p => p.UniqueId + p.PartType.ToString() + p.Value + p.SortOrder),
				c.GetFileNameParts().Select(p => p.UniqueId + p.PartType.ToString() + p.Value + p.SortOrder));
			LoggingInfo l = loaded.LoggingInfo;
			Assert.Equal(new object[] { true, "/var/log/x", "a@b.c", "smtp", true }, new object[] { l.Enabled, l.LogFilePath, l.Email, l.SMTPServer, l.ShowFileTransferPercentage });
			SchedulingInfo s = loaded.SchedulingInfo;
			Assert.Equal(job.SchedulingInfo.GetSummary(), s.GetSummary());
			// Only Tuesday and Sunday were set, so the other five weekday flags must reload as
			// false.
			Assert.Equal(new object[] { true, Frequency.Weekly, false, true, false, false, false, false, true, Monthly.Day, 15, Daily.Every, job.SchedulingInfo.DailyRunTime, 4, Interval.Minutes },
				new object[] { s.Enabled, s.Frequency, s.Monday, s.Tuesday, s.Wednesday, s.Thursday, s.Friday, s.Saturday, s.Sunday, s.Monthly, s.Other, s.Daily, s.DailyRunTime, s.IntervalFrequency, s.Interval });

			// The jobs data set uses the TransferId, TransferName, TransferGroup and IsActive
			// columns.
			System.Data.DataRow row = repo.GetAllAsDataSet().Tables[0].Rows[0];
			Assert.Equal(new object[] { job.UniqueId, "Nightly", "Ops", true }, new object[] { row["TransferId"], row["TransferName"], row["TransferGroup"], row["IsActive"] });
			Assert.Single(repo.GetAll());
			repo.DeleteByUniqueId(job.UniqueId);
			Assert.Empty(repo.GetAll());
		}

		[Fact]
		public void DuplicateAndRequiredFieldRulesRefuseWhatTheyShould() {
			TransferJobRules jobRules = new TransferJobRules();
			List<TransferJob> jobs = new List<TransferJob> { new TransferJob { UniqueId = Guid.NewGuid(), TransferName = "Daily Copy" } };
			// Name matching ignores case. A job carrying the same UniqueId as the stored one is
			// that job itself, not a duplicate.
			Assert.True(jobRules.HasExistingMatch(new TransferJob { TransferName = "daily copy" }, jobs));
			Assert.False(jobRules.HasExistingMatch(new TransferJob { UniqueId = jobs[0].UniqueId, TransferName = "Daily Copy" }, jobs));
			Assert.False(jobRules.HasExistingMatch(new TransferJob { TransferName = "Other" }, jobs));

			TransferJob job = new TransferJob();
			job.DestinationInfo.LocationType = LocationType.FTP;
			// A blank job with an FTP destination lacks a name, a host and an account.
			// GetRequiredFieldMessages reports what the last HasRequiredFields call found, so it
			// is read after that call.
			Assert.False(jobRules.HasRequiredFields(job));
			string[] messages = jobRules.GetRequiredFieldMessages();
			Assert.Contains(messages, m => m.Contains("name"));
			Assert.Contains(messages, m => m.Contains("host"));
			Assert.Contains(messages, m => m.Contains("account"));
			job.TransferName = "Job";
			job.SourceInfo.Path = "/src";
			job.DestinationInfo.HostName = "h";
			job.DestinationInfo.Port = 21;
			job.DestinationInfo.UserId = 1;
			// A name, source path, host, port and account together satisfy every rule for an FTP
			// destination, and the message list becomes empty.
			Assert.True(jobRules.HasRequiredFields(job));
			Assert.Empty(jobRules.GetRequiredFieldMessages());

			TransferAccountRules accountRules = new TransferAccountRules();
			List<TransferAccount> accounts = new List<TransferAccount> { new TransferAccount { UniqueId = 1, Username = "bob", AcctType = AccountType.FTP } };
			// Account matching trims and ignores the case of the username and also compares the
			// type, so the same name under SFTP is no duplicate.
			Assert.True(accountRules.HasExistingMatch(new TransferAccount { UniqueId = -1, Username = " Bob ", AcctType = AccountType.FTP }, accounts));
			Assert.False(accountRules.HasExistingMatch(new TransferAccount { UniqueId = -1, Username = "bob", AcctType = AccountType.SFTP }, accounts));
			Assert.False(accountRules.HasRequiredFields(new TransferAccount { Username = "u", Password = "a", PasswordCompare = "b" }));
			// A password that differs from its confirmation is refused with a message mentioning
			// the mismatch.
			Assert.Contains("match", accountRules.Messages(" "));
			Assert.False(accountRules.HasRequiredFields(new TransferAccount { Username = "", Password = "a", PasswordCompare = "a" }));
			// Key-only login (UsePassword false) is accepted for SFTP but refused for FTP.
			Assert.False(accountRules.HasRequiredFields(new TransferAccount { Username = "u", AcctType = AccountType.FTP, UsePassword = false, KeyInfo = "k" }));
			Assert.True(accountRules.HasRequiredFields(new TransferAccount { Username = "u", AcctType = AccountType.SFTP, UsePassword = false, KeyInfo = "k" }));
			Assert.True(accountRules.HasRequiredFields(new TransferAccount { Username = "u", Password = "a", PasswordCompare = "a" }));

			TransferConfigurationRules configRules = new TransferConfigurationRules();
			var setting = configRules.GetDefaultSetting(TransferConfigurationKey.MaxTransfer);
			// 99 is out of range for MaxTransfer, so Format records a message. " 4 " is accepted
			// and trimmed to "4".
			setting.KeyValue = "99";
			configRules.Format(setting);
			Assert.NotEmpty(configRules.GetRequiredFieldMessages());
			setting.KeyValue = " 4 ";
			configRules.Format(setting);
			Assert.Empty(configRules.GetRequiredFieldMessages());
			Assert.Equal("4", setting.KeyValue);
			// Every key's default setting must pass Format and must carry a description.
			foreach (TransferConfigurationKey key in Enum.GetValues(typeof(TransferConfigurationKey))) {
				var def = configRules.GetDefaultSetting(key);
				configRules.Format(def);
				Assert.Empty(configRules.GetRequiredFieldMessages());
				Assert.NotEqual("", def.KeyDescription);
			}
		}

		[Fact]
		public void CounterNamePartFormatsWithItsPadding() {
			TransferJobRules rules = new TransferJobRules();
			// "1|3" starts at 1 and pads to three digits, so 1 gives "001" and 12 gives "012". A
			// value with no bar has no padding, so "7" stays "7".
			Assert.Equal("001", TransferJobRules.FormatCounter("1|3", TransferJobRules.GetCounterStartingValue("1|3")));
			Assert.Equal("012", TransferJobRules.FormatCounter("1|3", 12));
			Assert.Equal("7", TransferJobRules.FormatCounter("7", TransferJobRules.GetCounterStartingValue("7")));
			Assert.Equal(3, TransferJobRules.GetPaddingValue("1|3"));
			Assert.Equal("", rules.ValidateFileNamePart(new FileNamePart { PartType = PartType.Counter, Value = "1|3" }));
			// ValidateFileNamePart returns empty text for a valid part and a message otherwise. A
			// non-numeric counter start is refused.
			Assert.NotEqual("", rules.ValidateFileNamePart(new FileNamePart { PartType = PartType.Counter, Value = "x|3" }));
			Assert.Equal("", rules.ValidateFileNamePart(new FileNamePart { PartType = PartType.DateTimeStamp, Value = "yyyyMMdd" }));
			// A colon in the timestamp format is refused, because the formatted text becomes part
			// of a file name.
			Assert.NotEqual("", rules.ValidateFileNamePart(new FileNamePart { PartType = PartType.DateTimeStamp, Value = "HH:mm" }));
		}
	}
}
