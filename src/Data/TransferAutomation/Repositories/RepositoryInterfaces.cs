using System.Collections.Generic;
using System.Data;
using SelneNor.Data.Interfaces;

namespace SelneNor.Data.TransferAutomation.Repositories {

	/// <summary>
	/// Transfer accounts. Save of an account with an id below 1 stores it under the next positive id
	/// and writes that id back onto the object.
	/// </summary>
	public interface ITransferAccountRepository<TAccount, TKey> : IGettingEntity<TAccount, TKey>, ISavingEntity<TAccount>, IDeletingEntity<TAccount, TKey> {
		/// <summary>Tables[0]: AcctId (int), Username, AcctType (the AccountType name).</summary>
		DataSet GetAllAsDataSet();
	}

	/// <summary>
	/// Transfer jobs, keyed by their pre-assigned id.
	/// </summary>
	public interface ITransferJobRepository<TJob, TKey> : IGettingEntity<TJob, TKey>, ISavingEntity<TJob>, IDeletingEntity<TJob, TKey> {
		/// <summary>Tables[0]: TransferId (Guid), TransferName, TransferGroup, IsActive (bool).</summary>
		DataSet GetAllAsDataSet();
		IEnumerable<TJob> GetAll();
	}
}
