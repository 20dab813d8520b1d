using System.Collections.Generic;

namespace SelneNor.Data.Repositories {
	/// <summary>
	/// Configuration values per application.
	/// </summary>
	public interface IApplicationConfigRepository<TEntity, TAppId, TSubId> {
		/// <summary>A materialised list of every stored setting of the application.</summary>
		IEnumerable<TEntity> GetAllByAppId(TAppId appId);
		/// <summary>The stored setting, or null when there is none.</summary>
		TEntity GetByUniqueId(TAppId appId, TSubId subId);
		/// <summary>Inserts or replaces the setting.</summary>
		void Save(TEntity entity);
	}
}
