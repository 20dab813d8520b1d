using System;
using System.Data;

namespace SelneNor.Common {
	/// <summary>
	/// Enum helpers used to fill drop-downs and to read their values back.
	/// </summary>
	public static class Converter {

		/// <summary>
		/// A DataSet whose table has an int "Value" column and a "Name" column, one row per member.
		/// </summary>
		public static DataSet GetEnumData<T>() where T : struct {
			return GetEnumData<T>("Value", "Name");
		}

		/// <summary>
		/// The same as GetEnumData&lt;T&gt;() with custom column names.
		/// </summary>
		public static DataSet GetEnumData<T>(string valueColumn, string nameColumn) where T : struct {
			DataSet ds = new DataSet();
			DataTable table = new DataTable(typeof(T).Name);
			table.Columns.Add(valueColumn, typeof(int));
			table.Columns.Add(nameColumn, typeof(string));
			foreach (string name in Enum.GetNames(typeof(T))) {
				table.Rows.Add(Convert.ToInt32(Enum.Parse(typeof(T), name)), name);
			}
			table.AcceptChanges();
			ds.Tables.Add(table);
			return ds;
		}

		/// <summary>
		/// Parses a member name or number. Null, empty or unknown text gives default(T).
		/// </summary>
		public static T GetEnum<T>(string value, bool ignoreCase) where T : struct {
			T result;
			if (string.IsNullOrWhiteSpace(value)) return default(T);
			if (Enum.TryParse<T>(value.Trim(), ignoreCase, out result)) return result;
			return default(T);
		}
	}
}
