/*
 * Runs a Web Forms page that lists rows of the tb_vitima_maria_da_penha table in the Telerik grid
 * Grid1, where users can filter, sort, page, edit, insert, delete and export them, and five
 * buttons open other pages in a client-side window. CreateProvider builds the PageProvider that
 * everything else goes through. Grid_NeedDataSource turns the grid's filter and sort state into
 * strings on the grid provider and fetches one page. The update, insert and delete handlers gather
 * row values into hashtables and hand them to that same provider. InitializeAlias copies the
 * current item's columns into the public ...Field members and rebuilds PageProvider.AliasVariables
 * on each call. Provider errors cancel the grid command and are added to PageErrors; on success
 * the grid is rebound and the base page is shown again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Globalization;
using System.Data;
using System.Web.Security;
using System.Web.SessionState;
using Telerik.Web.UI;
using gDataAccess;
using COMPONENTS;
using COMPONENTS.Data;
using zentatro;
using zentatro.ServerScriptObject;
using zentatro.DataPages;
using zentatro.DataProviders;

namespace zentatro.DataPages
{
	#region Implementation of Guardia_Maria_da_Penha

	/// <summary>
	/// The overridden properties feed fixed settings to GeneralDataPage. PageInsert is false, so
	/// records are added and changed through Grid1 rather than through form controls.
	/// IRequiresSessionState asks ASP.NET to give the handler read/write session access.
	/// </summary>
	public class Guardia_Maria_da_Penha : GeneralDataPage, System.Web.SessionState.IRequiresSessionState
	{
		#region Public properties

		public override string FormID {get { return "28586"; } }
		public override string TableName {get { return "tb_vitima_maria_da_penha"; } }

		public override string DatabaseName {get { return "gcm"; } }

		public override string PageName {get { return "Guardia_Maria_da_Penha.aspx"; } }

		public override string ProjectID {get { return "1E7059CF"; } }

		/// <summary>
		/// Unlike the flags below, this returns the string "false", not a bool.
		/// </summary>
		public override string TableParameters {get { return "false"; } }

		/// <summary>
		/// OnInit and ClearFields both read this. Because it is false, OnInit calls
		/// DisableEnableContros(false) on every request.
		/// </summary>
		public override bool PageInsert { get { return false; } }

		/// <summary>
		/// CanEdit, CanInsert and CanDelete re-run their validation methods on each read, so their
		/// result can change within a request.
		/// </summary>
		public override bool CanEdit { get { return UpdateValidation(); } }

		public override bool CanInsert { get { return InsertValidation(); } }

		public override bool CanDelete { get { return DeleteValidation(); } }

		public override bool CanView { get { return true; } }

		public override bool OpenInEditMode { get { return false; } }
		#endregion

		/// <summary>
		/// These public members hold the last values copied by InitializeAlias. Strings default to
		/// "", numbers to 0 and dates to null, and they fall back to those same defaults whenever a
		/// column cannot be read or parsed.
		/// </summary>
		public long IDField = 0;
		public string N_PROCESSOField = "";
		public string RESPONSAVEL_CONTATOField = "";
		public DateTime? DATA_BOField = null;
		public string NATUREZA_BOField = "";
		public string OUTRA_BOField = "";
		public DateTime? DATA_DO_INDEFERIMENTOField = null;
		public DateTime? DATA_CONTATOField = null;
		public string AUTOR_PRESENTEField = "";
		public string NOMEField = "";
		public string RGField = "";
		public string CPFField = "";
		public string NACIONALIDADEField = "";
		public string NATURALIDADEField = "";
		public string UFField = "";
		public string CIDADEField = "";
		public string BAIRROField = "";
		public string TIPO_LOGRADOUROField = "";
		public string LOGRADOUROField = "";
		public string CEPField = "";
		public string TELEFONEField = "";
		public string CELULARField = "";
		public string EMAILField = "";
		public string EMPRESAField = "";
		public string ENDERECO_EMPRESAField = "";
		public string TELEFONE_EMPRESAField = "";
		public string AUTORField = "";
		public string RG_AUTORField = "";
		public string CPF_AUTORField = "";
		public string UF_AUTORField = "";
		public string CIDADE_AUTORField = "";
		public string BAIRRO_AUTORField = "";
		public string TIPO_LOGRADOURO_AUTORField = "";
		public string LOGRADOURO_AUTORField = "";
		public string CEP_AUTORField = "";
		public string TELEFONE_AUTORField = "";
		public string CELULAR_AUTORField = "";
		public string EMPRESA_AUTORField = "";
		public string ENDERECO_EMPRESA_AUTORField = "";
		public string TELEFONE_EMPRESA_AUTORField = "";
		/// <summary>
		/// Stored as an int and filled with int.Parse, so an empty or non-numeric column value
		/// leaves it at 0, the same as a stored zero.
		/// </summary>
		public int POSSUI_ARMAField = 0;
		public int FAZ_USO_DROGASField = 0;
		public string QUAL_DROGAField = "";
		public string ATUALCITUACAOField = "";
		public string SENTIMENTO_VITIMAField = "";
		public string q1_1Field = "";
		public string q1_2Field = "";
		public string q1_3Field = "";
		public string q1_4Field = "";
		public string q1_5Field = "";
		public string q1_6Field = "";
		public string q1_7Field = "";
		public string q2_1Field = "";
		public string q2_2Field = "";
		public string q2_3Field = "";
		public string q2_3_EspecificarField = "";
		public string q2_4Field = "";
		public string q2_4_EspecificarField = "";
		public string q2_5Field = "";
		public string q2_5_EspecificarField = "";
		public string q2_6Field = "";
		public string q2_6_EspecificarField = "";
		/// <summary>
		/// q2_7 is one of the few question fields kept as an int; the other q fields stay as
		/// formatted strings.
		/// </summary>
		public int q2_7Field = 0;
		public string q2_8Field = "";
		public string q2_8_EspecificarField = "";
		public string q3_1Field = "";
		public string q3_1_EspecificarField = "";
		public string q3_2Field = "";
		public string q3_3Field = "";
		public string q3_4Field = "";
		public string q3_5Field = "";
		public string q3_6Field = "";
		public string q3_7Field = "";
		public string q11_1Field = "";
		public string q11_2Field = "";
		public string q11_3Field = "";
		public string q11_4Field = "";
		public string q11_5Field = "";
		public string q11_6Field = "";
		public string q12_1Field = "";
		public string q12_2Field = "";
		public string q12_3Field = "";
		public string q12_4Field = "";
		public string q12_5Field = "";
		public string q12_6Field = "";
		public string q12_7Field = "";
		public string q12_8Field = "";
		public string q12_9Field = "";
		public string q12_10Field = "";
		public string q12_11Field = "";
		public string q12_12Field = "";
		public string q12_13Field = "";
		public string q12_14Field = "";
		public string q12_15Field = "";
		public string q12_16Field = "";
		public string q12_17Field = "";
		public string q12_18Field = "";
		public string q12_19Field = "";
		public string q12_20Field = "";
		public string q12_21Field = "";
		public string q12_22Field = "";
		public string q12_23Field = "";
		public string q12_24Field = "";
		public string q12_25Field = "";
		public string q12_26Field = "";
		public string q12_27Field = "";
		public string q12_28Field = "";
		public string q12_29Field = "";
		public string q13_1Field = "";
		public string q13_1_1Field = "";
		public string q13_2Field = "";
		public string q13_3Field = "";
		public string q13_3_1Field = "";
		public string q14_1Field = "";
		public string q14_2Field = "";
		public string q14_3Field = "";
		public string q14_4Field = "";
		public string q14_5Field = "";
		public string q14_6Field = "";
		public string q14_7Field = "";
		public string q15_1Field = "";
		public string q15_2Field = "";
		public string q15_3Field = "";
		public string q15_4Field = "";
		public string q15_5Field = "";
		public string q15_6Field = "";
		public string q15_7Field = "";
		public string q15_8Field = "";
		public string PRETENDE_REATAR_PQField = "";
		public string OBSERVACOESField = "";
		/// <summary>
		/// Parsed with long.Parse like IDField, so a value that fails to parse reads back as 0.
		/// </summary>
		public long NUMEROField = 0;
		public string RE_MATRICULAField = "";
		#region Components
		/// <summary>
		/// Created in CreateProvider with a reference to this page. It owns the grid provider for
		/// Grid1 and the AliasVariables dictionary that InitializeAlias refills.
		/// </summary>
		protected TB_VITIMA_MARIA_DA_PENHA_GridPageProvider PageProvider;

		protected System.Web.UI.HtmlControls.HtmlHead Head1;
		protected System.Web.UI.ScriptManager MainScriptManager;
		protected System.Web.UI.WebControls.Label labModuleTitle;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
		protected System.Web.UI.WebControls.Label labError;
		/// <summary>
		/// Button1 to Button5 are handled by ___Button1_OnClick to ___Button5_OnClick, each of
		/// which opens a different page.
		/// </summary>
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Button Button2;
		protected System.Web.UI.WebControls.Button Button3;
		protected System.Web.UI.WebControls.Button Button4;
		protected System.Web.UI.WebControls.Button Button5;
		protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
		/// <summary>
		/// The only grid on the page; GetGridProvider and LoadItemFromGridControl recognise just
		/// the ID "Grid1".
		/// </summary>
		protected RadGrid Grid1;
		protected RadAjaxLoadingPanel ___Form1_AjaxLoading;
		protected RadAjaxPanel MainAjaxPanel;
		protected System.Web.UI.HtmlControls.HtmlForm Form1;
		#endregion

		#region Create PageProvider

		/// <summary>
		/// Passing this lets the provider work with the page that created it; the rest of the class
		/// assumes PageProvider is non-null once this has run.
		/// </summary>
		public override void CreateProvider()
		{
			PageProvider = new TB_VITIMA_MARIA_DA_PENHA_GridPageProvider(this);
		}

		#endregion

		#region Events Handlers

		/// <summary>
		/// Empty; DefinePageContent calls it before delegating to the base method.
		/// </summary>
		private void InitializePageContent()
		{
		}

		/// <summary>
		/// Resets to page 0 and clears DataSource so that Rebind makes the grid ask for data again
		/// through Grid_NeedDataSource. Filters and sort expressions are left in place.
		/// </summary>
		public override void GridRebind()
		{
			Grid1.CurrentPageIndex = 0;
			Grid1.DataSource = null;
			Grid1.Rebind();
		}

		/// <summary>
		/// The AjaxPanel must be assigned before any ResponseScripts are added, because the scripts
		/// are queued on that panel.
		/// </summary>
		protected override void OnInit(System.EventArgs e)
		{
			this.AjaxPanel = MainAjaxPanel;

			if (IsPostBack)
			{
				// Only postbacks re-run InitializeClient, 100 ms after the AJAX response arrives;
				// the first render does not queue it.
				this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
			}

			// Queued on every request, so the client validation script is registered again after
			// each partial update.
			this.AjaxPanel.ResponseScripts.Add("setTimeout(\"RegisterClientValidateScript();\",100);");
			this.ErrorLabel = labError;
			// Both ErrorLabel and the control state are set before base.OnInit runs.
			if (!PageInsert) DisableEnableContros(false);
			base.OnInit(e);
		}

		/// <summary>
		/// Only refreshes the alias fields from Item; no control values are copied into Item here.
		/// </summary>
		public override void UpdateItemFromControl(GeneralDataProviderItem Item)
		{
			if (PageState != FormStateEnum.Navigation && IsPostBack)
			{
			}
			InitializeAlias(Item);
		}

		/// <summary>
		/// Starts from the provider's item for DataProvider. In Navigation state it switches to the
		/// record at PageNumber from the main provider, using the current position.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			GeneralDataProviderItem Item;
			Item = PageProvider.GetDataProviderItem(DataProvider);
			if (PageState == FormStateEnum.Navigation)
			{
				Item = PageProvider.MainProvider.DataProvider.SelectItem(PageNumber, FormPositioningEnum.Current);
			}
			// Validation order: alias fields first, then auxiliary tables on insert, then
			// PageProvider.Validate, so the validator sees the freshly copied aliases.
			if (EnableValidation)
			{
				InitializeAlias(Item);
				if (PageState == FormStateEnum.Insert)
				{
					FillAuxiliarTables();
				}
				PageProvider.Validate(Item);
			}
			// The item's errors join PageErrors whether or not validation ran. A null item, which
			// the Navigation lookup can return, adds nothing and is returned as null.
			if (Item != null) PageErrors.Add(Item.Errors);
			return Item;
		}

		#endregion

		#region Mask
		/// <summary>
		/// No masks for form controls; the grid's edit controls get their masks in
		/// Grid1_ItemCreated instead.
		/// </summary>
		public override void DefineMask()
		{
		}
		#endregion

		#region Javascript Methods
		public override void DefineStartScripts()
		{
		}
		#endregion

		#region Server Methods
		/// <summary>
		/// Empty, so the calls from OnInit, ClearFields and PageEdit leave the controls as they
		/// are.
		/// </summary>
		public override void DisableEnableContros(bool Action)
		{
		}

		/// <summary>
		/// With PageInsert false, the outcome depends on PageState alone: Navigation passes false,
		/// and any other state passes true.
		/// </summary>
		public override void ClearFields(bool ShouldClearFields)
		{
			// Clear fields
			if (ShouldClearFields)
			{
			}

			// Disable controls
			if (!PageInsert && PageState == FormStateEnum.Navigation) DisableEnableContros(false);
			else DisableEnableContros(true);
		}

		public override void ShowInitialValues()
		{
		}

		/// <summary>
		/// Enables controls before the base edit logic runs.
		/// </summary>
		public override void PageEdit()
		{
			DisableEnableContros(true);
			base.PageEdit();
		}
		public override void ShowFormulas()
		{
		}

		/// <summary>
		/// Runs the local hook first, then the base implementation with the same item.
		/// </summary>
		public override void DefinePageContent(GeneralDataProviderItem Item)
		{
			InitializePageContent();
			base.DefinePageContent(Item);
		}


		/// <summary>
		/// A new dictionary replaces the old one on each call, so no alias from a previous item
		/// survives. Each column is read inside its own try, so one missing or unparsable column
		/// falls back to its default without stopping the rest. If Item is null, every access
		/// throws inside its try and all fields take their defaults.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			PageProvider.AliasVariables = new Dictionary<string, object>();
			PageProvider.AliasVariables.Clear();
			//Variables used by Pro@CTiVE
			try { IDField = long.Parse(Item["ID"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { IDField = 0; }
			// GetFormattedValue returns text, so every string field holds the formatted form of
			// the column rather than its raw value.
			try { N_PROCESSOField = Item["N_PROCESSO"].GetFormattedValue(); }
			catch { N_PROCESSOField = ""; }
			try { RESPONSAVEL_CONTATOField = Item["RESPONSAVEL_CONTATO"].GetFormattedValue(); }
			catch { RESPONSAVEL_CONTATOField = ""; }
			// Dates are parsed with the current culture; an empty column or text in another
			// culture's format throws and leaves the field null.
			try { DATA_BOField = DateTime.Parse(Item["DATA_BO"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { DATA_BOField = null; }
			try { NATUREZA_BOField = Item["NATUREZA_BO"].GetFormattedValue(); }
			catch { NATUREZA_BOField = ""; }
			try { OUTRA_BOField = Item["OUTRA_BO"].GetFormattedValue(); }
			catch { OUTRA_BOField = ""; }
			try { DATA_DO_INDEFERIMENTOField = DateTime.Parse(Item["DATA_DO_INDEFERIMENTO"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { DATA_DO_INDEFERIMENTOField = null; }
			try { DATA_CONTATOField = DateTime.Parse(Item["DATA_CONTATO"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { DATA_CONTATOField = null; }
			try { AUTOR_PRESENTEField = Item["AUTOR_PRESENTE"].GetFormattedValue(); }
			catch { AUTOR_PRESENTEField = ""; }
			try { NOMEField = Item["NOME"].GetFormattedValue(); }
			catch { NOMEField = ""; }
			try { RGField = Item["RG"].GetFormattedValue(); }
			catch { RGField = ""; }
			try { CPFField = Item["CPF"].GetFormattedValue(); }
			catch { CPFField = ""; }
			try { NACIONALIDADEField = Item["NACIONALIDADE"].GetFormattedValue(); }
			catch { NACIONALIDADEField = ""; }
			try { NATURALIDADEField = Item["NATURALIDADE"].GetFormattedValue(); }
			catch { NATURALIDADEField = ""; }
			try { UFField = Item["UF"].GetFormattedValue(); }
			catch { UFField = ""; }
			try { CIDADEField = Item["CIDADE"].GetFormattedValue(); }
			catch { CIDADEField = ""; }
			try { BAIRROField = Item["BAIRRO"].GetFormattedValue(); }
			catch { BAIRROField = ""; }
			try { TIPO_LOGRADOUROField = Item["TIPO_LOGRADOURO"].GetFormattedValue(); }
			catch { TIPO_LOGRADOUROField = ""; }
			try { LOGRADOUROField = Item["LOGRADOURO"].GetFormattedValue(); }
			catch { LOGRADOUROField = ""; }
			try { CEPField = Item["CEP"].GetFormattedValue(); }
			catch { CEPField = ""; }
			try { TELEFONEField = Item["TELEFONE"].GetFormattedValue(); }
			catch { TELEFONEField = ""; }
			try { CELULARField = Item["CELULAR"].GetFormattedValue(); }
			catch { CELULARField = ""; }
			try { EMAILField = Item["EMAIL"].GetFormattedValue(); }
			catch { EMAILField = ""; }
			try { EMPRESAField = Item["EMPRESA"].GetFormattedValue(); }
			catch { EMPRESAField = ""; }
			try { ENDERECO_EMPRESAField = Item["ENDERECO_EMPRESA"].GetFormattedValue(); }
			catch { ENDERECO_EMPRESAField = ""; }
			try { TELEFONE_EMPRESAField = Item["TELEFONE_EMPRESA"].GetFormattedValue(); }
			catch { TELEFONE_EMPRESAField = ""; }
			try { AUTORField = Item["AUTOR"].GetFormattedValue(); }
			catch { AUTORField = ""; }
			try { RG_AUTORField = Item["RG_AUTOR"].GetFormattedValue(); }
			catch { RG_AUTORField = ""; }
			try { CPF_AUTORField = Item["CPF_AUTOR"].GetFormattedValue(); }
			catch { CPF_AUTORField = ""; }
			try { UF_AUTORField = Item["UF_AUTOR"].GetFormattedValue(); }
			catch { UF_AUTORField = ""; }
			try { CIDADE_AUTORField = Item["CIDADE_AUTOR"].GetFormattedValue(); }
			catch { CIDADE_AUTORField = ""; }
			try { BAIRRO_AUTORField = Item["BAIRRO_AUTOR"].GetFormattedValue(); }
			catch { BAIRRO_AUTORField = ""; }
			try { TIPO_LOGRADOURO_AUTORField = Item["TIPO_LOGRADOURO_AUTOR"].GetFormattedValue(); }
			catch { TIPO_LOGRADOURO_AUTORField = ""; }
			try { LOGRADOURO_AUTORField = Item["LOGRADOURO_AUTOR"].GetFormattedValue(); }
			catch { LOGRADOURO_AUTORField = ""; }
			try { CEP_AUTORField = Item["CEP_AUTOR"].GetFormattedValue(); }
			catch { CEP_AUTORField = ""; }
			try { TELEFONE_AUTORField = Item["TELEFONE_AUTOR"].GetFormattedValue(); }
			catch { TELEFONE_AUTORField = ""; }
			try { CELULAR_AUTORField = Item["CELULAR_AUTOR"].GetFormattedValue(); }
			catch { CELULAR_AUTORField = ""; }
			try { EMPRESA_AUTORField = Item["EMPRESA_AUTOR"].GetFormattedValue(); }
			catch { EMPRESA_AUTORField = ""; }
			try { ENDERECO_EMPRESA_AUTORField = Item["ENDERECO_EMPRESA_AUTOR"].GetFormattedValue(); }
			catch { ENDERECO_EMPRESA_AUTORField = ""; }
			try { TELEFONE_EMPRESA_AUTORField = Item["TELEFONE_EMPRESA_AUTOR"].GetFormattedValue(); }
			catch { TELEFONE_EMPRESA_AUTORField = ""; }
			// int.Parse with the current culture and default integer style rejects group
			// separators, so a formatted value such as 1.000 throws and sets the field to 0.
			try { POSSUI_ARMAField = int.Parse(Item["POSSUI_ARMA"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { POSSUI_ARMAField = 0; }
			try { FAZ_USO_DROGASField = int.Parse(Item["FAZ_USO_DROGAS"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { FAZ_USO_DROGASField = 0; }
			try { QUAL_DROGAField = Item["QUAL_DROGA"].GetFormattedValue(); }
			catch { QUAL_DROGAField = ""; }
			try { ATUALCITUACAOField = Item["ATUALCITUACAO"].GetFormattedValue(); }
			catch { ATUALCITUACAOField = ""; }
			try { SENTIMENTO_VITIMAField = Item["SENTIMENTO_VITIMA"].GetFormattedValue(); }
			catch { SENTIMENTO_VITIMAField = ""; }
			try { q1_1Field = Item["q1_1"].GetFormattedValue(); }
			catch { q1_1Field = ""; }
			try { q1_2Field = Item["q1_2"].GetFormattedValue(); }
			catch { q1_2Field = ""; }
			try { q1_3Field = Item["q1_3"].GetFormattedValue(); }
			catch { q1_3Field = ""; }
			try { q1_4Field = Item["q1_4"].GetFormattedValue(); }
			catch { q1_4Field = ""; }
			try { q1_5Field = Item["q1_5"].GetFormattedValue(); }
			catch { q1_5Field = ""; }
			try { q1_6Field = Item["q1_6"].GetFormattedValue(); }
			catch { q1_6Field = ""; }
			try { q1_7Field = Item["q1_7"].GetFormattedValue(); }
			catch { q1_7Field = ""; }
			try { q2_1Field = Item["q2_1"].GetFormattedValue(); }
			catch { q2_1Field = ""; }
			try { q2_2Field = Item["q2_2"].GetFormattedValue(); }
			catch { q2_2Field = ""; }
			try { q2_3Field = Item["q2_3"].GetFormattedValue(); }
			catch { q2_3Field = ""; }
			try { q2_3_EspecificarField = Item["q2_3_Especificar"].GetFormattedValue(); }
			catch { q2_3_EspecificarField = ""; }
			try { q2_4Field = Item["q2_4"].GetFormattedValue(); }
			catch { q2_4Field = ""; }
			try { q2_4_EspecificarField = Item["q2_4_Especificar"].GetFormattedValue(); }
			catch { q2_4_EspecificarField = ""; }
			try { q2_5Field = Item["q2_5"].GetFormattedValue(); }
			catch { q2_5Field = ""; }
			try { q2_5_EspecificarField = Item["q2_5_Especificar"].GetFormattedValue(); }
			catch { q2_5_EspecificarField = ""; }
			try { q2_6Field = Item["q2_6"].GetFormattedValue(); }
			catch { q2_6Field = ""; }
			try { q2_6_EspecificarField = Item["q2_6_Especificar"].GetFormattedValue(); }
			catch { q2_6_EspecificarField = ""; }
			// Same int parsing rule as POSSUI_ARMA: anything that fails to parse becomes 0.
			try { q2_7Field = int.Parse(Item["q2_7"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { q2_7Field = 0; }
			try { q2_8Field = Item["q2_8"].GetFormattedValue(); }
			catch { q2_8Field = ""; }
			try { q2_8_EspecificarField = Item["q2_8_Especificar"].GetFormattedValue(); }
			catch { q2_8_EspecificarField = ""; }
			try { q3_1Field = Item["q3_1"].GetFormattedValue(); }
			catch { q3_1Field = ""; }
			try { q3_1_EspecificarField = Item["q3_1_Especificar"].GetFormattedValue(); }
			catch { q3_1_EspecificarField = ""; }
			try { q3_2Field = Item["q3_2"].GetFormattedValue(); }
			catch { q3_2Field = ""; }
			try { q3_3Field = Item["q3_3"].GetFormattedValue(); }
			catch { q3_3Field = ""; }
			try { q3_4Field = Item["q3_4"].GetFormattedValue(); }
			catch { q3_4Field = ""; }
			try { q3_5Field = Item["q3_5"].GetFormattedValue(); }
			catch { q3_5Field = ""; }
			try { q3_6Field = Item["q3_6"].GetFormattedValue(); }
			catch { q3_6Field = ""; }
			try { q3_7Field = Item["q3_7"].GetFormattedValue(); }
			catch { q3_7Field = ""; }
			try { q11_1Field = Item["q11_1"].GetFormattedValue(); }
			catch { q11_1Field = ""; }
			try { q11_2Field = Item["q11_2"].GetFormattedValue(); }
			catch { q11_2Field = ""; }
			try { q11_3Field = Item["q11_3"].GetFormattedValue(); }
			catch { q11_3Field = ""; }
			try { q11_4Field = Item["q11_4"].GetFormattedValue(); }
			catch { q11_4Field = ""; }
			try { q11_5Field = Item["q11_5"].GetFormattedValue(); }
			catch { q11_5Field = ""; }
			try { q11_6Field = Item["q11_6"].GetFormattedValue(); }
			catch { q11_6Field = ""; }
			try { q12_1Field = Item["q12_1"].GetFormattedValue(); }
			catch { q12_1Field = ""; }
			try { q12_2Field = Item["q12_2"].GetFormattedValue(); }
			catch { q12_2Field = ""; }
			try { q12_3Field = Item["q12_3"].GetFormattedValue(); }
			catch { q12_3Field = ""; }
			try { q12_4Field = Item["q12_4"].GetFormattedValue(); }
			catch { q12_4Field = ""; }
			try { q12_5Field = Item["q12_5"].GetFormattedValue(); }
			catch { q12_5Field = ""; }
			try { q12_6Field = Item["q12_6"].GetFormattedValue(); }
			catch { q12_6Field = ""; }
			try { q12_7Field = Item["q12_7"].GetFormattedValue(); }
			catch { q12_7Field = ""; }
			try { q12_8Field = Item["q12_8"].GetFormattedValue(); }
			catch { q12_8Field = ""; }
			try { q12_9Field = Item["q12_9"].GetFormattedValue(); }
			catch { q12_9Field = ""; }
			try { q12_10Field = Item["q12_10"].GetFormattedValue(); }
			catch { q12_10Field = ""; }
			try { q12_11Field = Item["q12_11"].GetFormattedValue(); }
			catch { q12_11Field = ""; }
			try { q12_12Field = Item["q12_12"].GetFormattedValue(); }
			catch { q12_12Field = ""; }
			try { q12_13Field = Item["q12_13"].GetFormattedValue(); }
			catch { q12_13Field = ""; }
			try { q12_14Field = Item["q12_14"].GetFormattedValue(); }
			catch { q12_14Field = ""; }
			try { q12_15Field = Item["q12_15"].GetFormattedValue(); }
			catch { q12_15Field = ""; }
			try { q12_16Field = Item["q12_16"].GetFormattedValue(); }
			catch { q12_16Field = ""; }
			try { q12_17Field = Item["q12_17"].GetFormattedValue(); }
			catch { q12_17Field = ""; }
			try { q12_18Field = Item["q12_18"].GetFormattedValue(); }
			catch { q12_18Field = ""; }
			try { q12_19Field = Item["q12_19"].GetFormattedValue(); }
			catch { q12_19Field = ""; }
			try { q12_20Field = Item["q12_20"].GetFormattedValue(); }
			catch { q12_20Field = ""; }
			try { q12_21Field = Item["q12_21"].GetFormattedValue(); }
			catch { q12_21Field = ""; }
			try { q12_22Field = Item["q12_22"].GetFormattedValue(); }
			catch { q12_22Field = ""; }
			try { q12_23Field = Item["q12_23"].GetFormattedValue(); }
			catch { q12_23Field = ""; }
			try { q12_24Field = Item["q12_24"].GetFormattedValue(); }
			catch { q12_24Field = ""; }
			try { q12_25Field = Item["q12_25"].GetFormattedValue(); }
			catch { q12_25Field = ""; }
			try { q12_26Field = Item["q12_26"].GetFormattedValue(); }
			catch { q12_26Field = ""; }
			try { q12_27Field = Item["q12_27"].GetFormattedValue(); }
			catch { q12_27Field = ""; }
			try { q12_28Field = Item["q12_28"].GetFormattedValue(); }
			catch { q12_28Field = ""; }
			try { q12_29Field = Item["q12_29"].GetFormattedValue(); }
			catch { q12_29Field = ""; }
			try { q13_1Field = Item["q13_1"].GetFormattedValue(); }
			catch { q13_1Field = ""; }
			try { q13_1_1Field = Item["q13_1_1"].GetFormattedValue(); }
			catch { q13_1_1Field = ""; }
			try { q13_2Field = Item["q13_2"].GetFormattedValue(); }
			catch { q13_2Field = ""; }
			try { q13_3Field = Item["q13_3"].GetFormattedValue(); }
			catch { q13_3Field = ""; }
			try { q13_3_1Field = Item["q13_3_1"].GetFormattedValue(); }
			catch { q13_3_1Field = ""; }
			try { q14_1Field = Item["q14_1"].GetFormattedValue(); }
			catch { q14_1Field = ""; }
			try { q14_2Field = Item["q14_2"].GetFormattedValue(); }
			catch { q14_2Field = ""; }
			try { q14_3Field = Item["q14_3"].GetFormattedValue(); }
			catch { q14_3Field = ""; }
			try { q14_4Field = Item["q14_4"].GetFormattedValue(); }
			catch { q14_4Field = ""; }
			try { q14_5Field = Item["q14_5"].GetFormattedValue(); }
			catch { q14_5Field = ""; }
			try { q14_6Field = Item["q14_6"].GetFormattedValue(); }
			catch { q14_6Field = ""; }
			try { q14_7Field = Item["q14_7"].GetFormattedValue(); }
			catch { q14_7Field = ""; }
			try { q15_1Field = Item["q15_1"].GetFormattedValue(); }
			catch { q15_1Field = ""; }
			try { q15_2Field = Item["q15_2"].GetFormattedValue(); }
			catch { q15_2Field = ""; }
			try { q15_3Field = Item["q15_3"].GetFormattedValue(); }
			catch { q15_3Field = ""; }
			try { q15_4Field = Item["q15_4"].GetFormattedValue(); }
			catch { q15_4Field = ""; }
			try { q15_5Field = Item["q15_5"].GetFormattedValue(); }
			catch { q15_5Field = ""; }
			try { q15_6Field = Item["q15_6"].GetFormattedValue(); }
			catch { q15_6Field = ""; }
			try { q15_7Field = Item["q15_7"].GetFormattedValue(); }
			catch { q15_7Field = ""; }
			try { q15_8Field = Item["q15_8"].GetFormattedValue(); }
			catch { q15_8Field = ""; }
			try { PRETENDE_REATAR_PQField = Item["PRETENDE_REATAR_PQ"].GetFormattedValue(); }
			catch { PRETENDE_REATAR_PQField = ""; }
			try { OBSERVACOESField = Item["OBSERVACOES"].GetFormattedValue(); }
			catch { OBSERVACOESField = ""; }
			// long.Parse follows the same rule as the ID parse at the top of the method.
			try { NUMEROField = long.Parse(Item["NUMERO"].GetFormattedValue(),CultureInfo.CurrentCulture); }
			catch { NUMEROField = 0; }
			try { RE_MATRICULAField = Item["RE_MATRICULA"].GetFormattedValue(); }
			catch { RE_MATRICULAField = ""; }

			//Variables used by the database engine
			PageProvider.AliasVariables.Add("IDField",IDField);
			// Keys are the member names, including the "Field" suffix. The values are copied at
			// this moment, so later changes to the members do not reach the dictionary until
			// InitializeAlias runs again. Add would throw on a repeated key, and the dictionary is
			// fresh, so each key appears once.
			PageProvider.AliasVariables.Add("N_PROCESSOField",N_PROCESSOField);
			PageProvider.AliasVariables.Add("RESPONSAVEL_CONTATOField",RESPONSAVEL_CONTATOField);
			// Nullable dates are stored as null when parsing failed, not as a default date.
			PageProvider.AliasVariables.Add("DATA_BOField",DATA_BOField);
			PageProvider.AliasVariables.Add("NATUREZA_BOField",NATUREZA_BOField);
			PageProvider.AliasVariables.Add("OUTRA_BOField",OUTRA_BOField);
			PageProvider.AliasVariables.Add("DATA_DO_INDEFERIMENTOField",DATA_DO_INDEFERIMENTOField);
			PageProvider.AliasVariables.Add("DATA_CONTATOField",DATA_CONTATOField);
			PageProvider.AliasVariables.Add("AUTOR_PRESENTEField",AUTOR_PRESENTEField);
			PageProvider.AliasVariables.Add("NOMEField",NOMEField);
			PageProvider.AliasVariables.Add("RGField",RGField);
			PageProvider.AliasVariables.Add("CPFField",CPFField);
			PageProvider.AliasVariables.Add("NACIONALIDADEField",NACIONALIDADEField);
			PageProvider.AliasVariables.Add("NATURALIDADEField",NATURALIDADEField);
			PageProvider.AliasVariables.Add("UFField",UFField);
			PageProvider.AliasVariables.Add("CIDADEField",CIDADEField);
			PageProvider.AliasVariables.Add("BAIRROField",BAIRROField);
			PageProvider.AliasVariables.Add("TIPO_LOGRADOUROField",TIPO_LOGRADOUROField);
			PageProvider.AliasVariables.Add("LOGRADOUROField",LOGRADOUROField);
			PageProvider.AliasVariables.Add("CEPField",CEPField);
			PageProvider.AliasVariables.Add("TELEFONEField",TELEFONEField);
			PageProvider.AliasVariables.Add("CELULARField",CELULARField);
			PageProvider.AliasVariables.Add("EMAILField",EMAILField);
			PageProvider.AliasVariables.Add("EMPRESAField",EMPRESAField);
			PageProvider.AliasVariables.Add("ENDERECO_EMPRESAField",ENDERECO_EMPRESAField);
			PageProvider.AliasVariables.Add("TELEFONE_EMPRESAField",TELEFONE_EMPRESAField);
			PageProvider.AliasVariables.Add("AUTORField",AUTORField);
			PageProvider.AliasVariables.Add("RG_AUTORField",RG_AUTORField);
			PageProvider.AliasVariables.Add("CPF_AUTORField",CPF_AUTORField);
			PageProvider.AliasVariables.Add("UF_AUTORField",UF_AUTORField);
			PageProvider.AliasVariables.Add("CIDADE_AUTORField",CIDADE_AUTORField);
			PageProvider.AliasVariables.Add("BAIRRO_AUTORField",BAIRRO_AUTORField);
			PageProvider.AliasVariables.Add("TIPO_LOGRADOURO_AUTORField",TIPO_LOGRADOURO_AUTORField);
			PageProvider.AliasVariables.Add("LOGRADOURO_AUTORField",LOGRADOURO_AUTORField);
			PageProvider.AliasVariables.Add("CEP_AUTORField",CEP_AUTORField);
			PageProvider.AliasVariables.Add("TELEFONE_AUTORField",TELEFONE_AUTORField);
			PageProvider.AliasVariables.Add("CELULAR_AUTORField",CELULAR_AUTORField);
			PageProvider.AliasVariables.Add("EMPRESA_AUTORField",EMPRESA_AUTORField);
			PageProvider.AliasVariables.Add("ENDERECO_EMPRESA_AUTORField",ENDERECO_EMPRESA_AUTORField);
			PageProvider.AliasVariables.Add("TELEFONE_EMPRESA_AUTORField",TELEFONE_EMPRESA_AUTORField);
			PageProvider.AliasVariables.Add("POSSUI_ARMAField",POSSUI_ARMAField);
			PageProvider.AliasVariables.Add("FAZ_USO_DROGASField",FAZ_USO_DROGASField);
			PageProvider.AliasVariables.Add("QUAL_DROGAField",QUAL_DROGAField);
			PageProvider.AliasVariables.Add("ATUALCITUACAOField",ATUALCITUACAOField);
			PageProvider.AliasVariables.Add("SENTIMENTO_VITIMAField",SENTIMENTO_VITIMAField);
			PageProvider.AliasVariables.Add("q1_1Field",q1_1Field);
			PageProvider.AliasVariables.Add("q1_2Field",q1_2Field);
			PageProvider.AliasVariables.Add("q1_3Field",q1_3Field);
			PageProvider.AliasVariables.Add("q1_4Field",q1_4Field);
			PageProvider.AliasVariables.Add("q1_5Field",q1_5Field);
			PageProvider.AliasVariables.Add("q1_6Field",q1_6Field);
			PageProvider.AliasVariables.Add("q1_7Field",q1_7Field);
			PageProvider.AliasVariables.Add("q2_1Field",q2_1Field);
			PageProvider.AliasVariables.Add("q2_2Field",q2_2Field);
			PageProvider.AliasVariables.Add("q2_3Field",q2_3Field);
			PageProvider.AliasVariables.Add("q2_3_EspecificarField",q2_3_EspecificarField);
			PageProvider.AliasVariables.Add("q2_4Field",q2_4Field);
			PageProvider.AliasVariables.Add("q2_4_EspecificarField",q2_4_EspecificarField);
			PageProvider.AliasVariables.Add("q2_5Field",q2_5Field);
			PageProvider.AliasVariables.Add("q2_5_EspecificarField",q2_5_EspecificarField);
			PageProvider.AliasVariables.Add("q2_6Field",q2_6Field);
			PageProvider.AliasVariables.Add("q2_6_EspecificarField",q2_6_EspecificarField);
			PageProvider.AliasVariables.Add("q2_7Field",q2_7Field);
			PageProvider.AliasVariables.Add("q2_8Field",q2_8Field);
			PageProvider.AliasVariables.Add("q2_8_EspecificarField",q2_8_EspecificarField);
			PageProvider.AliasVariables.Add("q3_1Field",q3_1Field);
			PageProvider.AliasVariables.Add("q3_1_EspecificarField",q3_1_EspecificarField);
			PageProvider.AliasVariables.Add("q3_2Field",q3_2Field);
			PageProvider.AliasVariables.Add("q3_3Field",q3_3Field);
			PageProvider.AliasVariables.Add("q3_4Field",q3_4Field);
			PageProvider.AliasVariables.Add("q3_5Field",q3_5Field);
			PageProvider.AliasVariables.Add("q3_6Field",q3_6Field);
			PageProvider.AliasVariables.Add("q3_7Field",q3_7Field);
			PageProvider.AliasVariables.Add("q11_1Field",q11_1Field);
			PageProvider.AliasVariables.Add("q11_2Field",q11_2Field);
			PageProvider.AliasVariables.Add("q11_3Field",q11_3Field);
			PageProvider.AliasVariables.Add("q11_4Field",q11_4Field);
			PageProvider.AliasVariables.Add("q11_5Field",q11_5Field);
			PageProvider.AliasVariables.Add("q11_6Field",q11_6Field);
			PageProvider.AliasVariables.Add("q12_1Field",q12_1Field);
			PageProvider.AliasVariables.Add("q12_2Field",q12_2Field);
			PageProvider.AliasVariables.Add("q12_3Field",q12_3Field);
			PageProvider.AliasVariables.Add("q12_4Field",q12_4Field);
			PageProvider.AliasVariables.Add("q12_5Field",q12_5Field);
			PageProvider.AliasVariables.Add("q12_6Field",q12_6Field);
			PageProvider.AliasVariables.Add("q12_7Field",q12_7Field);
			PageProvider.AliasVariables.Add("q12_8Field",q12_8Field);
			PageProvider.AliasVariables.Add("q12_9Field",q12_9Field);
			PageProvider.AliasVariables.Add("q12_10Field",q12_10Field);
			PageProvider.AliasVariables.Add("q12_11Field",q12_11Field);
			PageProvider.AliasVariables.Add("q12_12Field",q12_12Field);
			PageProvider.AliasVariables.Add("q12_13Field",q12_13Field);
			PageProvider.AliasVariables.Add("q12_14Field",q12_14Field);
			PageProvider.AliasVariables.Add("q12_15Field",q12_15Field);
			PageProvider.AliasVariables.Add("q12_16Field",q12_16Field);
			PageProvider.AliasVariables.Add("q12_17Field",q12_17Field);
			PageProvider.AliasVariables.Add("q12_18Field",q12_18Field);
			PageProvider.AliasVariables.Add("q12_19Field",q12_19Field);
			PageProvider.AliasVariables.Add("q12_20Field",q12_20Field);
			PageProvider.AliasVariables.Add("q12_21Field",q12_21Field);
			PageProvider.AliasVariables.Add("q12_22Field",q12_22Field);
			PageProvider.AliasVariables.Add("q12_23Field",q12_23Field);
			PageProvider.AliasVariables.Add("q12_24Field",q12_24Field);
			PageProvider.AliasVariables.Add("q12_25Field",q12_25Field);
			PageProvider.AliasVariables.Add("q12_26Field",q12_26Field);
			PageProvider.AliasVariables.Add("q12_27Field",q12_27Field);
			PageProvider.AliasVariables.Add("q12_28Field",q12_28Field);
			PageProvider.AliasVariables.Add("q12_29Field",q12_29Field);
			PageProvider.AliasVariables.Add("q13_1Field",q13_1Field);
			PageProvider.AliasVariables.Add("q13_1_1Field",q13_1_1Field);
			PageProvider.AliasVariables.Add("q13_2Field",q13_2Field);
			PageProvider.AliasVariables.Add("q13_3Field",q13_3Field);
			PageProvider.AliasVariables.Add("q13_3_1Field",q13_3_1Field);
			PageProvider.AliasVariables.Add("q14_1Field",q14_1Field);
			PageProvider.AliasVariables.Add("q14_2Field",q14_2Field);
			PageProvider.AliasVariables.Add("q14_3Field",q14_3Field);
			PageProvider.AliasVariables.Add("q14_4Field",q14_4Field);
			PageProvider.AliasVariables.Add("q14_5Field",q14_5Field);
			PageProvider.AliasVariables.Add("q14_6Field",q14_6Field);
			PageProvider.AliasVariables.Add("q14_7Field",q14_7Field);
			PageProvider.AliasVariables.Add("q15_1Field",q15_1Field);
			PageProvider.AliasVariables.Add("q15_2Field",q15_2Field);
			PageProvider.AliasVariables.Add("q15_3Field",q15_3Field);
			PageProvider.AliasVariables.Add("q15_4Field",q15_4Field);
			PageProvider.AliasVariables.Add("q15_5Field",q15_5Field);
			PageProvider.AliasVariables.Add("q15_6Field",q15_6Field);
			PageProvider.AliasVariables.Add("q15_7Field",q15_7Field);
			PageProvider.AliasVariables.Add("q15_8Field",q15_8Field);
			PageProvider.AliasVariables.Add("PRETENDE_REATAR_PQField",PRETENDE_REATAR_PQField);
			PageProvider.AliasVariables.Add("OBSERVACOESField",OBSERVACOESField);
			PageProvider.AliasVariables.Add("NUMEROField",NUMEROField);
			PageProvider.AliasVariables.Add("RE_MATRICULAField",RE_MATRICULAField);
			// Besides the column values, the page itself is exposed under "BasePage".
			PageProvider.AliasVariables.Add("BasePage",this);
		}
		#endregion

		#region Delegated Methods
		/// <summary>
		/// Server commands are passed straight to ExecuteLocalCommandRequest with the same
		/// arguments.
		/// </summary>
		public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters)
		{
			ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
		}
		#endregion

		/// <summary>
		/// Builds the item for a grid row. For "Grid1" it reuses the provider's current item if
		/// there is one, otherwise it asks for a new one. Any other GridId returns null.
		/// </summary>
		public override GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId)
		{
			GeneralDataProviderItem Item = null;
			switch (GridId)
			{
				case "Grid1":
					Item = (PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.DataProvider.Item == null) ? PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GetDataProviderItem() : PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.DataProvider.Item;
					// Relation fields are set before the copies below, so any field that is both
					// related and copied ends with the GridData value.
					PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.RaiseSetRelationFields(PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider, Item);
					// Eleven columns are copied from GridData: ID, N_PROCESSO, DATA_BO, NOME, RG,
					// CPF, UF, BAIRRO, CEP, TELEFONE and CELULAR. Other columns keep whatever the
					// item already held.
					Item.SetFieldValue(Item["ID"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["ID"]);
					Item.SetFieldValue(Item["N_PROCESSO"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["N_PROCESSO"]);
					Item.SetFieldValue(Item["DATA_BO"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["DATA_BO"]);
					Item.SetFieldValue(Item["NOME"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["NOME"]);
					Item.SetFieldValue(Item["RG"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["RG"]);
					Item.SetFieldValue(Item["CPF"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["CPF"]);
					Item.SetFieldValue(Item["UF"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["UF"]);
					Item.SetFieldValue(Item["BAIRRO"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["BAIRRO"]);
					Item.SetFieldValue(Item["CEP"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["CEP"]);
					Item.SetFieldValue(Item["TELEFONE"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["TELEFONE"]);
					Item.SetFieldValue(Item["CELULAR"], PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.GridData["CELULAR"]);
					// Aliases are refreshed from the filled item before validation, so the
					// validator sees the row values.
					PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.InitializeAlias(Item);
					if (EnableValidation)
					{
						PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider.Validate(Item);
					}
					break;
			}
			return Item;
		}

		/// <summary>
		/// Applies the operation rights to the grid: the insert command bar goes when insert is
		/// denied, and the edit column at index 0 goes when update is denied.
		/// </summary>
		public override void setGridPerm()
		{
			if (!PageOperations.AllowInsert)
			{
				Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;
			}

			if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate)
			{
				Grid1.Columns[0].Visible = false;
			}

			if (Grid1.Columns.Count > 0)
			{
				// The delete column is recognised only as a GridButtonColumn in the last position
				// whose CommandName is "Delete"; a delete button anywhere else stays visible.
				if (Grid1.Columns[Grid1.Columns.Count - 1] is GridButtonColumn && ((GridButtonColumn)Grid1.Columns[Grid1.Columns.Count - 1]).CommandName == "Delete" && !PageOperations.AllowDelete)
				{
					Grid1.Columns[Grid1.Columns.Count - 1].Visible = false;
				}
			}
		}

		/// <summary>
		/// Runs when a row is created in edit mode: it adjusts the edit column width, then gives
		/// each text editor a 78 px width, an input mask and the blur and grid attributes.
		/// </summary>
		protected void Grid1_ItemCreated(object sender, Telerik.Web.UI.GridItemEventArgs e)
		{
			if (e.Item is GridEditableItem && e.Item.IsInEditMode)
			{
				if (Grid1.Columns[0].ColumnType == "GridEditCommandColumn" && PageOperations.AllowUpdate)
				{
					// Toggles the edit column header: at 20 px and visible it widens to 70 px. Any
					// other state, including 70 px, goes back to 20 px, so consecutive edit rows
					// alternate.
					if (Grid1.Columns[0].HeaderStyle.Width == Unit.Pixel(20) && Grid1.Columns[0].Visible)
					{
						Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(70);
					}
					else
					{
						Grid1.Columns[0].HeaderStyle.Width = Unit.Pixel(20);
					}
				}
				GridEditableItem Row = (GridEditableItem)e.Item;
				// Each named column must exist with the matching editor type; otherwise the
				// as-cast yields null and reading TextBoxControl throws.
				System.Web.UI.WebControls.TextBox textBox = (Row.EditManager.GetColumnEditor("GridColumn1") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				// Twenty 9s with a maximum length of 20. This is the only mask here whose last
				// argument is true.
				Mask.SetMask(textBox, "99999999999999999999", 20, true);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn2") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				// The mask literal is 25 characters, matching the length argument: 7 digits, a
				// dash, then groups of 2, 4, 1, 2 and 4 digits joined by dots.
				Mask.SetMask(textBox, @"9999999-99.9999.9.99.9999", 25, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				RadDatePicker radDateTimePicker = (Row.EditManager.GetColumnEditor("GridColumn6") as GridDateTimeColumnEditor).PickerControl;
				radDateTimePicker.Width = Unit.Pixel(78);
				// The date picker's inner DateInput is masked, not the picker itself; the pattern
				// and length are both 10 characters.
				Mask.SetMask(radDateTimePicker.DateInput, @"dd/MM/yyyy", 10, false);
				radDateTimePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
				radDateTimePicker.DateInput.Attributes.Add("isGrid", "true");
				ApplyMasks(radDateTimePicker.DateInput);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn12") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				// Hooks jQuery validationEngine to the client function GridColumn12_Validation,
				// with a message saying NOME may not be empty.
				textBox.Attributes.Add("data-validation-engine", "validate[funcCall[GridColumn12_Validation]]");
				textBox.Attributes.Add("data-validation-message", "NOME não pode ser vazio!");
				// The same @! pattern is used with a maximum of 50 characters here and 15 for
				// GridColumn13; only the length argument differs.
				Mask.SetMask(textBox, @"@!", 50, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn13") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				Mask.SetMask(textBox, @"@!", 15, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn14") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				// As with the masks that follow, the length argument equals the pattern length: 14
				// here, 9 for the 99999-999 mask, and 14 and 15 for the two phone-style masks.
				Mask.SetMask(textBox, @"999.999.999-99", 14, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn22") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				Mask.SetMask(textBox, @"99999-999", 9, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn23") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				Mask.SetMask(textBox, @"(99) 9999-9999", 14, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				textBox = (Row.EditManager.GetColumnEditor("GridColumn24") as GridTextBoxColumnEditor).TextBoxControl;
				textBox.Width = Unit.Pixel(78);
				Mask.SetMask(textBox, @"(99) 99999-9999", 15, false);
				textBox.Attributes.Add("onblur", "OnMaskBlur();");
				textBox.Attributes.Add("isGrid", "true");
				ApplyMasks(textBox);
				// Queued once per edit row created, so validationEngine is attached to Grid1 again
				// after the AJAX response.
				this.AjaxPanel.ResponseScripts.Add(@"jQuery(""#Grid1"").validationEngine();");
				// Base hook called last, after every editor in the row is configured.
				GridItemCreatedFinished(sender, e);
			}
		}

		/// <summary>
		/// Selects row[FieldValueName] in the combo and shows the row's DISPLAY_FIELD text, passed
		/// through Crypt.Decripta when AutoCryptDecript is true; every call in this page passes
		/// false. With a null row only the AllowFilter attribute is set.
		/// </summary>
		void PrepareCombo(RadComboBox cbo, string FieldTextName, string FieldValueName, DataRow row, bool AutoCryptDecript)
		{
			if (row != null)
			{
				cbo.SelectedValue = row[FieldValueName].ToString();
				if (!AutoCryptDecript)
					cbo.Text = row["DISPLAY_FIELD"].ToString();
				else
					cbo.Text = Crypt.Decripta(row["DISPLAY_FIELD"].ToString());
			}
			cbo.Attributes.Add("AllowFilter", "False");
		}

		protected void Grid1_ItemDataBound(object sender, Telerik.Web.UI.GridItemEventArgs e)
		{
			if (e.Item is GridPagerItem)
			{
				GridPagerItem pager = (GridPagerItem)e.Item;
				RadComboBox combo = (RadComboBox)pager.FindControl("PageSizeComboBox");
				combo.Visible = false;
				System.Web.UI.WebControls.Label label = (System.Web.UI.WebControls.Label)pager.FindControl("ChangePageSizeLabel");
				label.Visible = false;
			}
			if (e.Item.IsInEditMode)
			{
				GridEditableItem item = (GridEditableItem)e.Item;
				// Insert rows have no existing data to preselect, so only edit rows of existing
				// records are prepared.
				if (!(item is IGridInsertItem))
				{
					RadComboBox comboBox;
					comboBox = (RadComboBox)item.FindControl("GridColumn17_ComboBox");
					object FieldValue;
					// A database null comes back from DataRowView as DBNull, which passes the null
					// check and becomes an empty string lookup value.
					FieldValue = ((DataRowView)e.Item.DataItem)["UF"];
					// UF combos use ufe_sg as their value column and BAIRRO combos use
					// bai_nu_sequencial; both look up the display row through PageProvider.
					if (FieldValue != null)
						this.PrepareCombo(comboBox, @"Concat( ' ' , " + base.Dao.PoeColAspas(@"ufe_sg") + ")", @"ufe_sg", PageProvider.Grid1_GridColumn17_ComboBox_GetComboItem(FieldValue.ToString()), false);
					comboBox = (RadComboBox)item.FindControl("GridColumn19_ComboBox");
					FieldValue = ((DataRowView)e.Item.DataItem)["BAIRRO"];
					if (FieldValue != null)
						this.PrepareCombo(comboBox, @"Concat( ' ' , " + base.Dao.PoeColAspas(@"bai_no") + ")", @"bai_nu_sequencial", PageProvider.Grid1_GridColumn19_ComboBox_GetComboItem(FieldValue.ToString()), false);
				}
			}
			if (e.Item is GridFilteringItem)
			{
				GridFilteringItem item = (GridFilteringItem)e.Item;
				RadComboBox comboBox;
				comboBox = (RadComboBox)item.FindControl("GridColumn17_ComboBox_Filter");
				if (string.IsNullOrEmpty(item.OwnerTableView.GetColumn("GridColumn17").CurrentFilterValue))
					comboBox.Text = "Todos";
				else
					this.PrepareCombo(comboBox, @"Concat( ' ' , " + base.Dao.PoeColAspas(@"ufe_sg") + ")", @"ufe_sg", PageProvider.Grid1_GridColumn17_ComboBox_GetComboItem(item.OwnerTableView.GetColumn("GridColumn17").CurrentFilterValue), false);
				comboBox = (RadComboBox)item.FindControl("GridColumn19_ComboBox_Filter");
				if (string.IsNullOrEmpty(item.OwnerTableView.GetColumn("GridColumn19").CurrentFilterValue))
					comboBox.Text = "Todos";
				else
					this.PrepareCombo(comboBox, @"Concat( ' ' , " + base.Dao.PoeColAspas(@"bai_no") + ")", @"bai_nu_sequencial", PageProvider.Grid1_GridColumn19_ComboBox_GetComboItem(item.OwnerTableView.GetColumn("GridColumn19").CurrentFilterValue), false);
			}
		}

		/// <summary>
		/// Overwrites the UF and BAIRRO entries with the selected values of the edit row's combos,
		/// replacing whatever the grid extracted for those keys. Grid IDs other than "Grid1" leave
		/// newValues untouched.
		/// </summary>
		private void FillGridComboValues(string GridId, Hashtable newValues, GridTableRow item)
		{
			RadComboBox comboBox;
			switch (GridId)
			{
				case "Grid1":
					comboBox = (RadComboBox)item.FindControl("GridColumn17_ComboBox");
					newValues["UF"] = comboBox.SelectedValue;
					comboBox = (RadComboBox)item.FindControl("GridColumn19_ComboBox");
					newValues["BAIRRO"] = comboBox.SelectedValue;
					break;
			}
		}

		/// <summary>
		/// Routes grid commands: it keeps a single edit or insert form open at a time, prepares
		/// exports, loads the clicked row into the provider and handles the GridColumn25 link and
		/// the custom Filter command.
		/// </summary>
		protected void Grid1_ItemCommand(object source, GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid)source;
			if (e.CommandName == RadGrid.InitInsertCommandName)
			{
				// Starting an insert closes any open edit rows, and starting an edit below clears
				// the insert flag, so both forms are never open together.
				Grid.MasterTableView.ClearEditItems();
			}

			if (e.CommandName == RadGrid.EditCommandName)
			{
				e.Item.OwnerTableView.IsItemInserted = false;
			}

			// To ensure that only one item will be expanded for a time.
			if (e.CommandName == RadGrid.ExpandCollapseCommandName)
			{
				// Collapses every other expanded row in the same table view, so at most one row
				// stays expanded after the command.
				foreach (GridItem item in e.Item.OwnerTableView.Items)
				{
					if (item.Expanded && item != e.Item)
					{
						item.Expanded = false;
					}
				}
			}

			if (e.CommandName == RadGrid.ExportToWordCommandName ||
				e.CommandName == RadGrid.ExportToPdfCommandName ||
				e.CommandName == RadGrid.ExportToExcelCommandName ||
				e.CommandName == RadGrid.ExportToCsvCommandName)
			{
				// Exports turn off paging and ignore it in the export settings, so the file covers
				// the whole result set rather than the current page, and it opens in a new window.
				Grid.AllowPaging = false;
				Grid.ExportSettings.IgnorePaging = true;
				Grid.ExportSettings.OpenInNewWindow = true;
			}

			// Cancel, Update and Insert are excluded because Grid_UpdateCommand and
			// Grid_InsertCommand handle those values themselves.
			if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) &&
				e.CommandName != RadGrid.CancelCommandName &&
				e.CommandName != RadGrid.UpdateCommandName &&
				e.CommandName != RadGrid.InsertCommandName)
			{
				GeneralGridProvider gridProvider = GetGridProvider(Grid);
				Hashtable newValues = new Hashtable();
				GridDataItem editedItem = (GridDataItem)e.Item;
				if (e.CommandArgument != null && e.CommandArgument.ToString() != "")
				{
					int argument = 0;
					// A numeric CommandArgument picks another row on the current page by index;
					// for example "3" uses Items[3]. A non-numeric argument keeps the clicked row.
					if (int.TryParse(e.CommandArgument.ToString(), out argument))
						editedItem = e.Item.OwnerTableView.Items[argument];
				}
				editedItem.ExtractValues(newValues);
				System.Web.UI.WebControls.Label myLabel;
				myLabel = ((System.Web.UI.WebControls.Label)editedItem["GridColumn17"].FindControl(@"GridColumn17_Label"));
				// The combo columns' stored values come from the Value attribute of their display
				// labels, under the database column names ufe_sg and bai_nu_sequencial.
				newValues["ufe_sg"] = myLabel.Attributes["Value"]; ;
				myLabel = ((System.Web.UI.WebControls.Label)editedItem["GridColumn19"].FindControl(@"GridColumn19_Label"));
				newValues["bai_nu_sequencial"] = myLabel.Attributes["Value"]; ;
				foreach (string key in editedItem.OwnerTableView.DataKeyNames)
				{
					// Each data key goes into newValues under the provider's field alias when one
					// exists, otherwise under the key name itself.
					if (gridProvider.DataProvider.Item.GetFieldAliasByFieldName(key) != "")
						newValues[gridProvider.DataProvider.Item.GetFieldAliasByFieldName(key)] = editedItem.GetDataKeyValue(key);
					else
						newValues[key] = editedItem.GetDataKeyValue(key);
				}
				// The selected row is loaded into the grid provider before the command switch, so
				// GridColumn25 can read its ID.
				gridProvider.SelectItem(this, Grid.ID, newValues);
				switch (e.CommandName)
				{
					case @"GridColumn25":
						try
						{
							try
							{
								// The ID is converted with Convert.ToInt32 and appended as
								// Param_ID. A value that cannot be converted throws and is
								// reported through the outer catch.
								string[] targets = new string[] {@"Corregedoria/TB_VITIMA_MARIA_DA_PENHA.aspx?Param_ID=" + Convert.ToInt32(gridProvider.DataProvider.Item["ID"].GetValue()).ToString()};
								foreach (string target in targets)
								{
									// On the first render the script is registered as a startup
									// script; on postbacks it is pushed through the AJAX panel's
									// response scripts.
									if (!IsPostBack)
									{
										ClientScript.RegisterStartupScript(GetType(), "OnLinkClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
									}
									else
									{
										AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
									}
								}
							}
							catch (Exception)
							{
								// The outer handler shows the error.
								throw;
							}
						}
						catch (Exception ex)
						{
							PageErrors.Add("Error", ex.Message);
							ShowErrors();
						}
						break;
				}
			}
			if (e.CommandName == "Filter")
			{
				// The Pair carries the function name in First and the column's unique name in
				// Second. Enum.Parse throws on a name that is not a GridKnownFunction.
				System.Web.UI.Pair filter = (System.Web.UI.Pair)e.CommandArgument;
				Grid.MasterTableView.Columns.FindByUniqueName(filter.Second.ToString()).CurrentFilterFunction = (GridKnownFunction)Enum.Parse(typeof(GridKnownFunction), filter.First.ToString());
			}
		}

		/// <summary>
		/// Maps a .NET type name, as given by column.DataType.Name, to the data layer's FieldType.
		/// Decimal and Double both become Float, Int64 and Long become Long, and any other name,
		/// such as Int16 or String, falls to String.
		/// </summary>
		protected COMPONENTS.Data.FieldType ReplaceDataType(string dataType)
		{
			switch (dataType)
			{
				case "Binary":
					return COMPONENTS.Data.FieldType.Binary;
				case "Boolean":
					return COMPONENTS.Data.FieldType.Boolean;
				case "DateTime":
					return COMPONENTS.Data.FieldType.DateTime;
				case "Decimal":
				case "Double":
					return COMPONENTS.Data.FieldType.Float;
				case "Int32":
					return COMPONENTS.Data.FieldType.Integer;
				case "Int64":
				case "Long":
					return COMPONENTS.Data.FieldType.Long;
				case "Memo":
					return COMPONENTS.Data.FieldType.Memo;
				default:
					return COMPONENTS.Data.FieldType.String;
			}
		}

		/// <summary>
		/// Closes open edit and insert forms when the page navigates to another record.
		/// </summary>
		public override void RefreshOnNavigation()
		{
			Grid1.MasterTableView.ClearEditItems();
			Grid1.MasterTableView.IsItemInserted = false;
		}

		/// <summary>
		/// Removes the Between and NotBetween entries from the filter menu. The index advances only
		/// when nothing is removed, because RemoveAt shifts later entries down. For [EqualTo,
		/// Between, NotBetween, Contains], i stays at 1 for two removals and ends at 2 with
		/// [EqualTo, Contains].
		/// </summary>
		protected void Grid_Init(object sender, EventArgs e)
		{
			RadGrid Grid = (RadGrid)sender;
			GridFilterMenu menu = Grid.FilterMenu;
			int i = 0;
			while (i < menu.Items.Count)
			{
				if (menu.Items[i].Value == "Between" || menu.Items[i].Value == "NotBetween")
				{
					menu.Items.RemoveAt(i);
				}
				else
				{
					i++;
				}
			}
		}

		/// <summary>
		/// Moves filtering, sorting and paging to the provider: the filter text goes into
		/// InitialFilter, the sort text into OrderBy, and only one page of rows is fetched.
		/// </summary>
		protected void Grid_NeedDataSource(object source, Telerik.Web.UI.GridNeedDataSourceEventArgs e)
		{
			int count = 0;
			string Filter = "";
			RadGrid Grid = (RadGrid)source;
			foreach (Telerik.Web.UI.GridColumn column in Grid.MasterTableView.Columns)
			{
				// Each column with a recognised filter function adds one condition, joined to
				// earlier ones with AND. Columns whose function is not listed, such as NoFilter,
				// add nothing.
				switch (column.CurrentFilterFunction.ToString())
				{
					case "Contains":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						// A filtering column must be a GridEditableColumn; the cast throws for any
						// other column type that carries a listed filter function.
						string DataField = ((GridEditableColumn)column).GetActiveDataField();
						// For Contains with the value ana, the value passed to ToSql is %ana%.
						// StartsWith adds the % only at the end and EndsWith only at the front.
						Filter += base.Dao.PoeColAspas(DataField) + " LIKE " + base.Dao.ToSql(@"%" + column.CurrentFilterValue + @"%", ReplaceDataType(column.DataType.Name));
						break;
					case "DoesNotContain":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += base.Dao.PoeColAspas(DataField) + " NOT LIKE " + base.Dao.ToSql(@"%" + column.CurrentFilterValue + @"%", ReplaceDataType(column.DataType.Name));
						break;
					case "StartsWith":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += base.Dao.PoeColAspas(DataField) + " LIKE " + base.Dao.ToSql(column.CurrentFilterValue + @"%", ReplaceDataType(column.DataType.Name));
						break;
					case "EndsWith":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += base.Dao.PoeColAspas(DataField) + " LIKE " + base.Dao.ToSql(@"%" + column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "EqualTo":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += base.Dao.PoeColAspas(DataField) + " = " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "NotEqualTo":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += "Not " + DataField + " = " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "GreaterThan":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " > " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "LessThan":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " < " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "GreaterThanOrEqualTo":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " >= " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					case "LessThanOrEqualTo":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " <= " + base.Dao.ToSql(column.CurrentFilterValue, ReplaceDataType(column.DataType.Name));
						break;
					// IsEmpty and NotIsEmpty compare against an empty string literal, while IsNull
					// and NotIsNull test for SQL NULL, so an empty string and NULL match different
					// filters.
					case "IsEmpty":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " = ''";
						break;
					case "NotIsEmpty":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " <> ''";
						break;
					case "IsNull":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " IS NULL ";
						break;
					case "NotIsNull":
						if (!string.IsNullOrEmpty(Filter)) Filter += " AND ";
						DataField = ((GridEditableColumn)column).GetActiveDataField();
						Filter += DataField + " IS NOT NULL ";
						break;
				}
			}

			// The grid's own FilterExpression is cleared so the conditions are applied only
			// through the provider's InitialFilter. When no condition was built, InitialFilter is
			// not changed here.
			if (Filter != "")
			{
				Grid.MasterTableView.FilterExpression = "";
				GetGridProvider(Grid).DataProvider.InitialFilter = Filter;
			}

			if (Grid.MasterTableView.SortExpressions.Count > 0)
			{
				string Order = "";
				foreach (GridSortExpression sortExpr in Grid.MasterTableView.SortExpressions)
				{
					// Each sort adds the column, its direction and a trailing comma and space. For
					// two sorts, "a ASC, b DESC, " loses its last two characters to give "a ASC, b
					// DESC".
					Order = Order + GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sortExpr.FieldName) + " " + sortExpr.SortOrderAsString() + ", ";
				}
				GetGridProvider(Grid).DataProvider.OrderBy = Order.Remove(Order.Length - 2);
			}

			// SelectItems returns one page and the total row count. VirtualItemCount lets the
			// pager count pages from that total; for example, 57 rows at a page size of 10 gives 6
			// pages.
			Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, out count);
			Grid.VirtualItemCount = count;
		}

		/// <summary>
		/// FillGridValues yields the extracted values plus a copy keyed by aliases. The combos then
		/// override UF and BAIRRO in the first table before DefineGridInsertValues and UpdateItem
		/// receive it.
		/// </summary>
		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editedItem = (GridEditableItem)e.Item;
			RadGrid Grid = (RadGrid)source;
			Tuple<Hashtable, Hashtable> tuple = FillGridValues(editedItem, Grid);

			FillGridComboValues(Grid.ID, tuple.Item1, e.Item);

			GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, tuple.Item1), tuple.Item2);
			// Any provider error cancels the command so the edit form stays open, and the errors
			// are added to PageErrors. Otherwise the grid re-fetches data and the base page is
			// shown at the current position.
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
			{
				Grid.DataSource = null;
				Grid.Rebind();
				base.PageShow(FormPositioningEnum.Current, true, false, false);
			}
		}

		/// <summary>
		/// Same flow as an update, but the values come straight from ExtractValuesFromItem with no
		/// key table, and success shows the page without an explicit Rebind here.
		/// </summary>
		protected void Grid_InsertCommand(object source, GridCommandEventArgs e)
		{
			GridEditableItem editedItem = (GridEditableItem)e.Item;
			RadGrid Grid = (RadGrid)source;
			Hashtable newValues = new Hashtable();

			e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editedItem);
			FillGridComboValues(Grid.ID, newValues, e.Item);

			GetGridProvider(Grid).InsertItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, newValues));
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
				base.PageShow(FormPositioningEnum.Current, true, false, false);
		}

		/// <summary>
		/// Deletes only the clicked row, then reports provider errors or shows the page again, like
		/// the update and insert handlers.
		/// </summary>
		protected void Grid_DeleteCommand(object source, GridCommandEventArgs e)
		{
			RadGrid Grid = (RadGrid)source;
			DeleteGrid(Grid, false, (GridEditableItem)e.Item);
			if (GetGridProvider(Grid).PageErrors != null)
			{
				e.Canceled = true;
				PageErrors.Add(GetGridProvider(Grid).PageErrors);
			}
			else
				base.PageShow(FormPositioningEnum.Current, true, false, false);
		}

		public override void DeleteChildItens()
		{
			base.DeleteChildItens();
		}

		/// <summary>
		/// Deletes either one row or every row in the grid. In single mode it starts at the clicked
		/// row's index, deletes just that row and rebinds once. In all-rows mode it rebinds from
		/// page 0 and repeats until the grid is empty or errors appear. PageErrors entries that
		/// exist before the call stop the loop before any delete.
		/// </summary>
		public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
		{
			int startIndex = 0;
			if (!DeleteAllItems)
				startIndex = SingleItem.ItemIndex;
			else
			{
				Grid.DataSource = null;
				Grid.CurrentPageIndex = 0;
				Grid.Rebind();
			}

			while (Grid.Items.Count != 0 && PageErrors.Count == 0)
			{
				// In all-rows mode each pass deletes every row of the first page, then rebinds
				// page 0 to fetch the next batch of rows.
				for (int i = startIndex; Grid.MasterTableView.Items.Count > i; i++)
				{
					Tuple<Hashtable, Hashtable> tuple = FillGridValues(Grid.MasterTableView.Items[i], Grid);
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, tuple.Item1, tuple.Item2);
					if (GetGridProvider(Grid).PageErrors != null) PageErrors.Add(GetGridProvider(Grid).PageErrors);
					if (!DeleteAllItems)
					{
						break;
					}
				}
				Grid.DataSource = null;
				if (DeleteAllItems) Grid.CurrentPageIndex = 0;
				//If this is the last remaining record in the last grid page, then go back a page for refresh
				if (!DeleteAllItems && Grid.Items.Count == 1 && Grid.CurrentPageIndex > 0) Grid.CurrentPageIndex -= 1;
				Grid.Rebind();
				if (!DeleteAllItems) break;
			}
		}

		/// <summary>
		/// Returns two hashtables: the extracted values keyed by column name with any missing data
		/// keys added, and a copy in which each data key is stored under the provider's alias for
		/// that field.
		/// </summary>
		private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
		{
			Hashtable normalizedValues = new Hashtable();
			editableItem.OwnerTableView.ExtractValuesFromItem(normalizedValues, editableItem);
			Hashtable specialValues = normalizedValues.Clone() as Hashtable;
			string keyAlias;
			foreach (string key in Grid.MasterTableView.DataKeyNames)
			{
				// The alias is the Fields key whose field Name equals the data key. Each data key
				// must match a field, or keyAlias is null and the Hashtable calls below throw.
				keyAlias = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
				if (!normalizedValues.ContainsKey(key))
					normalizedValues.Add(key, editableItem.GetDataKeyValue(key));
				// An alias entry already present in the copy is overwritten with the data key
				// value, so the key table holds the row's original key rather than an edited
				// value.
				if (specialValues.ContainsKey(keyAlias))
					specialValues[keyAlias] = editableItem.GetDataKeyValue(key);
				else
					specialValues.Add(keyAlias, editableItem.GetDataKeyValue(key));
			}
			return new Tuple<Hashtable, Hashtable>(normalizedValues, specialValues);
		}

		/// <summary>
		/// Maps a grid to its provider by ID; any ID other than "Grid1" returns null, and callers
		/// here use the result without a null check.
		/// </summary>
		public override GeneralGridProvider GetGridProvider(Telerik.Web.UI.RadGrid Grid)
		{
			switch (Grid.ID)
			{
				case "Grid1":
					return PageProvider.TB_VITIMA_MARIA_DA_PENHA_Grid_Grid1Provider;
				default:
					return null;
			}
		}

		#region Web Event Handlers
		/// <summary>
		/// Opens the Maria da Penha record page in the WindowHome window with Param_ID left empty.
		/// All five buttons use the same script key, OnClick_WindowHome, and choose between a
		/// startup script and an AJAX response script depending on IsPostBack.
		/// </summary>
		protected void ___Button1_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string[] targets = new string[] {@"Corregedoria/TB_VITIMA_MARIA_DA_PENHA.aspx?Param_ID="};
					foreach (string target in targets)
					{
						if (!IsPostBack)
						{
							ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				PageErrors.Add("Error", ex.Message);
				ShowErrors();
			}
		}
		/// <summary>
		/// Opens the visit page with ParamID, not Param_ID, also carrying no value.
		/// </summary>
		protected void ___Button2_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string[] targets = new string[] {@"Corregedoria/TB_VITIMA_VISITA.aspx?ParamID="};
					foreach (string target in targets)
					{
						if (!IsPostBack)
						{
							ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				PageErrors.Add("Error", ex.Message);
				ShowErrors();
			}
		}
		/// <summary>
		/// Opens the repeater listing page with no query string.
		/// </summary>
		protected void ___Button3_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string[] targets = new string[] {@"Corregedoria/TB_VITIMA_MARIA_DA_PENHA_Repeater.aspx"};
					foreach (string target in targets)
					{
						if (!IsPostBack)
						{
							ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				PageErrors.Add("Error", ex.Message);
				ShowErrors();
			}
		}
		/// <summary>
		/// Opens the visit listing page with no query string.
		/// </summary>
		protected void ___Button4_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string[] targets = new string[] {@"Corregedoria/TB_VITIMA_VISITA_LISTAGEM.aspx"};
					foreach (string target in targets)
					{
						if (!IsPostBack)
						{
							ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				PageErrors.Add("Error", ex.Message);
				ShowErrors();
			}
		}
		/// <summary>
		/// Opens the visit filter page with no query string.
		/// </summary>
		protected void ___Button5_OnClick(object sender, System.EventArgs e)
		{
			try
			{
				try
				{
					string[] targets = new string[] {@"Corregedoria/VisitasFiltros.aspx"};
					foreach (string target in targets)
					{
						if (!IsPostBack)
						{
							ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>" + "NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });" + "</script>");
						}
						else
						{
							AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });");
						}
					}
				}
				catch (Exception)
				{
				}
			}
			catch (Exception ex)
			{
				PageErrors.Add("Error", ex.Message);
				ShowErrors();
			}
		}
		#endregion
		/// <summary>
		/// Casts the request's profile to DefaultProfile; a profile of another type makes the
		/// getter throw InvalidCastException.
		/// </summary>
		protected System.Web.Profile.DefaultProfile Profile
		{
			get
			{
				return (System.Web.Profile.DefaultProfile)Context.Profile;
			}
		}
		/// <summary>
		/// Casts the running application object to ASP.global_asax; the cast throws if the
		/// application is of another type.
		/// </summary>
		protected ASP.global_asax ApplicationInstance
		{
			get
			{
				return (ASP.global_asax)Context.ApplicationInstance;
			}
		}
		/// <summary>
		/// Loads UF combo items on demand. AllowFilter comes from the request context and defaults
		/// to false when the key is absent, because FirstOrDefault then returns a pair with a null
		/// Value.
		/// </summary>
		protected void ___Grid1_GridColumn17_ComboBox_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> pair = e.Context
		.FirstOrDefault(c => c.Key == "AllowFilter");
			bool AllowFilter = false;
			if (pair.Value != null)
				AllowFilter = Convert.ToBoolean(pair.Value);
			KeyValuePair<string, object> pair2 = e.Context
		.FirstOrDefault(c => c.Key == "IsRefresh");
			bool IsRefresh = false;
			if (pair2.Value != null)
				IsRefresh = Convert.ToBoolean(pair2.Value);
			int ItemsCount = Convert.ToInt32(e.Context["ItemsCount"]);
			Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem("Todos");
			item.Font.Bold = true;
			if (((Telerik.Web.UI.RadComboBox)sender).ID.EndsWith("Filter"))
				((Telerik.Web.UI.RadComboBox)sender).Items.Add(item);
			// The provider fills the combo starting after the NumberOfItems already shown,
			// narrowed by the typed text, and its return value tells the client whether more items
			// remain.
			e.EndOfItems = PageProvider.FillGrid1_GridColumn17_ComboBox(sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, AllowFilter);
		}
		/// <summary>
		/// Same flow as the UF handler, but it fills the BAIRRO combo through
		/// FillGrid1_GridColumn19_ComboBox.
		/// </summary>
		protected void ___Grid1_GridColumn19_ComboBox_OnItemsRequested(object sender, Telerik.Web.UI.RadComboBoxItemsRequestedEventArgs e)
		{
			KeyValuePair<string, object> pair = e.Context
		.FirstOrDefault(c => c.Key == "AllowFilter");
			bool AllowFilter = false;
			if (pair.Value != null)
				AllowFilter = Convert.ToBoolean(pair.Value);
			KeyValuePair<string, object> pair2 = e.Context
		.FirstOrDefault(c => c.Key == "IsRefresh");
			bool IsRefresh = false;
			if (pair2.Value != null)
				IsRefresh = Convert.ToBoolean(pair2.Value);
			int ItemsCount = Convert.ToInt32(e.Context["ItemsCount"]);
			Telerik.Web.UI.RadComboBoxItem item = new Telerik.Web.UI.RadComboBoxItem("Todos");
			item.Font.Bold = true;
			if (((Telerik.Web.UI.RadComboBox)sender).ID.EndsWith("Filter"))
				((Telerik.Web.UI.RadComboBox)sender).Items.Add(item);
			e.EndOfItems = PageProvider.FillGrid1_GridColumn19_ComboBox(sender as Telerik.Web.UI.RadComboBox, e.NumberOfItems, e.Text, AllowFilter);
		}
	}
	#endregion
}
