/*
 * Stores configuration settings as Setting elements in one XML file, each identified by the pair
 * of AppId and UniqueSubId. Reads load the whole file on every call and turn matching elements
 * into new ConfigSetting objects through ToEntity. Save, under the file's lock, loads the root,
 * removes every element with the same pair, appends the new one and writes the file back, so after
 * a save a pair appears only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using SelneNor.Common;
using SelneNor.Data.Entities;

namespace SelneNor.Data.Repositories {
	/// <summary>
	/// Configuration settings kept in ApplicationConfig.xml in the connection's data folder.
	/// </summary>
	public class ApplicationConfigXmlRepository : IApplicationConfigRepository<ConfigSetting, Guid, string> {

		private readonly XmlDataFile _File;

		public ApplicationConfigXmlRepository(ConnectionInfo connection) {
			_File = new XmlDataFile(connection, "ApplicationConfig.xml", "ConfigSettings");
		}

		public IEnumerable<ConfigSetting> GetAllByAppId(Guid appId) {
			return _File.Load().Elements("Setting")
				.Where(x => XmlDataFile.Guid(x, "AppId") == appId)
				.Select(ToEntity)
				.ToList();
		}

		public ConfigSetting GetByUniqueId(Guid appId, string subId) {
			XElement e = _File.Load().Elements("Setting")
				.FirstOrDefault(x => XmlDataFile.Guid(x, "AppId") == appId && XmlDataFile.Str(x, "UniqueSubId") == subId);
			// Returns null when nothing matches; if the file holds the same pair twice, the first
			// in document order wins.
			return e == null ? null : ToEntity(e);
		}

		public void Save(ConfigSetting entity) {
			if (entity == null) throw new ArgumentNullException("entity");
			if (string.IsNullOrEmpty(entity.UniqueSubId)) throw new ArgumentException("A setting needs a key name.", "entity");
			// Load, remove, add and save happen under one lock so that saves holding the same lock
			// cannot interleave and lose each other's change.
			lock (_File.Lock) {
				XElement root = _File.Load();
				root.Elements("Setting")
					.Where(x => XmlDataFile.Guid(x, "AppId") == entity.AppId && XmlDataFile.Str(x, "UniqueSubId") == entity.UniqueSubId)
					.Remove();
				// A null value or description is written as an empty attribute.
				root.Add(new XElement("Setting",
					new XAttribute("AppId", entity.AppId),
					new XAttribute("UniqueSubId", entity.UniqueSubId),
					new XAttribute("KeyValue", entity.KeyValue ?? ""),
					new XAttribute("KeyDescription", entity.KeyDescription ?? "")));
				_File.Save(root);
			}
		}

		private static ConfigSetting ToEntity(XElement e) {
			return new ConfigSetting {
				AppId = XmlDataFile.Guid(e, "AppId"),
				UniqueSubId = XmlDataFile.Str(e, "UniqueSubId"),
				KeyValue = XmlDataFile.Str(e, "KeyValue"),
				KeyDescription = XmlDataFile.Str(e, "KeyDescription")
			};
		}
	}
}
