using System.Collections.Generic;
using System.Data;
using Telerik.Web.UI;

namespace zentatro.DataProviders
{
	/// <summary>
	/// Base of the page providers: the provider of the page's table, the page's alias variables and
	/// the lookups of its combos.
	/// </summary>
	public class GeneralPageProvider
	{
		// Rows a combo loads at a time.
		private const int ComboPageSize = 30;

		public GeneralPageProvider(GeneralDataPage Page, string KeyField)
		{
			this.Page = Page;
			MainProvider = new GeneralProvider(new GeneralDataProvider(Page.Dao, Page.TableName, KeyField, ""));
			Page.DataProvider = MainProvider.DataProvider;
		}

		public GeneralDataPage Page { get; private set; }
		public GeneralProvider MainProvider { get; private set; }
		public Dictionary<string, object> AliasVariables { get; set; }

		public GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return Provider.Item;
		}

		/// <summary>
		/// Adds to Item.Errors what breaks the page's rules.
		/// </summary>
		public virtual void Validate(GeneralDataProviderItem Item)
		{
		}

		/// <summary>
		/// The lookup row with that key (its key column and DISPLAY_FIELD), or null.
		/// </summary>
		protected DataRow GetComboItem(string Table, string KeyField, string DisplayField, string Value)
		{
			DataTable rows = Page.Dao.Select("SELECT " + KeyField + ", " + DisplayField + " AS DISPLAY_FIELD FROM " + Table + " WHERE " + KeyField + " = @p0", Value);
			return rows.Rows.Count == 0 ? null : rows.Rows[0];
		}

		/// <summary>
		/// Adds the lookup rows from Start, ordered by their display, to the combo; with AllowFilter
		/// only those whose display contains Text. True when no more rows remain.
		/// </summary>
		protected bool FillCombo(RadComboBox Combo, string Table, string KeyField, string DisplayField, int Start, string Text, bool AllowFilter)
		{
			string where = AllowFilter ? " WHERE " + DisplayField + " LIKE @p2" : "";
			DataTable rows = Page.Dao.Select("SELECT " + KeyField + ", " + DisplayField + " FROM " + Table + where + " ORDER BY " + DisplayField + " LIMIT @p0 OFFSET @p1", ComboPageSize + 1, Start, "%" + Text + "%");
			for (int i = 0; i < rows.Rows.Count && i < ComboPageSize; i++)
			{
				Combo.Items.Add(new RadComboBoxItem(rows.Rows[i][1].ToString(), rows.Rows[i][0].ToString()));
			}
			return rows.Rows.Count <= ComboPageSize;
		}
	}
}
