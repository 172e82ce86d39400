// Stand-in for the grid library's RadGrid (see Ajax.cs). It binds on every request, raises the
// events the pages handle and renders a plain HTML table whose links post back through
// __doPostBack(grid, "Command$argument"). Only CSV export is written here: the Excel, Word and PDF
// exports are the real library's renderers and are not rebuilt, so those commands only rebind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public enum GridKnownFunction
	{
		NoFilter, Contains, DoesNotContain, StartsWith, EndsWith, EqualTo, NotEqualTo, GreaterThan, LessThan,
		GreaterThanOrEqualTo, LessThanOrEqualTo, Between, NotBetween, IsEmpty, NotIsEmpty, IsNull, NotIsNull
	}

	public enum GridCommandItemDisplay { None, Top }

	public enum GridSortOrder { Ascending, Descending }

	public delegate void GridNeedDataSourceEventHandler(object sender, GridNeedDataSourceEventArgs e);
	public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);
	public delegate void GridCommandEventHandler(object sender, GridCommandEventArgs e);

	public class GridNeedDataSourceEventArgs : EventArgs
	{
	}

	public class GridItemEventArgs : EventArgs
	{
		public GridItemEventArgs(GridItem item) { Item = item; }
		public GridItem Item { get; private set; }
	}

	public class GridCommandEventArgs : CommandEventArgs
	{
		public GridCommandEventArgs(GridItem item, string commandName, object commandArgument)
			: base(commandName, commandArgument)
		{
			Item = item;
		}
		public GridItem Item { get; private set; }
		public bool Canceled { get; set; }
	}

	public class GridSortExpression
	{
		public string FieldName { get; set; }
		public GridSortOrder SortOrder { get; set; }
		public string SortOrderAsString() { return SortOrder == GridSortOrder.Descending ? "DESC" : "ASC"; }
	}

	public class RadMenuItem
	{
		public RadMenuItem(string text, string value) { Text = text; Value = value; }
		public string Text { get; set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// The filter functions offered in the filter row; the page may remove some at Init.
	/// </summary>
	public class GridFilterMenu
	{
		private static readonly string[] Texts = { "Sem filtro", "Contém", "Não contém", "Começa com", "Termina com",
			"Igual a", "Diferente de", "Maior que", "Menor que", "Maior ou igual a", "Menor ou igual a", "Entre",
			"Fora de", "Vazio", "Não vazio", "Nulo", "Não nulo" };
		private readonly List<RadMenuItem> items = new List<RadMenuItem>();

		public GridFilterMenu()
		{
			foreach (GridKnownFunction f in Enum.GetValues(typeof(GridKnownFunction))) items.Add(new RadMenuItem(Texts[(int)f], f.ToString()));
		}

		public List<RadMenuItem> Items { get { return items; } }
	}

	public class GridExportSettings
	{
		public bool IgnorePaging { get; set; }
		public bool OpenInNewWindow { get; set; }
		public string FileName { get; set; }
	}

	#region Columns

	[ParseChildren(true)]
	public abstract class GridColumn
	{
		private readonly TableItemStyle headerStyle = new TableItemStyle();

		protected GridColumn()
		{
			Visible = true;
			DataType = typeof(string);
			CurrentFilterValue = "";
		}

		public string UniqueName { get; set; }
		public string HeaderText { get; set; }
		public bool Visible { get; set; }
		public TableItemStyle HeaderStyle { get { return headerStyle; } }
		public Type DataType { get; set; }
		public GridKnownFunction CurrentFilterFunction { get; set; }
		public string CurrentFilterValue { get; set; }
		public string ColumnType { get { return GetType().Name; } }
	}

	public abstract class GridEditableColumn : GridColumn
	{
		public string DataField { get; set; }
		public string GetActiveDataField() { return DataField; }
	}

	public class GridBoundColumn : GridEditableColumn
	{
		public string DataFormatString { get; set; }

		internal string Format(object value)
		{
			if (value == null || value == DBNull.Value) return "";
			return string.IsNullOrEmpty(DataFormatString) ? Convert.ToString(value, CultureInfo.CurrentCulture) : string.Format(CultureInfo.CurrentCulture, DataFormatString, value);
		}
	}

	public class GridDateTimeColumn : GridBoundColumn
	{
		public GridDateTimeColumn()
		{
			DataType = typeof(DateTime);
			DataFormatString = "{0:dd/MM/yyyy}";
		}

		/// <summary>
		/// The date format of the editor, taken from DataFormatString ("{0:HH:mm}" gives "HH:mm").
		/// </summary>
		internal string EditFormat { get { return DataFormatString.Substring(3, DataFormatString.Length - 4); } }
	}

	public class GridTemplateColumn : GridEditableColumn
	{
		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
		public ITemplate ItemTemplate { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
		public ITemplate EditItemTemplate { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridItem))]
		public ITemplate FilterTemplate { get; set; }
	}

	public class GridEditCommandColumn : GridColumn
	{
	}

	public class GridButtonColumn : GridColumn
	{
		public string CommandName { get; set; }
		public string Text { get; set; }
	}

	public class GridColumnCollection : List<GridColumn>
	{
		public GridColumn FindByUniqueName(string uniqueName)
		{
			return this.FirstOrDefault(c => c.UniqueName == uniqueName);
		}
	}

	#endregion

	#region Items

	public class GridTableRow : TableRow
	{
	}

	/// <summary>
	/// A row of the grid; template controls are instantiated in it, so it is their naming and
	/// data-item container.
	/// </summary>
	public class GridItem : GridTableRow, INamingContainer, IDataItemContainer
	{
		internal readonly Dictionary<string, TableCell> ColumnCells = new Dictionary<string, TableCell>();

		public GridTableView OwnerTableView { get; internal set; }
		public object DataItem { get; internal set; }
		public int ItemIndex { get; internal set; }
		public bool Expanded { get; set; }
		public virtual bool IsInEditMode { get { return false; } }
		int IDataItemContainer.DataItemIndex { get { return ItemIndex; } }
		int IDataItemContainer.DisplayIndex { get { return ItemIndex; } }

		internal TableCell AddCell(GridColumn column)
		{
			TableCell cell = new TableCell();
			Controls.Add(cell);
			if (column != null) ColumnCells[column.UniqueName] = cell;
			return cell;
		}
	}

	public interface IGridInsertItem
	{
	}

	public abstract class GridColumnEditorBase
	{
		internal abstract object Value { get; }
	}

	public class GridTextBoxColumnEditor : GridColumnEditorBase
	{
		internal GridTextBoxColumnEditor(TextBox textBox) { TextBoxControl = textBox; }
		public TextBox TextBoxControl { get; private set; }
		internal override object Value { get { return TextBoxControl.Text == "" ? null : TextBoxControl.Text; } }
	}

	public class GridDateTimeColumnEditor : GridColumnEditorBase
	{
		internal GridDateTimeColumnEditor(RadDatePicker picker) { PickerControl = picker; }
		public RadDatePicker PickerControl { get; private set; }
		internal override object Value { get { return PickerControl.SelectedDate; } }
	}

	public class GridEditManager
	{
		internal readonly Dictionary<string, GridColumnEditorBase> Editors = new Dictionary<string, GridColumnEditorBase>();

		public GridColumnEditorBase GetColumnEditor(string columnUniqueName)
		{
			GridColumnEditorBase editor;
			return Editors.TryGetValue(columnUniqueName, out editor) ? editor : null;
		}
	}

	public class GridEditableItem : GridItem
	{
		private readonly GridEditManager editManager = new GridEditManager();
		internal readonly Dictionary<string, object> Keys = new Dictionary<string, object>();
		internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();
		internal bool Editing;

		public override bool IsInEditMode { get { return Editing; } }
		public GridEditManager EditManager { get { return editManager; } }
		public TableCell this[string columnUniqueName] { get { return ColumnCells[columnUniqueName]; } }
		public TableCell this[GridColumn column] { get { return ColumnCells[column.UniqueName]; } }

		public object GetDataKeyValue(string keyName)
		{
			object value;
			return Keys.TryGetValue(keyName, out value) ? value : null;
		}

		/// <summary>
		/// The values of the bound columns: what the editors hold in edit mode, else the bound row's.
		/// Template columns are left to the page.
		/// </summary>
		public void ExtractValues(IDictionary newValues)
		{
			foreach (GridColumn column in OwnerTableView.Columns)
			{
				GridBoundColumn bound = column as GridBoundColumn;
				if (bound == null || string.IsNullOrEmpty(bound.DataField)) continue;
				GridColumnEditorBase editor = EditManager.GetColumnEditor(column.UniqueName);
				if (IsInEditMode && editor != null) newValues[bound.DataField] = editor.Value;
				else if (Values.ContainsKey(bound.DataField)) newValues[bound.DataField] = Values[bound.DataField];
			}
		}
	}

	public class GridDataItem : GridEditableItem
	{
	}

	public class GridDataInsertItem : GridDataItem, IGridInsertItem
	{
	}

	public class GridPagerItem : GridItem
	{
	}

	public class GridFilteringItem : GridItem
	{
	}

	public class GridDataItemCollection : IEnumerable<GridDataItem>
	{
		internal readonly List<GridDataItem> List = new List<GridDataItem>();
		public int Count { get { return List.Count; } }
		public GridDataItem this[int index] { get { return List[index]; } }
		public IEnumerator<GridDataItem> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
	}

	#endregion

	/// <summary>
	/// The grid's table: its columns, keys, rows and the edit, insert, sort and filter state.
	/// </summary>
	[ParseChildren(true)]
	public class GridTableView
	{
		private readonly GridColumnCollection columns = new GridColumnCollection();
		private readonly GridDataItemCollection items = new GridDataItemCollection();
		private readonly List<GridSortExpression> sortExpressions = new List<GridSortExpression>();

		internal GridTableView(RadGrid owner) { OwnerGrid = owner; DataKeyNames = new string[0]; }

		public RadGrid OwnerGrid { get; private set; }

		[TypeConverter(typeof(StringArrayConverter))]
		public string[] DataKeyNames { get; set; }

		public GridCommandItemDisplay CommandItemDisplay { get; set; }

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridColumnCollection Columns { get { return columns; } }

		public GridDataItemCollection Items { get { return items; } }
		public List<GridSortExpression> SortExpressions { get { return sortExpressions; } }
		public string FilterExpression { get; set; }

		public bool IsItemInserted
		{
			get { return OwnerGrid.State["Inserted"] is bool && (bool)OwnerGrid.State["Inserted"]; }
			set
			{
				if (value != IsItemInserted) OwnerGrid.StateChanged = true;
				OwnerGrid.State["Inserted"] = value;
			}
		}

		internal List<int> EditIndexes
		{
			get { return ((int[])OwnerGrid.State["Edit"] ?? new int[0]).ToList(); }
			set { OwnerGrid.State["Edit"] = value.ToArray(); }
		}

		public void ClearEditItems()
		{
			if (EditIndexes.Count > 0) OwnerGrid.StateChanged = true;
			EditIndexes = new List<int>();
		}

		public GridColumn GetColumn(string columnUniqueName)
		{
			return columns.FindByUniqueName(columnUniqueName);
		}

		public void ExtractValuesFromItem(IDictionary newValues, GridEditableItem editedItem)
		{
			editedItem.ExtractValues(newValues);
		}
	}

	public class RadGrid : WebControl, INamingContainer, IPostBackEventHandler
	{
		public const string InitInsertCommandName = "InitInsert";
		public const string EditCommandName = "Edit";
		public const string UpdateCommandName = "Update";
		public const string CancelCommandName = "Cancel";
		public const string InsertCommandName = "PerformInsert";
		public const string DeleteCommandName = "Delete";
		public const string ExpandCollapseCommandName = "ExpandCollapse";
		public const string ExportToWordCommandName = "ExportToWord";
		public const string ExportToPdfCommandName = "ExportToPdf";
		public const string ExportToExcelCommandName = "ExportToExcel";
		public const string ExportToCsvCommandName = "ExportToCsv";

		private readonly GridTableView masterTableView;
		private readonly GridFilterMenu filterMenu = new GridFilterMenu();
		private readonly GridExportSettings exportSettings = new GridExportSettings();
		private GridFilteringItem filteringItem;
		private GridDataInsertItem insertItem;

		public RadGrid()
		{
			masterTableView = new GridTableView(this);
			// Paging is on from construction here, while RadGrid leaves AllowPaging false until
			// the page sets it.
			AllowPaging = true;
		}

		public event GridNeedDataSourceEventHandler NeedDataSource;
		public event GridItemEventHandler ItemCreated;
		public event GridItemEventHandler ItemDataBound;
		public event GridCommandEventHandler ItemCommand;
		public event GridCommandEventHandler UpdateCommand;
		public event GridCommandEventHandler InsertCommand;
		public event GridCommandEventHandler DeleteCommand;

		[PersistenceMode(PersistenceMode.InnerProperty)]
		public GridTableView MasterTableView { get { return masterTableView; } }

		public GridColumnCollection Columns { get { return masterTableView.Columns; } }
		public GridDataItemCollection Items { get { return masterTableView.Items; } }
		public GridFilterMenu FilterMenu { get { return filterMenu; } }
		public GridExportSettings ExportSettings { get { return exportSettings; } }
		public object DataSource { get; set; }
		public bool AllowPaging { get; set; }
		public bool AllowSorting { get; set; }
		public bool AllowFilteringByColumn { get; set; }

		/// <summary>
		/// Set when edit or insert state changes outside a command, so the grid binds again before
		/// it renders.
		/// </summary>
		internal bool StateChanged { get; set; }

		internal StateBag State { get { return ViewState; } }

		public int CurrentPageIndex
		{
			get { return AllowPaging && ViewState["Page"] != null ? (int)ViewState["Page"] : 0; }
			set { ViewState["Page"] = value; }
		}

		/// <summary>
		/// Without paging one page holds every row.
		/// </summary>
		public int PageSize
		{
			get { return !AllowPaging ? int.MaxValue : ViewState["PageSize"] != null ? (int)ViewState["PageSize"] : 10; }
			set { ViewState["PageSize"] = value; }
		}

		public int VirtualItemCount
		{
			get { return ViewState["Count"] != null ? (int)ViewState["Count"] : 0; }
			set { ViewState["Count"] = value; }
		}

		#region State of the columns

		protected override object SaveViewState()
		{
			ViewState["Columns"] = Columns.Select(c => new[] { c.UniqueName, c.CurrentFilterFunction.ToString(), c.CurrentFilterValue, c.DataType.FullName }).ToArray();
			ViewState["Sort"] = masterTableView.SortExpressions.Select(s => new[] { s.FieldName, s.SortOrder.ToString() }).ToArray();
			return base.SaveViewState();
		}

		protected override void LoadViewState(object savedState)
		{
			base.LoadViewState(savedState);
			foreach (string[] state in (string[][])ViewState["Columns"] ?? new string[0][])
			{
				GridColumn column = masterTableView.GetColumn(state[0]);
				if (column == null) continue;
				column.CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), state[1]);
				column.CurrentFilterValue = state[2];
				column.DataType = Type.GetType(state[3]);
			}
			foreach (string[] sort in (string[][])ViewState["Sort"] ?? new string[0][])
				masterTableView.SortExpressions.Add(new GridSortExpression { FieldName = sort[0], SortOrder = (GridSortOrder)Enum.Parse(typeof(GridSortOrder), sort[1]) });
		}

		#endregion

		#region Binding

		/// <summary>
		/// The rows are built again on every request, so that the posted values reach their editors:
		/// from the rows bound last time on a postback, else from the page's data.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			object[] saved = (object[])ViewState["Rows"];
			if (Page.IsPostBack && saved != null) Build(RestoreTable(saved));
			else Rebind();
		}

		protected override void OnPreRender(EventArgs e)
		{
			// The links set the page's __EVENTTARGET and __EVENTARGUMENT fields, which this has it write.
			Page.ClientScript.GetPostBackEventReference(this, "");
			if (StateChanged) Rebind();
			base.OnPreRender(e);
		}

		/// <summary>
		/// Asks the page for data when DataSource is null and builds the rows from it.
		/// </summary>
		public void Rebind()
		{
			if (DataSource == null && NeedDataSource != null) NeedDataSource(this, new GridNeedDataSourceEventArgs());
			DataTable table = DataSource as DataTable ?? new DataTable();
			ViewState["Rows"] = SaveTable(table);
			Build(table);
		}

		// The bound rows kept in the view state: column names, their types and the rows' values.
		private static object[] SaveTable(DataTable table)
		{
			return new object[] {
				table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray(),
				table.Columns.Cast<DataColumn>().Select(c => c.DataType.FullName).ToArray(),
				table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v == DBNull.Value ? null : v).ToArray()).ToArray() };
		}

		private static DataTable RestoreTable(object[] saved)
		{
			DataTable table = new DataTable();
			string[] names = (string[])saved[0], types = (string[])saved[1];
			for (int i = 0; i < names.Length; i++) table.Columns.Add(names[i], Type.GetType(types[i]));
			foreach (object[] values in (object[][])saved[2]) table.Rows.Add(values.Select(v => v ?? DBNull.Value).ToArray());
			return table;
		}

		/// <summary>
		/// Creates the filter row, the insert row, a row for each record and the pager.
		/// </summary>
		private void Build(DataTable table)
		{
			StateChanged = false;
			Controls.Clear();
			Items.List.Clear();
			List<object> rows = table.DefaultView.Cast<object>().ToList();
			foreach (GridEditableColumn column in Columns.OfType<GridEditableColumn>())
				if (!string.IsNullOrEmpty(column.DataField) && table.Columns.Contains(column.DataField)) column.DataType = table.Columns[column.DataField].DataType;
			if (VirtualItemCount < rows.Count) VirtualItemCount = rows.Count;

			filteringItem = null;
			if (AllowFilteringByColumn)
			{
				filteringItem = new GridFilteringItem { ID = "flt" };
				CreateFilterCells(filteringItem);
				AddItem(filteringItem, null);
			}
			insertItem = null;
			if (masterTableView.IsItemInserted)
			{
				insertItem = new GridDataInsertItem { ID = "ins", ItemIndex = -1, Editing = true };
				AddItem(insertItem, null);
			}
			List<int> editIndexes = masterTableView.EditIndexes;
			// Every row of the table becomes an item. RadGrid, without custom paging, shows only
			// the current page's rows, but this stub leaves the slicing to the data the page
			// supplies.
			for (int i = 0; i < rows.Count; i++)
			{
				GridDataItem item = new GridDataItem { ID = "r" + i, ItemIndex = i, Editing = editIndexes.Contains(i) };
				Items.List.Add(item);
				AddItem(item, rows[i]);
			}
			if (AllowPaging)
			{
				GridPagerItem pager = new GridPagerItem { ID = "pgr" };
				TableCell cell = pager.AddCell(null);
				cell.Controls.Add(new Label { ID = "ChangePageSizeLabel", Text = "Itens por página:" });
				// The page-size combo is drawn, but nothing reads its posted value, so choosing a
				// size changes nothing here. RadGrid's pager applies the new page size.
				RadComboBox sizes = new RadComboBox { ID = "PageSizeComboBox", SelectedValue = PageSize.ToString() };
				cell.Controls.Add(sizes);
				AddItem(pager, null);
			}
		}

		private void AddItem(GridItem item, object dataItem)
		{
			item.OwnerTableView = masterTableView;
			item.EnableViewState = false;
			GridEditableItem editable = item as GridEditableItem;
			if (editable != null)
			{
				foreach (GridColumn column in Columns) CreateCell(editable, column, dataItem);
				foreach (string key in masterTableView.DataKeyNames)
					if (dataItem != null) editable.Keys[key] = ValueOf(dataItem, key);
			}
			Controls.Add(item);
			if (ItemCreated != null) ItemCreated(this, new GridItemEventArgs(item));
			item.DataItem = dataItem;
			item.DataBind();
			if (ItemDataBound != null) ItemDataBound(this, new GridItemEventArgs(item));
		}

		private static object ValueOf(object dataItem, string field)
		{
			object value = DataBinder.Eval(dataItem, field);
			return value == DBNull.Value ? null : value;
		}

		private void CreateCell(GridEditableItem item, GridColumn column, object dataItem)
		{
			TableCell cell = item.AddCell(column);
			GridBoundColumn boundColumn = column as GridBoundColumn;
			GridTemplateColumn templateColumn = column as GridTemplateColumn;
			if (boundColumn != null && !string.IsNullOrEmpty(boundColumn.DataField))
			{
				object value = dataItem == null ? null : ValueOf(dataItem, boundColumn.DataField);
				item.Values[boundColumn.DataField] = value;
				if (!item.IsInEditMode)
				{
					cell.Text = HttpUtility.HtmlEncode(boundColumn.Format(value));
				}
				else if (column is GridDateTimeColumn)
				{
					RadDatePicker picker = new RadDatePicker { ID = column.UniqueName + "_Picker" };
					picker.DateInput.DateFormat = ((GridDateTimeColumn)column).EditFormat;
					picker.SelectedDate = value as DateTime?;
					cell.Controls.Add(picker);
					item.EditManager.Editors[column.UniqueName] = new GridDateTimeColumnEditor(picker);
				}
				else
				{
					TextBox textBox = new TextBox { ID = column.UniqueName + "_TextBox", Text = boundColumn.Format(value) };
					cell.Controls.Add(textBox);
					item.EditManager.Editors[column.UniqueName] = new GridTextBoxColumnEditor(textBox);
				}
			}
			else if (templateColumn != null)
			{
				ITemplate template = item.IsInEditMode ? templateColumn.EditItemTemplate : templateColumn.ItemTemplate;
				if (template != null) template.InstantiateIn(cell);
			}
			else if (column is GridEditCommandColumn)
			{
				if (item is GridDataInsertItem)
					cell.Text = Link("Inserir", InsertCommandName + "$-1", true) + " " + Link("Cancelar", CancelCommandName + "$-1", false);
				else if (item.IsInEditMode)
					cell.Text = Link("Salvar", UpdateCommandName + "$" + item.ItemIndex, true) + " " + Link("Cancelar", CancelCommandName + "$" + item.ItemIndex, false);
				else
					cell.Text = Link("Editar", EditCommandName + "$" + item.ItemIndex, false);
			}
			else if (column is GridButtonColumn && !(item is GridDataInsertItem) && !item.IsInEditMode)
			{
				GridButtonColumn button = (GridButtonColumn)column;
				cell.Text = Link(button.Text ?? button.CommandName, button.CommandName + "$" + item.ItemIndex, false);
			}
		}

		private void CreateFilterCells(GridFilteringItem item)
		{
			foreach (GridColumn column in Columns)
			{
				TableCell cell = item.AddCell(column);
				GridTemplateColumn templateColumn = column as GridTemplateColumn;
				if (templateColumn != null && templateColumn.FilterTemplate != null)
				{
					templateColumn.FilterTemplate.InstantiateIn(cell);
					foreach (RadComboBox combo in cell.Controls.OfType<RadComboBox>())
						combo.ChangeScript = PostBackScript("Filter$" + column.UniqueName, false);
				}
				else if (column is GridBoundColumn)
				{
					TextBox value = new TextBox { ID = "FilterTextBox_" + column.UniqueName, Text = column.CurrentFilterValue };
					DropDownList function = new DropDownList { ID = "FilterFunction_" + column.UniqueName };
					foreach (RadMenuItem menuItem in FilterMenu.Items) function.Items.Add(new ListItem(menuItem.Text, menuItem.Value));
					function.SelectedValue = column.CurrentFilterFunction.ToString();
					cell.Controls.Add(value);
					cell.Controls.Add(function);
					cell.Controls.Add(new LiteralControl(Link("Filtrar", "Filter$" + column.UniqueName, false)));
				}
			}
		}

		#endregion

		#region Commands

		/// <summary>
		/// A script that posts the command back; commands that don't cause validation set the
		/// postback fields and submit without running the form's submit handler.
		/// </summary>
		private string PostBackScript(string argument, bool causesValidation)
		{
			if (causesValidation) return Page.ClientScript.GetPostBackEventReference(this, argument);
			return string.Format("var f=document.forms[0];f.__EVENTTARGET.value='{0}';f.__EVENTARGUMENT.value='{1}';f.submit();", UniqueID, argument);
		}

		private string Link(string text, string argument, bool causesValidation)
		{
			return string.Format("<a href=\"javascript:{0}\">{1}</a>", HttpUtility.HtmlAttributeEncode(PostBackScript(argument, causesValidation)), HttpUtility.HtmlEncode(text));
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			int split = eventArgument.IndexOf('$');
			string name = split < 0 ? eventArgument : eventArgument.Substring(0, split);
			string argument = split < 0 ? "" : eventArgument.Substring(split + 1);
			switch (name)
			{
				case "Sort": Sort(argument); return;
				case "Page": ChangePage(int.Parse(argument)); return;
				case "Filter": Filter(argument); return;
			}
			int index;
			GridItem item = null;
			if (int.TryParse(argument, out index)) item = index < 0 ? (GridItem)insertItem : Items[index];
			GridCommandEventArgs e = new GridCommandEventArgs(item, name, "");
			if (RaiseCommand(ItemCommand, e)) return;
			List<int> editIndexes = masterTableView.EditIndexes;
			switch (name)
			{
				case InitInsertCommandName:
					masterTableView.IsItemInserted = true;
					break;
				case EditCommandName:
					// Edited rows accumulate, so editing a second row keeps the first in edit
					// mode. RadGrid, with AllowMultiRowEdit left false, keeps only one row in
					// edit.
					if (!editIndexes.Contains(index)) editIndexes.Add(index);
					masterTableView.EditIndexes = editIndexes;
					break;
				case CancelCommandName:
					if (index < 0) masterTableView.IsItemInserted = false;
					editIndexes.Remove(index);
					masterTableView.EditIndexes = editIndexes;
					break;
				case UpdateCommandName:
					if (RaiseCommand(UpdateCommand, e)) return;
					editIndexes.Remove(index);
					masterTableView.EditIndexes = editIndexes;
					break;
				case InsertCommandName:
					if (RaiseCommand(InsertCommand, e)) return;
					masterTableView.IsItemInserted = false;
					break;
				case DeleteCommandName:
					if (RaiseCommand(DeleteCommand, e)) return;
					break;
				case ExportToCsvCommandName:
					DataSource = null;
					Rebind();
					ExportCsv();
					return;
				default:
					// Other commands on a row, ExpandCollapse among them, change nothing here and
					// skip the rebind. RadGrid itself toggles the row's Expanded on
					// ExpandCollapse.
					if (item != null) return;
					break;
			}
			DataSource = null;
			Rebind();
		}

		/// <summary>
		/// Raises a command event and tells whether the handler canceled it.
		/// </summary>
		private bool RaiseCommand(GridCommandEventHandler handler, GridCommandEventArgs e)
		{
			if (handler != null) handler(this, e);
			return e.Canceled;
		}

		private void Sort(string uniqueName)
		{
			GridEditableColumn column = (GridEditableColumn)masterTableView.GetColumn(uniqueName);
			GridSortExpression current = masterTableView.SortExpressions.FirstOrDefault(s => s.FieldName == column.DataField);
			// The order only toggles between ascending and descending, and it never returns to
			// unsorted. RadGrid, with natural sort on by default, cycles ascending, descending and
			// then none.
			GridSortOrder order = current != null && current.SortOrder == GridSortOrder.Ascending ? GridSortOrder.Descending : GridSortOrder.Ascending;
			if (RaiseCommand(ItemCommand, new GridCommandEventArgs(null, "Sort", column.DataField))) return;
			masterTableView.SortExpressions.Clear();
			masterTableView.SortExpressions.Add(new GridSortExpression { FieldName = column.DataField, SortOrder = order });
			DataSource = null;
			Rebind();
		}

		private void ChangePage(int pageIndex)
		{
			if (RaiseCommand(ItemCommand, new GridCommandEventArgs(null, "Page", pageIndex.ToString()))) return;
			CurrentPageIndex = pageIndex;
			DataSource = null;
			Rebind();
		}

		/// <summary>
		/// Takes the filter value and function typed in the column's filter cell; a template
		/// column filters on the value chosen in its filter combo ("" for none).
		/// </summary>
		private void Filter(string uniqueName)
		{
			GridColumn column = masterTableView.GetColumn(uniqueName);
			TableCell cell = filteringItem.ColumnCells[uniqueName];
			string function;
			if (column is GridTemplateColumn)
			{
				column.CurrentFilterValue = cell.Controls.OfType<RadComboBox>().First().SelectedValue ?? "";
				function = column.CurrentFilterValue == "" ? "NoFilter" : "EqualTo";
			}
			else
			{
				column.CurrentFilterValue = ((TextBox)filteringItem.FindControl("FilterTextBox_" + uniqueName)).Text;
				function = ((DropDownList)filteringItem.FindControl("FilterFunction_" + uniqueName)).SelectedValue;
			}
			if (RaiseCommand(ItemCommand, new GridCommandEventArgs(filteringItem, "Filter", new Pair(function, uniqueName)))) return;
			column.CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), function);
			if (column.CurrentFilterFunction == GridKnownFunction.NoFilter) column.CurrentFilterValue = "";
			CurrentPageIndex = 0;
			DataSource = null;
			Rebind();
		}

		/// <summary>
		/// Sends the bound rows as a CSV file in place of the page.
		/// </summary>
		private void ExportCsv()
		{
			List<GridColumn> columns = Columns.Where(c => c.Visible && c is GridEditableColumn).ToList();
			StringBuilder csv = new StringBuilder();
			csv.AppendLine(string.Join(",", columns.Select(c => CsvField(c.HeaderText ?? c.UniqueName))));
			foreach (GridDataItem item in Items)
				csv.AppendLine(string.Join(",", columns.Select(c => CsvField(CellText(item, c)))));
			HttpResponse response = Page.Response;
			response.Clear();
			response.ContentType = "text/csv";
			response.ContentEncoding = Encoding.UTF8;
			response.Charset = "utf-8";
			response.AddHeader("Content-Disposition", "attachment; filename=" + (ExportSettings.FileName ?? ID) + ".csv");
			response.Write(csv.ToString());
			response.End();
		}

		private static string CellText(GridDataItem item, GridColumn column)
		{
			TableCell cell = item[column];
			Label label = cell.Controls.OfType<Label>().FirstOrDefault();
			return HttpUtility.HtmlDecode(label != null ? label.Text : cell.Text);
		}

		private static string CsvField(string text)
		{
			return "\"" + (text ?? "").Replace("\"", "\"\"") + "\"";
		}

		#endregion

		#region Rendering

		protected override void Render(HtmlTextWriter writer)
		{
			List<GridColumn> columns = Columns.Where(c => c.Visible).ToList();
			writer.Write("<div id=\"{0}\" class=\"RadGrid\"><table class=\"rgMasterTable\">", ClientID);
			if (masterTableView.CommandItemDisplay != GridCommandItemDisplay.None)
				writer.Write("<tr class=\"rgCommandRow\"><td colspan=\"{0}\">{1} {2}</td></tr>", columns.Count,
					Link("Adicionar novo registro", InitInsertCommandName, false), Link("Exportar CSV", ExportToCsvCommandName, false));
			writer.Write("<tr class=\"rgHeader\">");
			foreach (GridColumn column in columns)
			{
				writer.Write(column.HeaderStyle.Width.IsEmpty ? "<th>" : "<th style=\"width:" + column.HeaderStyle.Width + "\">");
				GridEditableColumn editable = column as GridEditableColumn;
				string text = HttpUtility.HtmlEncode(column.HeaderText ?? "");
				if (AllowSorting && editable != null && !string.IsNullOrEmpty(editable.DataField))
				{
					GridSortExpression sort = masterTableView.SortExpressions.FirstOrDefault(s => s.FieldName == editable.DataField);
					writer.Write(Link(column.HeaderText ?? "", "Sort$" + column.UniqueName, false));
					if (sort != null) writer.Write(sort.SortOrder == GridSortOrder.Ascending ? " &#9650;" : " &#9660;");
				}
				else writer.Write(text);
				writer.Write("</th>");
			}
			writer.Write("</tr>");
			foreach (Control control in Controls)
			{
				GridItem item = (GridItem)control;
				if (item is GridPagerItem) continue;
				for (int i = 0; i < Columns.Count; i++) item.Controls[i].Visible = Columns[i].Visible;
				item.RenderControl(writer);
			}
			writer.Write("</table>");
			if (AllowPaging) RenderPager(writer);
			writer.Write("</div>");
		}

		private void RenderPager(HtmlTextWriter writer)
		{
			int pages = Math.Max(1, (VirtualItemCount + PageSize - 1) / PageSize);
			writer.Write("<div class=\"rgPager\">");
			for (int i = 0; i < pages; i++)
				writer.Write(i == CurrentPageIndex ? " <b>" + (i + 1) + "</b>" : " " + Link((i + 1).ToString(), "Page$" + i, false));
			writer.Write(" &nbsp; Página {0} de {1}, {2} itens ", CurrentPageIndex + 1, pages, VirtualItemCount);
			foreach (Control control in Controls.OfType<GridPagerItem>().SelectMany(p => p.Controls[0].Controls.Cast<Control>()))
				control.RenderControl(writer);
			writer.Write("</div>");
		}

		#endregion
	}
}
