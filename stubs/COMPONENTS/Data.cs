// Stand-in for the maker's runtime (namespace COMPONENTS.Data): no registry serves it, so this
// holds only the field types and the field that the site's pages and providers use.
using System;
using System.Globalization;

namespace COMPONENTS.Data
{
	public enum FieldType
	{
		Binary,
		Boolean,
		DateTime,
		Float,
		Integer,
		Long,
		Memo,
		String
	}

	/// <summary>
	/// One column of a record: its name, its type and its value (null when empty).
	/// </summary>
	public class FieldBase
	{
		public FieldBase(string Name, FieldType FieldType)
		{
			this.Name = Name;
			this.FieldType = FieldType;
		}

		public string Name { get; private set; }
		public FieldType FieldType { get; private set; }
		public object Value { get; set; }

		public object GetValue()
		{
			return Value;
		}

		/// <summary>
		/// The value as text in the current culture, "" when empty.
		/// </summary>
		public string GetFormattedValue()
		{
			return Convert.ToString(Value, CultureInfo.CurrentCulture);
		}
	}
}
