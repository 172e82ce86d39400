using System;
using System.Collections.Generic;
using System.Globalization;
using COMPONENTS;
using COMPONENTS.Data;

namespace zentatro.DataProviders
{
	/// <summary>
	/// Positions of a record. Current is the record at the given position.
	/// </summary>
	public enum FormPositioningEnum
	{
		Current
	}

	/// <summary>
	/// One record: its fields by alias (here each alias is the column name) and its errors.
	/// </summary>
	public class GeneralDataProviderItem
	{
		public GeneralDataProviderItem(Dictionary<string, FieldBase> Fields)
		{
			this.Fields = Fields;
			Errors = new ErrorCollection();
		}

		public Dictionary<string, FieldBase> Fields { get; private set; }
		public ErrorCollection Errors { get; private set; }

		public FieldBase this[string Alias]
		{
			get { return Fields[Alias]; }
		}

		/// <summary>
		/// The alias of the field with that column name, or "".
		/// </summary>
		public string GetFieldAliasByFieldName(string Name)
		{
			foreach (KeyValuePair<string, FieldBase> field in Fields)
			{
				if (string.Equals(field.Value.Name, Name, StringComparison.OrdinalIgnoreCase)) return field.Key;
			}
			return "";
		}

		/// <summary>
		/// Sets a field from a value typed in the page (text read in the current culture); null or ""
		/// leaves it empty.
		/// </summary>
		public void SetFieldValue(FieldBase Field, object Value)
		{
			if (Value == null || Value is DBNull || Value.ToString() == "")
			{
				Field.Value = null;
				return;
			}
			switch (Field.FieldType)
			{
				case FieldType.Long:
					Field.Value = Convert.ToInt64(Value, CultureInfo.CurrentCulture);
					break;
				case FieldType.Float:
					Field.Value = Convert.ToDouble(Value, CultureInfo.CurrentCulture);
					break;
				case FieldType.DateTime:
					Field.Value = Convert.ToDateTime(Value, CultureInfo.CurrentCulture);
					break;
				default:
					Field.Value = Convert.ToString(Value, CultureInfo.CurrentCulture);
					break;
			}
		}
	}
}
