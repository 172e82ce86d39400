using System.Collections;
using COMPONENTS;

namespace zentatro.DataProviders
{
	/// <summary>
	/// A provider over one table's data provider.
	/// </summary>
	public class GeneralProvider
	{
		public GeneralProvider(GeneralDataProvider DataProvider)
		{
			this.DataProvider = DataProvider;
		}

		public GeneralDataProvider DataProvider { get; private set; }
	}

	/// <summary>
	/// The provider of a grid: selects, inserts, updates and deletes its rows. Values arrive keyed by
	/// column name and keys under their alias, which here is the column name too.
	/// </summary>
	public class GeneralGridProvider : GeneralProvider
	{
		private readonly GeneralPageProvider owner;

		public GeneralGridProvider(GeneralPageProvider Owner, GeneralDataProvider DataProvider) : base(DataProvider)
		{
			owner = Owner;
		}

		/// <summary>
		/// The values of the row being written, which the page copies into the item.
		/// </summary>
		public Hashtable GridData { get; private set; }

		/// <summary>
		/// The errors of the last write, null when it had none.
		/// </summary>
		public ErrorCollection PageErrors { get; private set; }

		public GeneralDataProviderItem GetDataProviderItem()
		{
			return DataProvider.NewItem();
		}

		/// <summary>
		/// Sets the fields that tie a detail grid to its master record; these grids have no master.
		/// </summary>
		public void RaiseSetRelationFields(GeneralGridProvider Provider, GeneralDataProviderItem Item)
		{
		}

		public void InitializeAlias(GeneralDataProviderItem Item)
		{
			owner.Page.InitializeAlias(Item);
		}

		/// <summary>
		/// The grid's rows follow the rules of the page's record.
		/// </summary>
		public void Validate(GeneralDataProviderItem Item)
		{
			owner.Validate(Item);
		}

		/// <summary>
		/// Loads the row with the key in Values into DataProvider.Item.
		/// </summary>
		public void SelectItem(GeneralDataPage Page, string GridId, Hashtable Values)
		{
			DataProvider.Item = DataProvider.SelectItemByKey(Values[DataProvider.KeyField]);
		}

		public void InsertItem(GeneralDataPage Page, string GridId, Hashtable Values)
		{
			DataProvider.Item = DataProvider.NewItem();
			if (LoadItem(Page, GridId, Values)) DataProvider.InsertItem(DataProvider.Item);
		}

		/// <summary>
		/// Loads the stored row first, so that the fields the grid does not show keep their values.
		/// </summary>
		public void UpdateItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
		{
			object key = KeyValues[DataProvider.KeyField];
			DataProvider.Item = DataProvider.SelectItemByKey(key);
			if (LoadItem(Page, GridId, Values)) DataProvider.UpdateItem(DataProvider.Item, key);
		}

		public void DeleteItem(GeneralDataPage Page, string GridId, Hashtable Values, Hashtable KeyValues)
		{
			PageErrors = null;
			Page.DeleteChildItens();
			DataProvider.DeleteItem(KeyValues[DataProvider.KeyField]);
		}

		// Has the page copy the values into the item and validate it; false when it has errors.
		private bool LoadItem(GeneralDataPage Page, string GridId, Hashtable Values)
		{
			GridData = Values;
			GeneralDataProviderItem item = Page.LoadItemFromGridControl(true, GridId);
			PageErrors = item.Errors.Count > 0 ? item.Errors : null;
			return PageErrors == null;
		}
	}
}
