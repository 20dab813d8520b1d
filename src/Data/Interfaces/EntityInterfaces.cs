/*
 * Three one-method contracts: save an entity, get one by key, delete one by key.
 */
namespace SelneNor.Data.Interfaces {

	public interface ISavingEntity<T> {
		void Save(T entity);
	}

	public interface IGettingEntity<T, TKey> {
		T GetByUniqueId(TKey id);
	}

	public interface IDeletingEntity<T, TKey> {
		void DeleteByUniqueId(TKey id);
	}
}
