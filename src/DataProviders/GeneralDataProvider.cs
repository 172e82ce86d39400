using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using COMPONENTS.Data;
using gDataAccess;

namespace zentatro.DataProviders
{
	/// <summary>
	/// Reads and writes the rows of one table. Its fields are the table's columns, as the database
	/// declares them.
	/// </summary>
	public class GeneralDataProvider
	{
		private readonly string tableName;
		private readonly string displayColumns;
		private DataTable columns;

		/// <param name="DisplayColumns">Extra select-list SQL (", ... AS X_DISPLAY") giving the names
		/// that the grid shows for stored keys.</param>
		public GeneralDataProvider(Dao Dao, string TableName, string KeyField, string DisplayColumns)
		{
			this.Dao = Dao;
			tableName = TableName;
			this.KeyField = KeyField;
			displayColumns = DisplayColumns;
			Item = NewItem();
		}

		public Dao Dao { get; private set; }
		public string KeyField { get; private set; }

		/// <summary>
		/// The current record; never null.
		/// </summary>
		public GeneralDataProviderItem Item { get; set; }

		/// <summary>
		/// SQL condition on the table's columns that SelectItems applies.
		/// </summary>
		public string InitialFilter { get; set; }

		/// <summary>
		/// SQL order of SelectItems, for example "NOME" ASC.
		/// </summary>
		public string OrderBy { get; set; }

		/// <summary>
		/// SQL condition that narrows the selection of a record by its key.
		/// </summary>
		public string FiltroAtual { get; set; }

		public Dictionary<string, FieldBase> CreateItemFields()
		{
			// The table's columns are read once; each item gets fields of its own.
			if (columns == null) columns = Dao.Select("PRAGMA table_info(" + tableName + ")");
			Dictionary<string, FieldBase> fields = new Dictionary<string, FieldBase>(StringComparer.OrdinalIgnoreCase);
			foreach (DataRow column in columns.Rows)
			{
				string name = (string)column["name"];
				fields.Add(name, new FieldBase(name, ToFieldType((string)column["type"])));
			}
			return fields;
		}

		public FieldBase GetFieldByName(Dictionary<string, FieldBase> Fields, string Name)
		{
			return Fields.Values.FirstOrDefault(field => string.Equals(field.Name, Name, StringComparison.OrdinalIgnoreCase));
		}

		public GeneralDataProviderItem NewItem()
		{
			return new GeneralDataProviderItem(CreateItemFields());
		}

		/// <summary>
		/// One page of the rows matching InitialFilter, in OrderBy, with the display columns; Total
		/// gets the count of all matching rows.
		/// </summary>
		public DataTable SelectItems(int PageIndex, int PageSize, out int Total)
		{
			string where = string.IsNullOrEmpty(InitialFilter) ? "" : " WHERE (" + InitialFilter + ")";
			string order = string.IsNullOrEmpty(OrderBy) ? "" : " ORDER BY " + OrderBy;
			Total = Convert.ToInt32(Dao.Select("SELECT COUNT(*) FROM " + tableName + where).Rows[0][0]);
			return Dao.Select("SELECT *" + displayColumns + " FROM " + tableName + where + order + " LIMIT @p0 OFFSET @p1", PageSize, (long)PageIndex * PageSize);
		}

		/// <summary>
		/// The record at a position (0 for the first, in key order), or null when there is none.
		/// </summary>
		public GeneralDataProviderItem SelectItem(int Position, FormPositioningEnum Positioning)
		{
			DataTable rows = Dao.Select("SELECT * FROM " + tableName + " ORDER BY " + Dao.PoeColAspas(KeyField) + " LIMIT 1 OFFSET @p0", Position);
			return rows.Rows.Count == 0 ? null : ItemFromRow(rows.Rows[0]);
		}

		/// <summary>
		/// The record with that key, narrowed by FiltroAtual when set; an empty record when none.
		/// </summary>
		public GeneralDataProviderItem SelectItemByKey(object KeyValue)
		{
			string filter = string.IsNullOrEmpty(FiltroAtual) ? "" : " AND (" + FiltroAtual + ")";
			DataTable rows = Dao.Select("SELECT * FROM " + tableName + " WHERE " + Dao.PoeColAspas(KeyField) + " = @p0" + filter, KeyValue);
			return rows.Rows.Count == 0 ? NewItem() : ItemFromRow(rows.Rows[0]);
		}

		/// <summary>
		/// Inserts the record; an empty key lets the database assign it.
		/// </summary>
		public void InsertItem(GeneralDataProviderItem Item)
		{
			List<FieldBase> fields = Item.Fields.Values.ToList();
			string columns = string.Join(", ", fields.Select(field => Dao.PoeColAspas(field.Name)));
			string values = string.Join(", ", fields.Select((field, i) => "@p" + i));
			Dao.Execute("INSERT INTO " + tableName + " (" + columns + ") VALUES (" + values + ")", fields.Select(field => field.Value).ToArray());
		}

		/// <summary>
		/// Writes every field of the record over the row with that key.
		/// </summary>
		public void UpdateItem(GeneralDataProviderItem Item, object KeyValue)
		{
			List<object> values = Item.Fields.Values.Select(field => field.Value).ToList();
			string columns = string.Join(", ", Item.Fields.Values.Select((field, i) => Dao.PoeColAspas(field.Name) + " = @p" + i));
			values.Add(KeyValue);
			Dao.Execute("UPDATE " + tableName + " SET " + columns + " WHERE " + Dao.PoeColAspas(KeyField) + " = @p" + (values.Count - 1), values.ToArray());
		}

		public void DeleteItem(object KeyValue)
		{
			Dao.Execute("DELETE FROM " + tableName + " WHERE " + Dao.PoeColAspas(KeyField) + " = @p0", KeyValue);
		}

		private GeneralDataProviderItem ItemFromRow(DataRow Row)
		{
			GeneralDataProviderItem item = NewItem();
			foreach (FieldBase field in item.Fields.Values)
			{
				field.Value = Row[field.Name] is DBNull ? null : Row[field.Name];
			}
			return item;
		}

		// The declared column types of the schema: INTEGER, REAL, DATETIME and TEXT.
		private static FieldType ToFieldType(string SqlType)
		{
			switch (SqlType.ToUpperInvariant())
			{
				case "INTEGER":
					return FieldType.Long;
				case "REAL":
					return FieldType.Float;
				case "DATETIME":
					return FieldType.DateTime;
				default:
					return FieldType.String;
			}
		}
	}
}
