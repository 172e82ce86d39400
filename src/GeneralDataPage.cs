using System;
using System.Collections;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using COMPONENTS;
using gDataAccess;
using Telerik.Web.UI;
using zentatro.DataProviders;
using zentatro.ServerScriptObject;

namespace zentatro
{
	/// <summary>
	/// The state of a data page. Navigation shows stored records.
	/// </summary>
	public enum FormStateEnum
	{
		Navigation,
		Insert,
		Edit
	}

	/// <summary>
	/// Base of the data pages: sign-in check, rights, the page's provider and its errors.
	/// </summary>
	public abstract class GeneralDataPage : System.Web.UI.Page
	{
		private Dao dao;

		public abstract string FormID { get; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string PageName { get; }
		public abstract string ProjectID { get; }
		public abstract string TableParameters { get; }
		public abstract bool PageInsert { get; }
		public abstract bool CanEdit { get; }
		public abstract bool CanInsert { get; }
		public abstract bool CanDelete { get; }
		public abstract bool CanView { get; }
		public abstract bool OpenInEditMode { get; }

		/// <summary>
		/// The panel whose response scripts reach the browser, set by the page before OnInit.
		/// </summary>
		public RadAjaxPanel AjaxPanel { get; set; }

		/// <summary>
		/// Where ShowErrors writes the errors, when the page has one.
		/// </summary>
		public Label ErrorLabel { get; set; }

		public FormStateEnum PageState { get; set; }

		/// <summary>
		/// Position of the record shown, 0 for the first.
		/// </summary>
		public int PageNumber { get; set; }

		/// <summary>
		/// The page's main data provider, set by its page provider.
		/// </summary>
		public GeneralDataProvider DataProvider { get; set; }

		public ErrorCollection PageErrors { get; } = new ErrorCollection();

		public PageOperations PageOperations { get; private set; }

		public Dao Dao
		{
			get
			{
				if (dao == null) dao = new Dao(DatabaseName);
				return dao;
			}
		}

		protected override void InitializeCulture()
		{
			Utility.SetThreadCulture();
		}

		protected override void OnInit(EventArgs e)
		{
			Utility.CheckAuthentication(this, true);
			if (!CanView) Response.Redirect(Utility.StartPageName);
			CreateProvider();
			PageOperations = new PageOperations { AllowInsert = CanInsert, AllowUpdate = CanEdit, AllowDelete = CanDelete };
			base.OnInit(e);
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			DefineMask();
			DefineStartScripts();
			if (!IsPostBack) PageShow(FormPositioningEnum.Current, true, false, OpenInEditMode);
		}

		protected override void OnPreRender(EventArgs e)
		{
			setGridPerm();
			// Also empties the label, which keeps the errors of the last post otherwise.
			ShowErrors();
			base.OnPreRender(e);
		}

		// The signed-in user may change data unless signed in read-only.
		public bool InsertValidation()
		{
			return !EnvironmentVariable.ReadOnlyUser;
		}

		public bool UpdateValidation()
		{
			return !EnvironmentVariable.ReadOnlyUser;
		}

		public bool DeleteValidation()
		{
			return !EnvironmentVariable.ReadOnlyUser;
		}

		/// <summary>
		/// Shows the record at the page's position (Current is the only one): clears the fields or
		/// enters edit when asked, then leaves the grids' open rows, loads the record and shows it.
		/// </summary>
		public void PageShow(FormPositioningEnum Position, bool ShowItem, bool Clear, bool Edit)
		{
			if (Clear) ClearFields(true);
			if (Edit) PageEdit();
			if (!ShowItem) return;
			RefreshOnNavigation();
			GeneralDataProviderItem Item = LoadItemFromControl(false);
			DefinePageContent(Item);
			ShowFormulas();
		}

		/// <summary>
		/// Writes the page's errors, one a line, into ErrorLabel.
		/// </summary>
		public void ShowErrors()
		{
			if (ErrorLabel == null) return;
			ErrorLabel.Text = string.Join("<br />", PageErrors.Select(error => HttpUtility.HtmlEncode(error.Key + ": " + error.Value)));
		}

		/// <summary>
		/// The values of a new grid row. No column of these pages has an initial value, so they are
		/// returned as given.
		/// </summary>
		public Hashtable DefineGridInsertValues(string GridId, Hashtable Values)
		{
			return Values;
		}

		/// <summary>
		/// Puts the typing-time mask (set by Mask.SetMask) on an editor.
		/// </summary>
		public void ApplyMasks(WebControl Control)
		{
			Control.Attributes["oninput"] = "ApplyMask(this);";
		}

		/// <summary>
		/// Runs after a grid row's editors are set up; these pages need nothing more there.
		/// </summary>
		public virtual void GridItemCreatedFinished(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Fills the lookup tables of a new record; these pages have none.
		/// </summary>
		public virtual void FillAuxiliarTables()
		{
		}

		/// <summary>
		/// Runs a command sent to the page; these pages define none.
		/// </summary>
		public virtual void ExecuteLocalCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
		}

		public virtual void PageEdit()
		{
			PageState = FormStateEnum.Edit;
		}

		/// <summary>
		/// Shows the record in the page's fields; these pages have no fields outside their grids.
		/// </summary>
		public virtual void DefinePageContent(GeneralDataProviderItem Item)
		{
		}

		/// <summary>
		/// Deletes the rows that hang on a deleted record; these tables have none.
		/// </summary>
		public virtual void DeleteChildItens()
		{
		}

		/// <summary>
		/// Sets what the grids offer from PageOperations, before they render.
		/// </summary>
		public virtual void setGridPerm()
		{
		}

		public virtual void GridRebind()
		{
		}

		public virtual void RefreshOnNavigation()
		{
		}

		public virtual GeneralGridProvider GetGridProvider(RadGrid Grid)
		{
			return null;
		}

		/// <summary>
		/// Copies a grid's values (its provider's GridData) into the grid provider's item.
		/// </summary>
		public virtual GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
		{
			return null;
		}

		public abstract void CreateProvider();
		public abstract void UpdateItemFromControl(GeneralDataProviderItem Item);
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract void DefineMask();
		public abstract void DefineStartScripts();
		public abstract void DisableEnableContros(bool Action);
		public abstract void ClearFields(bool ShouldClearFields);
		public abstract void ShowInitialValues();
		public abstract void ShowFormulas();
		public abstract void InitializeAlias(GeneralDataProviderItem Item);
		public abstract void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters);
	}
}
