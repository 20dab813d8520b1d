/*
 * Persists transfer jobs as TransferJob elements in one XML file, keyed by a Guid. Each element
 * holds Source and Destination location children plus Rules, Compression, Logging and Scheduling
 * sections. ToElement and ToEntity are the two halves of this mapping and must use the same
 * element and attribute names; a field added to one and not the other is lost on the next save or
 * load. Reads parse the whole file on every call and return new objects. Save and DeleteByUniqueId
 * load, edit and write the whole file under its lock, leaving one element per UniqueId.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using SelneNor.Common;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Rules;

namespace SelneNor.Data.TransferAutomation.Repositories {
	/// <summary>
	/// Jobs kept in TransferJobs.xml in the connection's data folder; the compression password is
	/// stored encrypted.
	/// </summary>
	public class TransferJobXmlRepository : ITransferJobRepository<TransferJob, Guid> {

		private readonly XmlDataFile _File;

		public TransferJobXmlRepository(ConnectionInfo connection) {
			_File = new XmlDataFile(connection, "TransferJobs.xml", "TransferJobs");
		}

		/// <summary>
		/// A four-column summary for lists; rows come in file order and carry no section data.
		/// </summary>
		public DataSet GetAllAsDataSet() {
			DataTable table = new DataTable("TransferJobs");
			table.Columns.Add("TransferId", typeof(Guid));
			table.Columns.Add("TransferName", typeof(string));
			table.Columns.Add("TransferGroup", typeof(string));
			table.Columns.Add("IsActive", typeof(bool));
			foreach (XElement e in _File.Load().Elements("TransferJob")) {
				table.Rows.Add(XmlDataFile.Guid(e, "UniqueId"), XmlDataFile.Str(e, "TransferName"), XmlDataFile.Str(e, "TransferGroup"), XmlDataFile.Bool(e, "IsActive"));
			}
			table.AcceptChanges();
			DataSet ds = new DataSet();
			ds.Tables.Add(table);
			return ds;
		}

		/// <summary>
		/// ToList builds every entity now, so later enumerations reuse the same objects instead of
		/// mapping again.
		/// </summary>
		public IEnumerable<TransferJob> GetAll() {
			return _File.Load().Elements("TransferJob").Select(ToEntity).ToList();
		}

		/// <summary>A new object with the stored values each call, or null.</summary>
		public TransferJob GetByUniqueId(Guid id) {
			// If two elements share the id, the first in document order is returned.
			XElement e = _File.Load().Elements("TransferJob").FirstOrDefault(x => XmlDataFile.Guid(x, "UniqueId") == id);
			return e == null ? null : ToEntity(e);
		}

		/// <summary>Inserts or replaces the job with its UniqueId. A plain compression password is written encrypted.</summary>
		public void Save(TransferJob job) {
			if (job == null) throw new ArgumentNullException("job");
			// Guid.Empty is refused because no id is assigned here, and all jobs saved with the
			// empty id would replace one another.
			if (job.UniqueId == Guid.Empty) throw new ArgumentException("A job needs a UniqueId before it is saved.", "job");
			// The element, including any password encryption, is built before the lock is taken,
			// so the lock covers only the file work.
			XElement element = ToElement(job);
			lock (_File.Lock) {
				XElement root = _File.Load();
				// Removing every element with this id before adding gives a whole-job replace, so
				// parts and sections left out of the new job disappear.
				root.Elements("TransferJob").Where(x => XmlDataFile.Guid(x, "UniqueId") == job.UniqueId).Remove();
				root.Add(element);
				_File.Save(root);
			}
		}

		public void DeleteByUniqueId(Guid id) {
			lock (_File.Lock) {
				XElement root = _File.Load();
				root.Elements("TransferJob").Where(x => XmlDataFile.Guid(x, "UniqueId") == id).Remove();
				_File.Save(root);
			}
		}

		/// <summary>
		/// Reads the four section objects directly, so the job must carry non-null RulesInfo,
		/// CompressionInfo, LoggingInfo and SchedulingInfo.
		/// </summary>
		private static XElement ToElement(TransferJob job) {
			RulesInfo r = job.RulesInfo;
			CompressionInfo c = job.CompressionInfo;
			LoggingInfo l = job.LoggingInfo;
			SchedulingInfo s = job.SchedulingInfo;
			string password = c.Password ?? "";
			bool encrypted = c.PasswordEncrypted;
			// Only a non-empty password that is not yet marked encrypted goes through
			// SecretCipher.Encrypt; an already encrypted one is stored as it is. Only the local
			// copies change, so the job object keeps its values.
			if (!encrypted && password != "") {
				password = SecretCipher.Encrypt(password);
				encrypted = true;
			}
			// Enums are stored by name and DailyRunTime in the invariant round-trip "o" format, so
			// the text reads back the same on any machine. File-name parts become Part child
			// elements in the order GetFileNameParts returns them.
			return new XElement("TransferJob",
				new XAttribute("UniqueId", job.UniqueId),
				new XAttribute("TransferName", job.TransferName ?? ""),
				new XAttribute("TransferGroup", job.TransferGroup ?? ""),
				new XAttribute("IsActive", job.IsActive),
				LocationElement("Source", job.SourceInfo),
				LocationElement("Destination", job.DestinationInfo),
				new XElement("Rules",
					new XAttribute("RecurseFolders", r.RecurseFolders),
					new XAttribute("ExcludedFolders", r.ExcludedFolders ?? ""),
					new XAttribute("ExcludedFiles", r.ExcludedFiles ?? ""),
					new XAttribute("MaxFileSize", r.MaxFileSize),
					new XAttribute("AllowedExtensions", r.AllowedExtensions ?? ""),
					new XAttribute("JobCompletionAction", r.JobCompletionAction.ToString()),
					new XAttribute("ArchiveLocation", r.ArchiveLocation ?? "")),
				new XElement("Compression",
					new XAttribute("Enabled", c.Enabled),
					new XAttribute("KeepFolders", c.KeepFolders),
					new XAttribute("ExcludeEmptyFiles", c.ExcludeEmptyFiles),
					new XAttribute("CompressionType", c.CompressionType.ToString()),
					new XAttribute("FilesPerPackage", c.FilesPerPackage),
					new XAttribute("Password", password),
					new XAttribute("PasswordEncrypted", encrypted),
					c.GetFileNameParts().Select(p => new XElement("Part",
						new XAttribute("UniqueId", p.UniqueId),
						new XAttribute("PartType", p.PartType.ToString()),
						new XAttribute("Value", p.Value ?? ""),
						new XAttribute("SortOrder", p.SortOrder)))),
				new XElement("Logging",
					new XAttribute("Enabled", l.Enabled),
					new XAttribute("LogFilePath", l.LogFilePath ?? ""),
					new XAttribute("Email", l.Email ?? ""),
					new XAttribute("SMTPServer", l.SMTPServer ?? ""),
					new XAttribute("ShowFileTransferPercentage", l.ShowFileTransferPercentage)),
				new XElement("Scheduling",
					new XAttribute("Enabled", s.Enabled),
					new XAttribute("Frequency", s.Frequency.ToString()),
					new XAttribute("Monday", s.Monday),
					new XAttribute("Tuesday", s.Tuesday),
					new XAttribute("Wednesday", s.Wednesday),
					new XAttribute("Thursday", s.Thursday),
					new XAttribute("Friday", s.Friday),
					new XAttribute("Saturday", s.Saturday),
					new XAttribute("Sunday", s.Sunday),
					new XAttribute("Monthly", s.Monthly.ToString()),
					new XAttribute("Other", s.Other),
					new XAttribute("Daily", s.Daily.ToString()),
					new XAttribute("DailyRunTime", s.DailyRunTime.ToString("o", CultureInfo.InvariantCulture)),
					new XAttribute("IntervalFrequency", s.IntervalFrequency),
					new XAttribute("Interval", s.Interval.ToString())));
		}

		private static XElement LocationElement(string name, LocationInfo info) {
			// A missing location is written as a default LocationInfo, so both location children
			// always exist.
			info = info ?? new LocationInfo();
			return new XElement(name,
				new XAttribute("LocationType", info.LocationType.ToString()),
				new XAttribute("HostName", info.HostName ?? ""),
				new XAttribute("Port", info.Port),
				new XAttribute("Path", info.Path ?? ""),
				new XAttribute("Fingerprint", info.Fingerprint ?? ""),
				new XAttribute("UserId", info.UserId));
		}

		/// <summary>
		/// Reverse of LocationElement; each attribute name here must match the one written there.
		/// </summary>
		private static LocationInfo ToLocation(XElement e) {
			return new LocationInfo {
				LocationType = XmlDataFile.Enum<LocationType>(e, "LocationType"),
				HostName = XmlDataFile.Str(e, "HostName"),
				Port = XmlDataFile.Int(e, "Port"),
				Path = XmlDataFile.Str(e, "Path"),
				Fingerprint = XmlDataFile.Str(e, "Fingerprint"),
				UserId = XmlDataFile.Int(e, "UserId")
			};
		}

		private static TransferJob ToEntity(XElement e) {
			// Only the locations are assigned as new objects; the other sections are filled into
			// the section objects the TransferJob already carries after construction.
			TransferJob job = new TransferJob {
				UniqueId = XmlDataFile.Guid(e, "UniqueId"),
				TransferName = XmlDataFile.Str(e, "TransferName"),
				TransferGroup = XmlDataFile.Str(e, "TransferGroup"),
				IsActive = XmlDataFile.Bool(e, "IsActive"),
				SourceInfo = ToLocation(e.Element("Source")),
				DestinationInfo = ToLocation(e.Element("Destination"))
			};
			// Only the Part loop below checks a section for null; the attribute readers get each
			// section element as it was found.
			XElement r = e.Element("Rules");
			job.RulesInfo.RecurseFolders = XmlDataFile.Bool(r, "RecurseFolders");
			job.RulesInfo.ExcludedFolders = XmlDataFile.Str(r, "ExcludedFolders");
			job.RulesInfo.ExcludedFiles = XmlDataFile.Str(r, "ExcludedFiles");
			job.RulesInfo.MaxFileSize = XmlDataFile.Int(r, "MaxFileSize");
			job.RulesInfo.AllowedExtensions = XmlDataFile.Str(r, "AllowedExtensions");
			job.RulesInfo.JobCompletionAction = XmlDataFile.Enum<JobCompletionAction>(r, "JobCompletionAction");
			job.RulesInfo.ArchiveLocation = XmlDataFile.Str(r, "ArchiveLocation");

			XElement c = e.Element("Compression");
			job.CompressionInfo.Enabled = XmlDataFile.Bool(c, "Enabled");
			job.CompressionInfo.KeepFolders = XmlDataFile.Bool(c, "KeepFolders");
			job.CompressionInfo.ExcludeEmptyFiles = XmlDataFile.Bool(c, "ExcludeEmptyFiles");
			job.CompressionInfo.CompressionType = XmlDataFile.Enum<CompressionType>(c, "CompressionType");
			job.CompressionInfo.FilesPerPackage = XmlDataFile.Int(c, "FilesPerPackage");
			// The password keeps its stored encrypted form with PasswordEncrypted set. Nothing
			// here decrypts it, so saving a loaded job does not encrypt it a second time.
			job.CompressionInfo.Password = XmlDataFile.Str(c, "Password");
			job.CompressionInfo.PasswordEncrypted = XmlDataFile.Bool(c, "PasswordEncrypted");
			if (c != null) {
				foreach (XElement p in c.Elements("Part")) {
					// Parts are added one at a time through AddFileNamePart in file order, each
					// with its saved SortOrder.
					job.CompressionInfo.AddFileNamePart(new FileNamePart {
						UniqueId = XmlDataFile.Guid(p, "UniqueId"),
						PartType = XmlDataFile.Enum<PartType>(p, "PartType"),
						Value = XmlDataFile.Str(p, "Value"),
						SortOrder = XmlDataFile.Int(p, "SortOrder")
					});
				}
			}

			XElement l = e.Element("Logging");
			job.LoggingInfo.Enabled = XmlDataFile.Bool(l, "Enabled");
			job.LoggingInfo.LogFilePath = XmlDataFile.Str(l, "LogFilePath");
			job.LoggingInfo.Email = XmlDataFile.Str(l, "Email");
			job.LoggingInfo.SMTPServer = XmlDataFile.Str(l, "SMTPServer");
			job.LoggingInfo.ShowFileTransferPercentage = XmlDataFile.Bool(l, "ShowFileTransferPercentage");

			XElement s = e.Element("Scheduling");
			// sch refers to job.SchedulingInfo itself, so the assignments below change the job's
			// own schedule.
			SchedulingInfo sch = job.SchedulingInfo;
			sch.Enabled = XmlDataFile.Bool(s, "Enabled");
			sch.Frequency = XmlDataFile.Enum<Frequency>(s, "Frequency");
			sch.Monday = XmlDataFile.Bool(s, "Monday");
			sch.Tuesday = XmlDataFile.Bool(s, "Tuesday");
			sch.Wednesday = XmlDataFile.Bool(s, "Wednesday");
			sch.Thursday = XmlDataFile.Bool(s, "Thursday");
			sch.Friday = XmlDataFile.Bool(s, "Friday");
			sch.Saturday = XmlDataFile.Bool(s, "Saturday");
			sch.Sunday = XmlDataFile.Bool(s, "Sunday");
			sch.Monthly = XmlDataFile.Enum<Monthly>(s, "Monthly");
			sch.Other = XmlDataFile.Int(s, "Other");
			sch.Daily = XmlDataFile.Enum<Daily>(s, "Daily");
			// Stored with the "o" format in ToElement, so the value read here keeps the saved time
			// of day.
			sch.DailyRunTime = XmlDataFile.Date(s, "DailyRunTime");
			sch.IntervalFrequency = XmlDataFile.Int(s, "IntervalFrequency");
			sch.Interval = XmlDataFile.Enum<Interval>(s, "Interval");
			return job;
		}
	}
}
