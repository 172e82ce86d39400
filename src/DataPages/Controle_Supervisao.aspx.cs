/*
 * Serves a supervision screen over the table tb_ordem_servico in database gcm, where the records
 * are shown and edited in one RadGrid (Grid1) rather than in form fields. Grid events fetch pages,
 * sort, filter, insert, update and delete through the provider that GetGridProvider returns for
 * Grid1, and any provider errors are copied into PageErrors. The page-level item flows through
 * LoadItemFromControl and InitializeAlias, which copy its field values into public fields and into
 * PageProvider.AliasVariables for the provider to read. CreateProvider must run before any member
 * touches PageProvider. Six buttons each queue a client script that opens another page in the
 * window named WindowHome.
 */
namespace zentatro.DataPages {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.UI.WebControls;
    using Telerik.Web.UI;
    using COMPONENTS.Data;
    using zentatro.DataProviders;
    
    
    /// <summary>
    /// Supplies table, database and permission settings to GeneralDataPage through overrides, and
    /// handles the events of Grid1 and of the six buttons; session state is required through
    /// IRequiresSessionState.
    /// </summary>
    public class Controle_Supervisao : zentatro.GeneralDataPage, System.Web.SessionState.IRequiresSessionState {
        
        /// <summary>
        /// Created by CreateProvider with this page as its owner. Every alias, validation,
        /// grid-provider and combo-filling call below goes through it, so it must be set before
        /// those members run.
        /// </summary>
        protected zentatro.DataProviders.Controle_SupervisaoPageProvider PageProvider;
        protected System.Web.UI.HtmlControls.HtmlHead Head1;
        protected System.Web.UI.ScriptManager MainScriptManager;
        protected System.Web.UI.WebControls.Label labModuleTitle;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected System.Web.UI.WebControls.Label labError;
        protected System.Web.UI.WebControls.Button Button1;
        protected System.Web.UI.WebControls.Button Button2;
        protected System.Web.UI.WebControls.Button Button3;
        protected System.Web.UI.WebControls.Button Button4;
        protected System.Web.UI.WebControls.Button Button5;
        protected System.Web.UI.WebControls.Button Button6;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected Telerik.Web.UI.RadGrid Grid1;
        /// <summary>
        /// Loading panel shown while MainAjaxPanel performs partial postbacks.
        /// </summary>
        protected Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        /// <summary>
        /// OnInit assigns this panel to the base AjaxPanel property, so every script queued through
        /// AjaxPanel.ResponseScripts is sent back by this panel.
        /// </summary>
        protected Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Fixed identifiers that the base page reads; each is returned as a literal and never
        /// computed.
        /// </summary>
        public override string FormID {
            get {
                return "28620";
            }
        }
        
        public override string TableName {
            get {
                return "tb_ordem_servico";
            }
        }
        
        public override string DatabaseName {
            get {
                return "gcm";
            }
        }
        
        public override string PageName {
            get {
                return "Controle_Supervisao.aspx";
            }
        }
        
        public override string ProjectID {
            get {
                return "1E7059CF";
            }
        }
        
        /// <summary>
        /// A string, not a bool, so whatever reads it compares text rather than a boolean value.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// Always false. OnInit and ClearFields therefore take the branch that disables page
        /// controls in navigation.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Re-evaluates UpdateValidation on every read instead of caching the result; CanInsert and
        /// CanDelete do the same with their own validations.
        /// </summary>
        public override bool CanEdit {
            get {
                return UpdateValidation();
            }
        }
        
        public override bool CanInsert {
            get {
                return InsertValidation();
            }
        }
        
        public override bool CanDelete {
            get {
                return DeleteValidation();
            }
        }
        
        /// <summary>
        /// Always true, so viewing is never refused by this page.
        /// </summary>
        public override bool CanView {
            get {
                
#line 20 "Ocorrencias/Controle_Supervisao.aspx.cs"
return true;
            }
        }
        
        /// <summary>
        /// False, so the page opens in its navigation state rather than ready to edit.
        /// </summary>
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }

        /// <summary>
        /// Must run before any member that reads PageProvider, since they all dereference it
        /// without checking for null.
        /// </summary>
        public override void CreateProvider() {
            PageProvider = new zentatro.DataProviders.Controle_SupervisaoPageProvider(this);
        }
        
        /// <summary>
        /// Called from DefinePageContent before the base class fills the page; it adds no content
        /// of its own.
        /// </summary>
        private void InitializePageContent() {
            
#line default
#line hidden
            
#line 27 "Ocorrencias/Controle_Supervisao.aspx.cs"

                }
        
        /// <summary>
        /// Forces Grid1 to reload from its provider when the base page asks for a rebind.
        /// </summary>
        public override void GridRebind() {
            
#line default
#line hidden
            

#line 36 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Returning to the first page keeps the grid from staying on a page index past the end of a result
// set that may now be shorter.
Grid1.CurrentPageIndex = 0;

#line default
#line hidden
            
#line 37 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// With no data source set, Rebind raises Grid_NeedDataSource, which queries the
			// provider again for the current page and sort.
			Grid1.DataSource=null; 

#line default
#line hidden
            
#line 38 "Ocorrencias/Controle_Supervisao.aspx.cs"
Grid1.Rebind();
        }
        
        /// <summary>
        /// Wires the Ajax panel and error label into the base page and sets the initial control
        /// state before the base OnInit runs.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            
#line default
#line hidden
            
#line 48 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Must come first, because the postback branch below queues its script through AjaxPanel.
AjaxPanel = MainAjaxPanel;

#line default
#line hidden
            
#line 49 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// On a postback the client re-initialises 100 ms after the Ajax response arrives; the
			// first request does not queue this script.
			if (this.IsPostBack) 

#line default
#line hidden
            
#line 50 "Ocorrencias/Controle_Supervisao.aspx.cs"
	        	AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");

#line default
#line hidden
            
#line 52 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Errors gathered in PageErrors are displayed through this label.
ErrorLabel = labError;

#line default
#line hidden
            
#line 53 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// PageInsert is the constant false, so this runs on every request.
			if (!PageInsert)

#line default
#line hidden
            
#line 54 "Ocorrencias/Controle_Supervisao.aspx.cs"
				DisableEnableContros(false);

#line default
#line hidden
            
#line 57 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Called last so the base class already sees AjaxPanel and ErrorLabel set.
base.OnInit(e);
        }
        
        /// <summary>
        /// The state check guards an empty block, so in effect each call only refreshes the alias
        /// variables from the given item.
        /// </summary>
        public override void UpdateItemFromControl(zentatro.DataProviders.GeneralDataProviderItem Item) {
            
#line default
#line hidden
            
#line 63 "Ocorrencias/Controle_Supervisao.aspx.cs"
			if (PageState != FormStateEnum.Navigation && this.IsPostBack)

#line default
#line hidden
            
#line 64 "Ocorrencias/Controle_Supervisao.aspx.cs"
											{}

#line default
#line hidden
            
#line 69 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Repeats the alias copy for the item being saved, so provider rules see its current values.
InitializeAlias(Item);


        }
        
        /// <summary>
        /// Builds the page-level item, optionally validates it, and pushes its errors into
        /// PageErrors. In navigation the item is the provider's current record; otherwise it is a
        /// fresh item from GetDataProviderItem.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            // Starts from an item built by the page provider for the base page's DataProvider;
            // navigation mode replaces it below.
            zentatro.DataProviders.GeneralDataProviderItem Item = PageProvider.GetDataProviderItem(DataProvider);

#line default
#line hidden
            

#line 70 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// In navigation, the item is the current record read from the provider, not the
			// empty item created above.
			if (PageState == FormStateEnum.Navigation) 

#line default
#line hidden
            
#line 72 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Item= PageProvider.MainProvider.DataProvider.SelectItem(PageNumber,FormPositioningEnum.Current); 

#line default
#line hidden
            
#line 74 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// Validation is skipped when EnableValidation is false, but the item's errors are
			// still copied to PageErrors at the end.
			if (EnableValidation) {

#line default
#line hidden
            
#line 84 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Aliases are filled before validation, so validation rules that read AliasVariables see this
// item's values.
InitializeAlias(Item);

#line default
#line hidden
            
#line 85 "Ocorrencias/Controle_Supervisao.aspx.cs"
                // Auxiliary tables are filled only when inserting, not on update.
                if (PageState == FormStateEnum.Insert)

#line default
#line hidden
            
#line 86 "Ocorrencias/Controle_Supervisao.aspx.cs"
                    FillAuxiliarTables();

#line default
#line hidden
            
#line 88 "Ocorrencias/Controle_Supervisao.aspx.cs"
				// Checks the item through the page provider; errors recorded on the item reach
				// PageErrors in the final statement.
				PageProvider.Validate(Item);

#line default
#line hidden
            
#line 89 "Ocorrencias/Controle_Supervisao.aspx.cs"
			}

#line default
#line hidden
            
#line 91 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Null check guards the case where the provider's SelectItem returns no current record; in that
// case nothing is added and null is returned.
if (Item!=null) PageErrors.Add(Item.Errors);			return Item;

        }
        
        /// <summary>
        /// Left empty; the grid's edit controls get their masks in Grid1_ItemCreated instead.
        /// </summary>
        public override void DefineMask() {
        }
        
        public override void DefineStartScripts() {
        }
        
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// Decides whether controls are enabled after a field reset; the reset branch itself clears
        /// nothing.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            
#line default
#line hidden
            
#line 137 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// Because PageInsert is false, controls end up disabled in navigation and enabled in
			// every other state, such as edit or insert.
			if (ShouldClearFields) {
			}
			

#line default
#line hidden
            
#line 141 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Controls are enabled only outside navigation or when page insert is allowed.
if (!PageInsert && PageState == FormStateEnum.Navigation)				DisableEnableContros(false);

#line default
#line hidden
            
#line 142 "Ocorrencias/Controle_Supervisao.aspx.cs"
			else
				DisableEnableContros(true);

#line default
#line hidden
            
#line 144 "Ocorrencias/Controle_Supervisao.aspx.cs"
			
		}
        
        public override void ShowInitialValues() {
            
#line default
#line hidden
            
#line 147 "Ocorrencias/Controle_Supervisao.aspx.cs"
			
		}
        
        /// <summary>
        /// Enables the controls before the base class switches the page into edit mode.
        /// </summary>
        public override void PageEdit()
        {
            
#line default
#line hidden
            
#line 151 "Ocorrencias/Controle_Supervisao.aspx.cs"
DisableEnableContros(true);

#line default
#line hidden
            
#line 165 "Ocorrencias/Controle_Supervisao.aspx.cs"
base.PageEdit();
        }
        
        public override void ShowFormulas() {
        }
        
        /// <summary>
        /// Runs the page's own content set-up first, then lets the base class fill the page from
        /// the item.
        /// </summary>
        public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item)
        {
            
#line default
#line hidden
            
#line 175 "Ocorrencias/Controle_Supervisao.aspx.cs"
InitializePageContent();

#line default
#line hidden
            
#line 176 "Ocorrencias/Controle_Supervisao.aspx.cs"
base.DefinePageContent(Item);

        }
        /// <summary>
        /// Last values copied from an item by InitializeAlias. The defaults (0, null or an empty
        /// string) also stand for a field that was missing or could not be parsed.
        /// </summary>
        public long ID_OSField = 0;
        public System.Nullable<System.DateTime> OS_DATAField = null;
        public System.Nullable<System.DateTime> OS_HORAField = null;
        public string OS_STATUSField = "";
        public string OS_PRIORIDADEField = "";
        public long OS_VIATURAField = 0;
        public string OS_DESCRICAOField = "";
        public string OS_RESUMOField = "";
        
        /// <summary>
        /// Rebuilds PageProvider.AliasVariables from the item on each call. Each field is read
        /// inside its own try, so one bad value falls back to its default without stopping the
        /// others.
        /// </summary>
        public override void InitializeAlias(zentatro.DataProviders.GeneralDataProviderItem Item)
        {
            
#line default
#line hidden
            
#line 185 "Ocorrencias/Controle_Supervisao.aspx.cs"
// A new dictionary is needed because Dictionary.Add throws on a duplicate key, and the same eight
// keys are added on every call.
PageProvider.AliasVariables=new System.Collections.Generic.Dictionary<string, object>(); 

#line default
#line hidden
            
#line 186 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Clear(); 

#line default
#line hidden
            

#line 190 "Ocorrencias/Controle_Supervisao.aspx.cs"

            // Parses the formatted text with the current culture. For example "12" gives 12, while
            // an empty string, non-numeric text or a missing ID_OS field lands in the catch and
            // gives 0.
            try{
            ID_OSField = Int64.Parse(Item["ID_OS"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }catch{
            ID_OSField = 0;
            }

#line default
#line hidden
            

#line 196 "Ocorrencias/Controle_Supervisao.aspx.cs"

            try{
            // A value that fails to parse, or a missing field, leaves null, so later readers must
            // treat OS_DATAField as optional.
            OS_DATAField = System.DateTime.Parse(Item["OS_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }catch{
            OS_DATAField = null;
            }

#line default
#line hidden
            

#line 202 "Ocorrencias/Controle_Supervisao.aspx.cs"

            try{
            // Parsed as a full DateTime. Text holding only a time, such as "14:30", is given
            // today's date by DateTime.Parse.
            OS_HORAField = System.DateTime.Parse(Item["OS_HORA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }catch{
            OS_HORAField = null;
            }

#line default
#line hidden
            

#line 208 "Ocorrencias/Controle_Supervisao.aspx.cs"
            try{
            // Text fields are copied as formatted; the catch applies only when reading the field
            // throws, and then the value becomes an empty string.
            OS_STATUSField = Item["OS_STATUS"].GetFormattedValue();
            }catch{
            OS_STATUSField = "";
            }

#line default
#line hidden
            

#line 214 "Ocorrencias/Controle_Supervisao.aspx.cs"
            try{
            OS_PRIORIDADEField = Item["OS_PRIORIDADE"].GetFormattedValue();
            }catch{
            OS_PRIORIDADEField = "";
            }

#line default
#line hidden
            

#line 220 "Ocorrencias/Controle_Supervisao.aspx.cs"

            try{
            // Same parsing rule as ID_OS: unparseable or missing text becomes 0.
            OS_VIATURAField = Int64.Parse(Item["OS_VIATURA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }catch{
            OS_VIATURAField = 0;
            }

#line default
#line hidden
            
#line 226 "Ocorrencias/Controle_Supervisao.aspx.cs"
            try{
            OS_DESCRICAOField = Item["OS_DESCRICAO"].GetFormattedValue();
            }catch{
            OS_DESCRICAOField = "";
            }

#line default
#line hidden
            
#line 232 "Ocorrencias/Controle_Supervisao.aspx.cs"
            try{
            OS_RESUMOField = Item["OS_RESUMO"].GetFormattedValue();
            }catch{
            OS_RESUMOField = "";
            }

#line default
#line hidden
            

#line 238 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Keys are the field names with the Field suffix, and the value added is the one held at this
// moment. A later change to a public field does not update the dictionary until InitializeAlias
// runs again.
PageProvider.AliasVariables.Add("ID_OSField",ID_OSField); 

#line default
#line hidden
            
#line 239 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_DATAField",OS_DATAField); 

#line default
#line hidden
            
#line 240 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_HORAField",OS_HORAField); 

#line default
#line hidden
            
#line 241 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_STATUSField",OS_STATUSField); 

#line default
#line hidden
            
#line 242 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_PRIORIDADEField",OS_PRIORIDADEField); 

#line default
#line hidden
            
#line 243 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_VIATURAField",OS_VIATURAField); 

#line default
#line hidden
            
#line 244 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_DESCRICAOField",OS_DESCRICAOField); 

#line default
#line hidden
            
#line 245 "Ocorrencias/Controle_Supervisao.aspx.cs"
PageProvider.AliasVariables.Add("OS_RESUMOField",OS_RESUMOField); 

#line default
#line hidden
            
#line 248 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Exposes the page itself under BasePage so provider code can reach page members through the alias
// table.
PageProvider.AliasVariables.Add("BasePage",this); 

#line default
#line hidden
            			
        }
        
        /// <summary>
        /// Opens the order-of-service page in the WindowHome window. On a first request the script
        /// is registered as a startup script; on a postback it goes into the Ajax response. A click
        /// arrives on a postback, so the Ajax branch is the one normally taken.
        /// </summary>
        protected void ___Button1_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 257 "Ocorrencias/Controle_Supervisao.aspx.cs"
// One target URL; the loop below emits one navigation script per entry.
string[] Navs = new string[]{ "Supervisao/Ordem_Servico.aspx?Param_IDOS=" };

#line default
#line hidden
                    
#line 258 "Ocorrencias/Controle_Supervisao.aspx.cs"
 // Each entry yields its own script. Startup scripts share the key OnClick_WindowHome, and a
 // second registration with the same type and key in one request is ignored.
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 259 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 260 "Ocorrencias/Controle_Supervisao.aspx.cs"
// The script is wrapped in script tags here because RegisterStartupScript writes it straight into
// the page markup.
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 261 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 262 "Ocorrencias/Controle_Supervisao.aspx.cs"
		// No tags here, since ResponseScripts entries are run as script by the Ajax panel.
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 263 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 264 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 265 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 266 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 268 "Ocorrencias/Controle_Supervisao.aspx.cs"
 // Errors are shown through PageErrors, so a navigation failure appears
 // on the page and is not thrown.

#line default
#line hidden
                
#line 269 "Ocorrencias/Controle_Supervisao.aspx.cs"
				PageErrors.Add("Error", ex2.Message);
                         // Shows the collected errors right away, because this handler does not go
                         // through the base page's save flow.
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Same navigation pattern as Button1, opening the order-of-service search page in
        /// WindowHome.
        /// </summary>
        protected void ___Button2_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 275 "Ocorrencias/Controle_Supervisao.aspx.cs"
string[] Navs = new string[]{ "Supervisao/Ordem_Servico_Consulta.aspx" };

#line default
#line hidden
                    
#line 276 "Ocorrencias/Controle_Supervisao.aspx.cs"
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 277 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 278 "Ocorrencias/Controle_Supervisao.aspx.cs"
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 279 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 280 "Ocorrencias/Controle_Supervisao.aspx.cs"
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 281 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 282 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 283 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 284 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 286 "Ocorrencias/Controle_Supervisao.aspx.cs"

#line default
#line hidden
                
#line 287 "Ocorrencias/Controle_Supervisao.aspx.cs"
				// An exception is reported as a page error instead of escaping the click handler.
				PageErrors.Add("Error", ex2.Message);
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Same pattern, opening the Equipes page in WindowHome.
        /// </summary>
        protected void ___Button3_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 293 "Ocorrencias/Controle_Supervisao.aspx.cs"
string[] Navs = new string[]{ "Supervisao/Equipes.aspx" };

#line default
#line hidden
                    
#line 294 "Ocorrencias/Controle_Supervisao.aspx.cs"
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 295 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 296 "Ocorrencias/Controle_Supervisao.aspx.cs"
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 297 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 298 "Ocorrencias/Controle_Supervisao.aspx.cs"
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 299 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 300 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 301 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 302 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 304 "Ocorrencias/Controle_Supervisao.aspx.cs"

#line default
#line hidden
                
#line 305 "Ocorrencias/Controle_Supervisao.aspx.cs"
				PageErrors.Add("Error", ex2.Message);
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Same pattern, opening the Postos_Fixos page in WindowHome.
        /// </summary>
        protected void ___Button4_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 309 "Ocorrencias/Controle_Supervisao.aspx.cs"
string[] Navs = new string[]{ "Supervisao/Postos_Fixos.aspx" };

#line default
#line hidden
                    
#line 310 "Ocorrencias/Controle_Supervisao.aspx.cs"
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 311 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 312 "Ocorrencias/Controle_Supervisao.aspx.cs"
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 313 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 314 "Ocorrencias/Controle_Supervisao.aspx.cs"
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 315 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 316 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 317 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 318 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 320 "Ocorrencias/Controle_Supervisao.aspx.cs"

#line default
#line hidden
                
#line 321 "Ocorrencias/Controle_Supervisao.aspx.cs"
				PageErrors.Add("Error", ex2.Message);
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Same pattern, opening the Setor page in WindowHome.
        /// </summary>
        protected void ___Button5_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 325 "Ocorrencias/Controle_Supervisao.aspx.cs"
string[] Navs = new string[]{ "Supervisao/Setor.aspx" };

#line default
#line hidden
                    
#line 326 "Ocorrencias/Controle_Supervisao.aspx.cs"
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 327 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 328 "Ocorrencias/Controle_Supervisao.aspx.cs"
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 329 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 330 "Ocorrencias/Controle_Supervisao.aspx.cs"
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 331 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 332 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 333 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 334 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 336 "Ocorrencias/Controle_Supervisao.aspx.cs"

#line default
#line hidden
                
#line 337 "Ocorrencias/Controle_Supervisao.aspx.cs"
				PageErrors.Add("Error", ex2.Message);
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Same pattern, opening Ocorrencias/TB_PLANTAO.aspx in WindowHome.
        /// </summary>
        protected void ___Button6_OnClick(object sender, System.EventArgs e) {
            
            try {
                try {

#line default
#line hidden
                    
#line 341 "Ocorrencias/Controle_Supervisao.aspx.cs"
string[] Navs = new string[]{ "Ocorrencias/TB_PLANTAO.aspx" };

#line default
#line hidden
                    
#line 342 "Ocorrencias/Controle_Supervisao.aspx.cs"
 foreach(string url in Navs) { 

#line default
#line hidden
                    
#line 343 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	if (!IsPostBack) { 

#line default
#line hidden
                    
#line 344 "Ocorrencias/Controle_Supervisao.aspx.cs"
ClientScript.RegisterStartupScript(GetType(), "OnClick_WindowHome", "<script>NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });</script>"); 

#line default
#line hidden
                    
#line 345 "Ocorrencias/Controle_Supervisao.aspx.cs"
	} else { 

#line default
#line hidden
                    
#line 346 "Ocorrencias/Controle_Supervisao.aspx.cs"
		AjaxPanel.ResponseScripts.Add("NavigateTargetByReference('" + url + "','" + "WindowHome" + "', { Modal: false, Center: true });");

#line default
#line hidden
                    
#line 347 "Ocorrencias/Controle_Supervisao.aspx.cs"
 	} 

#line default
#line hidden
                    
#line 348 "Ocorrencias/Controle_Supervisao.aspx.cs"
 }

#line default
#line hidden
                    
#line 349 "Ocorrencias/Controle_Supervisao.aspx.cs"
 
	    	}

#line default
#line hidden
                
#line 350 "Ocorrencias/Controle_Supervisao.aspx.cs"
catch (Exception){    }
    		
            }
			catch (Exception ex2) {

#line default
#line hidden
                
#line 352 "Ocorrencias/Controle_Supervisao.aspx.cs"

#line default
#line hidden
                
#line 353 "Ocorrencias/Controle_Supervisao.aspx.cs"
				PageErrors.Add("Error", ex2.Message);
                         ShowErrors();
                            }
        }
        
        /// <summary>
        /// Server command requests are passed unchanged to the local command handler.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Builds an item for a grid row from the grid provider's GridData and optionally validates
        /// it. Only the id "Grid1" is handled; any other id returns null.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string GridId) {
            zentatro.DataProviders.GeneralDataProviderItem Item = null;
            switch (GridId) {
                case "Grid1":
                    
#line default
#line hidden
                    

#line 361 "Ocorrencias/Controle_Supervisao.aspx.cs"
					// Reuses the provider's current item when it has one, so values from an
					// earlier selection are overwritten rather than lost; otherwise a new item is
					// created.
					if (PageProvider.Controle_Supervisao_Grid1Provider.DataProvider.Item==null) 

#line default
#line hidden
                    
#line 362 "Ocorrencias/Controle_Supervisao.aspx.cs"
						Item= PageProvider.Controle_Supervisao_Grid1Provider.GetDataProviderItem(); 

#line default
#line hidden
                    
#line 363 "Ocorrencias/Controle_Supervisao.aspx.cs"
				else 

#line default
#line hidden
                    
#line 364 "Ocorrencias/Controle_Supervisao.aspx.cs"
						Item= PageProvider.Controle_Supervisao_Grid1Provider.DataProvider.Item ; 

#line default
#line hidden
                    
#line 366 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Relation fields are set first, so the grid values copied next win for any field both touch.
PageProvider.Controle_Supervisao_Grid1Provider.RaiseSetRelationFields(PageProvider.Controle_Supervisao_Grid1Provider,Item);


#line default
#line hidden
                    
#line 368 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Seven columns are copied from GridData. OS_RESUMO is not among them, so it keeps whatever value
// the item already held.
Item.SetFieldValue(Item["ID_OS"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["ID_OS"]);
Item.SetFieldValue(Item["OS_DATA"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_DATA"]);
Item.SetFieldValue(Item["OS_HORA"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_HORA"]);
Item.SetFieldValue(Item["OS_STATUS"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_STATUS"]);
Item.SetFieldValue(Item["OS_PRIORIDADE"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_PRIORIDADE"]);
Item.SetFieldValue(Item["OS_VIATURA"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_VIATURA"]);
Item.SetFieldValue(Item["OS_DESCRICAO"],PageProvider.Controle_Supervisao_Grid1Provider.GridData["OS_DESCRICAO"]);

#line default
#line hidden
                    
#line 378 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Alias variables are refreshed on the grid provider, not on PageProvider, so grid rules see this
// row's values.
PageProvider.Controle_Supervisao_Grid1Provider.InitializeAlias(Item); 

#line default
#line hidden
                    
#line 379 "Ocorrencias/Controle_Supervisao.aspx.cs"
					// Only the grid provider validates here; the caller reads the returned item
					// for results.
					if (EnableValidation) 

#line default
#line hidden
                    
#line 381 "Ocorrencias/Controle_Supervisao.aspx.cs"
						PageProvider.Controle_Supervisao_Grid1Provider.Validate(Item);

#line default
#line hidden
                    break;
            }
            return Item;
        }
        
        /// <summary>
        /// Hides grid features that the current permissions do not allow: the command bar when
        /// insert is refused, the edit column when update is refused, and the delete column when
        /// delete is refused.
        /// </summary>
        public override void setGridPerm() {
            
#line default
#line hidden
            
#line 391 "Ocorrencias/Controle_Supervisao.aspx.cs"
			if (!PageOperations.AllowInsert) {

#line default
#line hidden
                
#line 392 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Grid1.MasterTableView.CommandItemDisplay = GridCommandItemDisplay.None;

#line default
#line hidden
                
#line 393 "Ocorrencias/Controle_Supervisao.aspx.cs"
			}
			

#line default
#line hidden
            
#line 394 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// Only the first column is checked for the edit button, so an edit column placed
			// elsewhere stays visible.
			if (Grid1.Columns[0] is GridEditCommandColumn && !PageOperations.AllowUpdate) {

#line default
#line hidden
                
#line 395 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Grid1.Columns[0].Visible = false;

#line default
#line hidden
                
#line 396 "Ocorrencias/Controle_Supervisao.aspx.cs"
			}

#line default
#line hidden
            
#line 397 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// The last column is hidden only when it is a GridButtonColumn whose CommandName is
			// exactly "Delete".
			if (Grid1.Columns.Count>0 && Grid1.Columns[Grid1.Columns.Count-1] is GridButtonColumn && (Grid1.Columns[Grid1.Columns.Count-1] as GridButtonColumn).CommandName=="Delete" && !PageOperations.AllowDelete) {

#line default
#line hidden
                
#line 398 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Grid1.Columns[Grid1.Columns.Count-1].Visible = false;
			

#line default
#line hidden
                
#line 399 "Ocorrencias/Controle_Supervisao.aspx.cs"
}        
        }
        
        /// <summary>
        /// Configures the editors of a row in edit or insert mode: width, input mask and client
        /// blur handler for each masked column, then the shared completion step.
        /// </summary>
        protected void Grid1_ItemCreated (object sender, GridItemEventArgs e) {
            
#line default
#line hidden
            
#line 407 "Ocorrencias/Controle_Supervisao.aspx.cs"
if (e.Item is GridEditableItem && e.Item.IsInEditMode )

#line default
#line hidden
            
#line 408 "Ocorrencias/Controle_Supervisao.aspx.cs"
{ 

#line default
#line hidden
                
#line 409 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Toggles the width of the edit column while update is allowed. For example, a visible column at
// 20 px becomes 70 px; any other width, or a hidden column, is set to 20 px.
if(Grid1.Columns[0].ColumnType=="GridEditCommandColumn" && PageOperations.AllowUpdate) { if(Grid1.Columns[0].HeaderStyle.Width == System.Web.UI.WebControls.Unit.Pixel(20) && Grid1.Columns[0].Visible) { Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(70); } else { Grid1.Columns[0].HeaderStyle.Width = System.Web.UI.WebControls.Unit.Pixel(20); }; } 

#line default
#line hidden
                
#line 411 "Ocorrencias/Controle_Supervisao.aspx.cs"
GridEditableItem editItem = (Telerik.Web.UI.GridEditableItem)e.Item;

#line default
#line hidden
                
#line 412 "Ocorrencias/Controle_Supervisao.aspx.cs"

                        // The GridColumn1 editor gets the mask "9999999999" with length 10. The
                        // onblur and isGrid attributes let client script know the box sits inside
                        // a grid.
                        TextBox oTextBox = ((GridTextBoxColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn1")).TextBoxControl;
                        oTextBox.Width = Unit.Pixel(78);
                        zentatro.Mask.SetMask(oTextBox, "9999999999", 10, true);
                        oTextBox.Attributes.Add("onblur", "OnMaskBlur();");
                        oTextBox.Attributes.Add("isGrid", "true");
                        ApplyMasks(oTextBox);

#line default
#line hidden
                
#line 418 "Ocorrencias/Controle_Supervisao.aspx.cs"

						// The GridColumn2 date editor gets the mask dd/MM/yyyy, ten characters,
						// applied to the picker's DateInput and not to the picker itself.
						RadDatePicker datePicker = ((GridDateTimeColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn2")).PickerControl;
                        datePicker.Width = Unit.Pixel(78);
                        zentatro.Mask.SetMask(datePicker.DateInput, "dd/MM/yyyy", 10, false);
                        datePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                        datePicker.DateInput.Attributes.Add("isGrid", "true");
                        ApplyMasks(datePicker.DateInput);

#line default
#line hidden
                
#line 424 "Ocorrencias/Controle_Supervisao.aspx.cs"

						// The same picker variable is reused for GridColumn3, masked as HH:mm with
						// length 5, so this column edits only the time.
						datePicker = ((GridDateTimeColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn3")).PickerControl;
                        datePicker.Width = Unit.Pixel(78);
                        zentatro.Mask.SetMask(datePicker.DateInput, "HH:mm", 5, false);
                        datePicker.DateInput.Attributes.Add("onblur", "OnMaskBlur();");
                        datePicker.DateInput.Attributes.Add("isGrid", "true");
                        ApplyMasks(datePicker.DateInput);

#line default
#line hidden
                
#line 430 "Ocorrencias/Controle_Supervisao.aspx.cs"

						// GridColumn4 and GridColumn5 share the mask "@!" with length 10 and the
						// same 78 px width.
						oTextBox = ((GridTextBoxColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn4")).TextBoxControl;
                        oTextBox.Width = Unit.Pixel(78);
                        zentatro.Mask.SetMask(oTextBox, "@!", 10, false);
                        oTextBox.Attributes.Add("onblur", "OnMaskBlur();");
                        oTextBox.Attributes.Add("isGrid", "true");
                        ApplyMasks(oTextBox);

#line default
#line hidden
                
#line 435 "Ocorrencias/Controle_Supervisao.aspx.cs"

						oTextBox = ((GridTextBoxColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn5")).TextBoxControl;
                        oTextBox.Width = Unit.Pixel(78);
                        zentatro.Mask.SetMask(oTextBox, "@!", 10, false);
                        oTextBox.Attributes.Add("onblur", "OnMaskBlur();");
                        oTextBox.Attributes.Add("isGrid", "true");
                        ApplyMasks(oTextBox);

#line default
#line hidden
                
#line 440 "Ocorrencias/Controle_Supervisao.aspx.cs"

						// GridColumn7 is wider (278 px) and allows 100 characters; GridColumn6 is
						// a combo box handled in Grid1_ItemDataBound instead.
						oTextBox = ((GridTextBoxColumnEditor)editItem.EditManager.GetColumnEditor("GridColumn7")).TextBoxControl;
                        oTextBox.Width = Unit.Pixel(278);
                        zentatro.Mask.SetMask(oTextBox, "@!", 100, false);
                        oTextBox.Attributes.Add("onblur", "OnMaskBlur();");
                        oTextBox.Attributes.Add("isGrid", "true");
                        ApplyMasks(oTextBox);

#line default
#line hidden
                
#line 445 "Ocorrencias/Controle_Supervisao.aspx.cs"

// Called after all editors are set up, so shared completion logic sees the configured controls.
GridItemCreatedFinished(sender, e);
}
        

        }
        
        /// <summary>
        /// Preselects a combo from a data row. The value comes from the FieldValueName column and
        /// the text from DISPLAY_FIELD, which is decrypted when AutoCryptDecript is set. With a
        /// null row the combo is left as it was.
        /// </summary>
        private void PrepareCombo(RadComboBox cbo, string FieldTextName, string FieldValueName, System.Data.DataRow row, bool AutoCryptDecript) {
            
#line default
#line hidden
            
#line 449 "Ocorrencias/Controle_Supervisao.aspx.cs"
if (row != null) { 

#line default
#line hidden
            
#line 450 "Ocorrencias/Controle_Supervisao.aspx.cs"
cbo.SelectedValue = row[FieldValueName].ToString(); 

#line default
#line hidden
            
#line 451 "Ocorrencias/Controle_Supervisao.aspx.cs"
	if (!AutoCryptDecript) 

#line default
#line hidden
            
#line 452 "Ocorrencias/Controle_Supervisao.aspx.cs"
		cbo.Text = row["DISPLAY_FIELD"].ToString(); 

#line default
#line hidden
            
#line 453 "Ocorrencias/Controle_Supervisao.aspx.cs"
	else 

#line default
#line hidden
            
#line 454 "Ocorrencias/Controle_Supervisao.aspx.cs"
		cbo.Text = zentatro.Crypt.Decripta(row["DISPLAY_FIELD"].ToString()); }

#line default
#line hidden
            
#line 455 "Ocorrencias/Controle_Supervisao.aspx.cs"

			// The AllowFilter attribute is set whether or not a row was found.
			cbo.Attributes.Add("AllowFilter","False");
			}
        
        /// <summary>
        /// Adjusts rows as they are bound: it hides the page-size chooser on the pager, preselects
        /// the vehicle combo when an existing row is edited, and moves focus into a new insert row.
        /// </summary>
        protected void Grid1_ItemDataBound(object sender, GridItemEventArgs e) {
       		
#line default
#line hidden
            
#line 459 "Ocorrencias/Controle_Supervisao.aspx.cs"
			// Both pager controls are hidden, so users cannot change the page size that
			// Grid_NeedDataSource passes to the provider.
			if (e.Item is GridPagerItem) {

#line default
#line hidden
                
#line 460 "Ocorrencias/Controle_Supervisao.aspx.cs"
				GridPagerItem pager=(GridPagerItem)e.Item;

#line default
#line hidden
                
#line 461 "Ocorrencias/Controle_Supervisao.aspx.cs"
				RadComboBox cbo=(RadComboBox)pager.FindControl("PageSizeComboBox");

#line default
#line hidden
                
#line 462 "Ocorrencias/Controle_Supervisao.aspx.cs"
				cbo.Visible=false;

#line default
#line hidden
                
#line 463 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Label lbl=(Label)pager.FindControl("ChangePageSizeLabel");

#line default
#line hidden
                
#line 464 "Ocorrencias/Controle_Supervisao.aspx.cs"
				lbl.Visible=false;

#line default
#line hidden
                
#line 466 "Ocorrencias/Controle_Supervisao.aspx.cs"
			}
			
			

#line default
#line hidden
            
#line 467 "Ocorrencias/Controle_Supervisao.aspx.cs"
			if (e.Item.IsInEditMode) {

#line default
#line hidden
                
#line 468 "Ocorrencias/Controle_Supervisao.aspx.cs"
				Telerik.Web.UI.GridEditableItem item = (Telerik.Web.UI.GridEditableItem) e.Item;

#line default
#line hidden
                
#line 469 "Ocorrencias/Controle_Supervisao.aspx.cs"
				// Insert rows are skipped because they have no bound record to preselect from.
				if (!(item is IGridInsertItem)) {

#line default
#line hidden
                    
#line 470 "Ocorrencias/Controle_Supervisao.aspx.cs"
					RadComboBox cb = (RadComboBox)item.FindControl("GridColumn6_ComboBox");

#line default
#line hidden
                    
#line 471 "Ocorrencias/Controle_Supervisao.aspx.cs"
					// A database null arrives as DBNull, which is not null, so it still passes the
					// check; its ToString is an empty string.
					object FieldValue = ((System.Data.DataRowView)e.Item.DataItem)["OS_VIATURA"];
					// Looks up the combo row for the stored OS_VIATURA value and shows it, with
					// the VIA_ID column as the value; decryption is off for this combo.
					if (FieldValue!=null)
                        PrepareCombo(cb, "Concat( ' ' , " + Dao.PoeColAspas("VIA_VIATURA") + ")", "VIA_ID", PageProvider.Grid1_GridColumn6_ComboBox_GetComboItem( FieldValue.ToString() ), false);

#line default
#line hidden
                    
#line 473 "Ocorrencias/Controle_Supervisao.aspx.cs"
				}
			}

#line default
#line hidden
            
#line 475 "Ocorrencias/Controle_Supervisao.aspx.cs"
			if (e.Item is GridDataInsertItem && e.Item.OwnerTableView.IsItemInserted) {

#line default
#line hidden
                
#line 476 "Ocorrencias/Controle_Supervisao.aspx.cs"
				GridDataInsertItem insertItem = (GridDataInsertItem)e.Item;

#line default
#line hidden
                
#line 477 "Ocorrencias/Controle_Supervisao.aspx.cs"
					// Focus goes to the first control of the second column, so the user can type
					// straight into the new row.
					if (Grid1.Columns.Count>0 && insertItem[Grid1.Columns[1]].Controls.Count>0 ) {
						insertItem[Grid1.Columns[1]].Controls[0].Focus();
					}

#line default
#line hidden
                
#line 480 "Ocorrencias/Controle_Supervisao.aspx.cs"
			}
        }
        
        /// <summary>
        /// Copies combo selections into the extracted values before they reach the provider; for
        /// Grid1 the vehicle combo's SelectedValue is written under OS_VIATURA, replacing any value
        /// already there. Other grid ids leave the values unchanged.
        /// </summary>
        private void FillGridComboValues(string GridId, System.Collections.Hashtable newValues, GridTableRow item) {
            
#line default
#line hidden
            
#line 483 "Ocorrencias/Controle_Supervisao.aspx.cs"
switch (GridId) { 

#line default
#line hidden
            
#line 484 "Ocorrencias/Controle_Supervisao.aspx.cs"
	case "Grid1": 

#line default
#line hidden
            
#line 486 "Ocorrencias/Controle_Supervisao.aspx.cs"
	RadComboBox comboBox = (RadComboBox)item.FindControl("GridColumn6_ComboBox");

#line default
#line hidden
            
#line 487 "Ocorrencias/Controle_Supervisao.aspx.cs"
	newValues["OS_VIATURA"] = comboBox.SelectedValue;

#line default
#line hidden
            
#line 488 "Ocorrencias/Controle_Supervisao.aspx.cs"
	break;

#line default
#line hidden
            
#line 489 "Ocorrencias/Controle_Supervisao.aspx.cs"
} 

#line default
#line hidden
        }
        
        /// <summary>
        /// Adjusts the grid before Telerik handles a command and, for commands on an existing data
        /// row, selects that row's record in the grid provider.
        /// </summary>
        protected void Grid1_ItemCommand(object source, GridCommandEventArgs e) {
            
#line default
#line hidden
            
#line 492 "Ocorrencias/Controle_Supervisao.aspx.cs"
Telerik.Web.UI.RadGrid Grid = (RadGrid)source;

#line default
#line hidden
            
#line 494 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Starting an insert closes all open editors, and starting an edit clears the insert row, so only
// one editor is open at a time.
if (e.CommandName == RadGrid.InitInsertCommandName) { Grid.MasterTableView.ClearEditItems(); } 

#line default
#line hidden
            
#line 495 "Ocorrencias/Controle_Supervisao.aspx.cs"
	if (e.CommandName == RadGrid.EditCommandName) { e.Item.OwnerTableView.IsItemInserted = false; } 

#line default
#line hidden
            

#line 499 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Expanding a row collapses every other expanded row in the same table, so at most one stays open.
if (e.CommandName == RadGrid.ExpandCollapseCommandName) { foreach (GridItem item in e.Item.OwnerTableView.Items) { if (item.Expanded && item != e.Item) { item.Expanded = false; } } }

#line default
#line hidden
            
#line 500 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Exports cover all rows, not the current page, and open in a new window.
if (e.CommandName == Telerik.Web.UI.RadGrid.ExportToWordCommandName || e.CommandName == Telerik.Web.UI.RadGrid.ExportToPdfCommandName || e.CommandName == Telerik.Web.UI.RadGrid.ExportToExcelCommandName || e.CommandName == Telerik.Web.UI.RadGrid.ExportToCsvCommandName) { Grid.AllowPaging = false; Grid.ExportSettings.IgnorePaging = true; Grid.ExportSettings.OpenInNewWindow = true; }

#line default
#line hidden
            
#line 502 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Applies to data rows for any command other than Cancel, Update or Insert. A numeric
// CommandArgument picks another row by index on the same page. The row's values are extracted, and
// VIA_ID is read from the Value attribute of the vehicle label, because the extracted values do
// not hold it.
if (e.Item is GridDataItem && !(e.Item is GridDataInsertItem) && e.CommandName != "Cancel" && e.CommandName != "Update" && e.CommandName != "Insert") { zentatro.DataProviders.GeneralGridProvider gprov = GetGridProvider(Grid); System.Collections.Hashtable Values = new System.Collections.Hashtable(); Telerik.Web.UI.GridDataItem item = (Telerik.Web.UI.GridDataItem) e.Item; if (e.CommandArgument != null && e.CommandArgument.ToString() != "") { int index=0; if (int.TryParse(e.CommandArgument.ToString(),out index)) { item = e.Item.OwnerTableView.Items[index]; } } item.ExtractValues(Values); System.Web.UI.WebControls.Label dadosViaturaLabel1 = item["GridColumn6"].FindControl("GridColumn6_Label") as System.Web.UI.WebControls.Label;
						Values["VIA_ID"] = dadosViaturaLabel1.Attributes["Value"]; string filterExpression = "";
                            Dictionary<string, FieldBase> Fields = gprov.DataProvider.CreateItemFields();
                            // Each data key is stored under its field alias when one exists,
                            // otherwise under the key name, and is also appended to the filter.
                            foreach (string key in item.OwnerTableView.DataKeyNames)
                            {
if (gprov.DataProvider.Item.GetFieldAliasByFieldName(key) != "")         Values[gprov.DataProvider.Item.GetFieldAliasByFieldName(key)] = item.GetDataKeyValue(key);        else        Values[key] = item.GetDataKeyValue(key);
                                FieldBase field = gprov.DataProvider.GetFieldByName(Fields, key);
                                // A key not found among the provider's fields is rendered by
                                // Dao.ToSql as a Boolean.
                                FieldType type = field != null ? field.FieldType : FieldType.Boolean;
// Each key adds a clause ending in " AND ". For key ID_OS with value 15 the clause is "[ID_OS] = "
// followed by what Dao.ToSql renders for 15, plus " AND ".
if (gprov.DataProvider.Item.GetFieldAliasByFieldName(key) != "")         filterExpression += String.Format("[{0}] = {1} AND ", key, Dao.ToSql(Values[gprov.DataProvider.Item.GetFieldAliasByFieldName(key)].ToString(), type));        else        filterExpression += String.Format("[{0}] = {1} AND ", key, Dao.ToSql(Values[key].ToString(), type));
                            }
                            // The trailing five characters, " AND ", are cut off before use.
                            if (filterExpression.Length > 0)
                            {
                                // An existing filter is kept and wrapped: "(old) AND new". Each
                                // further row command narrows FiltroAtual again instead of
                                // replacing it.
                                if (String.IsNullOrEmpty(gprov.DataProvider.FiltroAtual))
                                    gprov.DataProvider.FiltroAtual = filterExpression.Substring(0, filterExpression.Length - 5);
                                else
                                    gprov.DataProvider.FiltroAtual = String.Format("({0}) AND {1}", gprov.DataProvider.FiltroAtual, filterExpression.Substring(0, filterExpression.Length - 5));
                            }gprov.SelectItem(this, Grid.ID, Values); }

#line default
#line hidden
            
#line 516 "Ocorrencias/Controle_Supervisao.aspx.cs"

        }
        
        /// <summary>
        /// Leaving a record closes any open edit or insert row in the grid.
        /// </summary>
        public override void RefreshOnNavigation() {
            
#line default
#line hidden
            
#line 531 "Ocorrencias/Controle_Supervisao.aspx.cs"
Grid1.MasterTableView.ClearEditItems();
            
#line default
#line hidden
            
#line 532 "Ocorrencias/Controle_Supervisao.aspx.cs"
Grid1.MasterTableView.IsItemInserted = false;

#line default
#line hidden
            
#line 533 "Ocorrencias/Controle_Supervisao.aspx.cs"
}

#line default
#line hidden
            
#line 541 "Ocorrencias/Controle_Supervisao.aspx.cs"
/// <summary>
/// Removes the Between and NotBetween options from the grid's filter menu. The index grows only
/// when nothing was removed, so two such options in a row are both removed.
/// </summary>
protected void Grid_Init(object sender, EventArgs e) { RadGrid Grid = (Telerik.Web.UI.RadGrid) sender;
            
#line default
#line hidden
            

#line 543 "Ocorrencias/Controle_Supervisao.aspx.cs"
	Telerik.Web.UI.GridFilterMenu newMenu = Grid.FilterMenu; int i = 0; 
while (i < newMenu.Items.Count)
	{ 
		if (newMenu.Items[i].Value == "Between" || newMenu.Items[i].Value == "NotBetween")
		{ 
			newMenu.Items.RemoveAt(i);
		} 
		else
		{
			i++;
		}
	}
}

#line default
#line hidden
            
#line 554 "Ocorrencias/Controle_Supervisao.aspx.cs"
/// <summary>
/// Supplies one page of rows from the grid provider, with ordering taken from the grid's sort
/// expressions; paging is done by the provider.
/// </summary>
protected void Grid_NeedDataSource(object source, GridNeedDataSourceEventArgs e) {
            int ItemCount = 0;

#line default
#line hidden
            
#line 557 "Ocorrencias/Controle_Supervisao.aspx.cs"
string OrderBy; 

#line default
#line hidden
            
#line 559 "Ocorrencias/Controle_Supervisao.aspx.cs"
OrderBy = ""; 

#line default
#line hidden
            
#line 560 "Ocorrencias/Controle_Supervisao.aspx.cs"
RadGrid Grid = (RadGrid)source;

#line default
#line hidden
            

#line 562 "Ocorrencias/Controle_Supervisao.aspx.cs"
if (Grid.MasterTableView.SortExpressions.Count > 0) {

#line default
#line hidden
                
#line 563 "Ocorrencias/Controle_Supervisao.aspx.cs"
// Builds a list of quoted column and sort order pairs, each followed by ", ". With sorts on A
// ascending and B descending it reads "A ASC, B DESC, " before trimming.
foreach (GridSortExpression sortExpression in Grid.MasterTableView.SortExpressions) { OrderBy = OrderBy + GetGridProvider(Grid).DataProvider.Dao.PoeColAspas(sortExpression.FieldName) + " " + sortExpression.SortOrderAsString() + ", "; } 

#line default
#line hidden
                
#line 565 "Ocorrencias/Controle_Supervisao.aspx.cs"
	// Removes the final ", ". With no sort expressions this block is skipped and the provider
	// keeps its previous OrderBy.
	GetGridProvider(Grid).DataProvider.OrderBy = OrderBy.Remove(OrderBy.Length - 2);

#line default
#line hidden
                
#line 566 "Ocorrencias/Controle_Supervisao.aspx.cs"
}

#line default
#line hidden
            

#line 568 "Ocorrencias/Controle_Supervisao.aspx.cs"

			// Only the current page is fetched; VirtualItemCount receives the total row count so
			// the pager can show every page.
			Grid.DataSource = GetGridProvider(Grid).DataProvider.SelectItems(Grid.CurrentPageIndex, Grid.PageSize, out ItemCount); Grid.VirtualItemCount = ItemCount;
			

#line default
#line hidden
            
#line 574 "Ocorrencias/Controle_Supervisao.aspx.cs"

		}
        
		/// <summary>
		/// Saves an edited row. FillGridValues returns the column values and a copy keyed for the
		/// query, the combo value is merged in, and the provider updates the row. On errors the
		/// command is cancelled so the editor stays open; otherwise the grid reloads and the page
		/// is shown again.
		/// </summary>
		protected void Grid_UpdateCommand(object source, GridCommandEventArgs e) {
			GridEditableItem editableItem = ((GridEditableItem)e.Item);
            
#line default
#line hidden
            
#line 577 "Ocorrencias/Controle_Supervisao.aspx.cs"
Telerik.Web.UI.RadGrid Grid = (RadGrid)source;

#line default
#line hidden
            

#line 578 "Ocorrencias/Controle_Supervisao.aspx.cs"
var newValues = FillGridValues(editableItem, Grid);

#line default
#line hidden
            

#line 579 "Ocorrencias/Controle_Supervisao.aspx.cs"

                        // Runs before DefineGridInsertValues, so the vehicle value from the combo
                        // is part of what is sent.
                        FillGridComboValues(Grid.ID, newValues.Item1, e.Item);
                        						
					GetGridProvider(Grid).UpdateItem(this, Grid.ID, DefineGridInsertValues(Grid.ID, newValues.Item1), newValues.Item2);
					

#line default
#line hidden
            
#line 582 "Ocorrencias/Controle_Supervisao.aspx.cs"
// A non-null PageErrors on the grid provider counts as failure even if it is empty.
if (GetGridProvider(Grid).PageErrors != null) { e.Canceled = true; PageErrors.Add(GetGridProvider(Grid).PageErrors);} else { Grid.DataSource = null; Grid.Rebind(); PageShow(FormPositioningEnum.Current, true, false, false); } }

#line default
#line hidden
            
#line 596 "Ocorrencias/Controle_Supervisao.aspx.cs"
/// <summary>
/// Inserts a new row. Values are extracted straight from the editor, since a new row has no data
/// keys to add.
/// </summary>
protected void Grid_InsertCommand(object source, GridCommandEventArgs e) {
			GridEditableItem editableItem = ((GridEditableItem)e.Item);
            
#line default
#line hidden
            
#line 599 "Ocorrencias/Controle_Supervisao.aspx.cs"
Telerik.Web.UI.RadGrid Grid = (RadGrid)source;

#line default
#line hidden
            

#line 600 "Ocorrencias/Controle_Supervisao.aspx.cs"

                        System.Collections.Hashtable newValues = new System.Collections.Hashtable();
                        e.Item.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);
		                
                        FillGridComboValues(Grid.ID, newValues, e.Item);
                        						
					GetGridProvider(Grid).InsertItem(this, Grid.ID,DefineGridInsertValues(Grid.ID, newValues));

#line default
#line hidden
            
#line 604 "Ocorrencias/Controle_Supervisao.aspx.cs"

// On success the page is shown again without an explicit rebind here; on failure the insert row
// stays open.
if (GetGridProvider(Grid).PageErrors != null) { e.Canceled = true; PageErrors.Add(GetGridProvider(Grid).PageErrors);} else PageShow(FormPositioningEnum.Current, true, false, false); }

#line default
#line hidden
            
#line 627 "Ocorrencias/Controle_Supervisao.aspx.cs"
/// <summary>
/// Deletes the clicked row only, then follows the same error rule as update and insert.
/// </summary>
protected void Grid_DeleteCommand(object source, GridCommandEventArgs e) { RadGrid Grid = (RadGrid)source; DeleteGrid(Grid, false, (GridEditableItem) e.Item);
            
#line default
#line hidden
            

#line 629 "Ocorrencias/Controle_Supervisao.aspx.cs"
if (GetGridProvider(Grid).PageErrors != null) { e.Canceled = true; PageErrors.Add(GetGridProvider(Grid).PageErrors);} else PageShow(FormPositioningEnum.Current, true, false, false); }

#line default
#line hidden
        
        public override void DeleteChildItens() {
            
#line default
#line hidden
            
#line 640 "Ocorrencias/Controle_Supervisao.aspx.cs"
base.DeleteChildItens();
        }
        
        /// <summary>
        /// Deleta os itens da grid
        /// </summary>
        /// <param name="Grid">Grid em questão</param>
        /// <param name="DeleteAllItems">Indica se deve apagar todos os itens da grid</param>
        /// <param name="SingleItem">Item a ser deletado caso DeleteAllItems == false</param>
        public void DeleteGrid(RadGrid Grid, bool DeleteAllItems, GridEditableItem SingleItem)
        {
			// Starts with the clicked row's index. For a full delete it reloads page 0 first and
			// starts at index 0.
			int i = 0;
			if (!DeleteAllItems) i = SingleItem.ItemIndex;
            else {
				Grid.DataSource = null;
				Grid.CurrentPageIndex=0;
				Grid.Rebind();
			}
			// Repeats while rows remain and no errors have been recorded, so the first failed
			// deletion ends the loop.
			while (Grid.Items.Count != 0 && PageErrors.Count == 0)
			{
				// In single mode the loop deletes one row and breaks. In full mode it deletes
				// every row on the loaded page before reloading.
				for (int j = i; Grid.MasterTableView.Items.Count > j; j++) { 
					
#line default
#line hidden
                    
#line 650 "Ocorrencias/Controle_Supervisao.aspx.cs"
					GridEditableItem editedItem = Grid.MasterTableView.Items[j];

#line default
#line hidden
                    
#line 651 "Ocorrencias/Controle_Supervisao.aspx.cs"
					// Each row's values and key values are read before the provider deletes it.
					var newValues = FillGridValues(editedItem, Grid);

#line default
#line hidden
                    
#line 652 "Ocorrencias/Controle_Supervisao.aspx.cs"
					GetGridProvider(Grid).DeleteItem(this, Grid.ID, newValues.Item1, newValues.Item2);
					

#line default
#line hidden
                    
#line 654 "Ocorrencias/Controle_Supervisao.aspx.cs"
if (GetGridProvider(Grid).PageErrors != null) PageErrors.Add(GetGridProvider(Grid).PageErrors);
					if (!DeleteAllItems) {
						break;
					}
				}
				// Clearing the data source makes the Rebind below fetch fresh rows.
				Grid.DataSource = null;
				if (DeleteAllItems) Grid.CurrentPageIndex = 0;
				// Items still holds the page as it was before deletion, so a count of 1 means the
				// removed row was alone on its page. For example, deleting the only row on page 3
				// moves the grid to page 2.
				if (!DeleteAllItems && Grid.Items.Count==1 && Grid.CurrentPageIndex>0) Grid.CurrentPageIndex -= 1;
					
				Grid.Rebind();
				if (!DeleteAllItems) break;
			}
        }

        /// <summary>
        /// Returns two tables for a row: the extracted column values with any missing data-key
        /// values added under the key name, and a copy where each key value is stored under the
        /// provider field's dictionary key whose Name matches the data key.
        /// </summary>
        private Tuple<Hashtable, Hashtable> FillGridValues(GridEditableItem editableItem, RadGrid Grid)
        {
			Hashtable newValues = new Hashtable();
			editableItem.OwnerTableView.ExtractValuesFromItem(newValues, editableItem);

			// A separate copy is kept so keying the query values by field does not change the
			// values passed as the row data.
			Hashtable queryParams = newValues.Clone() as Hashtable;
			foreach (var key in Grid.MasterTableView.DataKeyNames) {
				// Finds the dictionary key of the provider field whose Name equals the data key;
				// with no match it is null.
				var field = GetGridProvider(Grid).DataProvider.Item.Fields.Where(f => f.Value.Name == key).Select(f => f.Key).FirstOrDefault();
				if(!newValues.ContainsKey(key))
				  newValues.Add(key, editableItem.GetDataKeyValue(key));
				if (!queryParams.ContainsKey(field))
				{ queryParams.Add(field, editableItem.GetDataKeyValue(key)); }
				else
				{ queryParams[field] = editableItem.GetDataKeyValue(key); }
			}
			return new Tuple<Hashtable, Hashtable>(newValues, queryParams);
        }
        
		/// <summary>
		/// Retorna o provider da grid
		/// </summary>
		public override GeneralGridProvider GetGridProvider(RadGrid Grid) {
			// Only Grid1 is mapped; any other grid gets null, and callers here use the result
			// without a check.
			switch (Grid.ID)
            {
case "Grid1":
					return PageProvider.Controle_Supervisao_Grid1Provider;
			}
			return null;
		}
		
		/// <summary>
		/// Loads items on demand for the vehicle combo. Flags come from the request context, a
		/// missing entry leaves a flag false, and the provider fills the combo starting after the
		/// items already loaded and matching the typed text.
		/// </summary>
		protected void ___Grid1_GridColumn6_ComboBox_OnItemsRequested(object sender, RadComboBoxItemsRequestedEventArgs e){
			bool AllowFilter = false;
			var f = e.Context.FirstOrDefault(c => c.Key == "AllowFilter");
			// FirstOrDefault on missing keys returns a default pair whose Value is null, which is
			// why null is checked before converting.
			if (f.Value != null) AllowFilter = Convert.ToBoolean(f.Value);

			bool IsRefresh = false;
			var r = e.Context.FirstOrDefault(c => c.Key == "IsRefresh");
			if (r.Value != null) IsRefresh = Convert.ToBoolean(r.Value);

			int ItemsCount = Convert.ToInt32(e.Context["ItemsCount"]);

			
#line default
#line hidden
            
#line 693 "Ocorrencias/Controle_Supervisao.aspx.cs"
RadComboBoxItem item = new RadComboBoxItem("Todos"); item.Font.Bold = true;

#line default
#line hidden
            
#line 694 "Ocorrencias/Controle_Supervisao.aspx.cs"
			if (((RadComboBox)sender).ID.EndsWith("Filter"))  ((RadComboBox)sender).Items.Add(item);

#line default
#line hidden
            
#line 696 "Ocorrencias/Controle_Supervisao.aspx.cs"
// The provider's result tells the combo whether more items remain to request.
e.EndOfItems = PageProvider.FillGrid1_GridColumn6_ComboBox(sender as RadComboBox, e.NumberOfItems, e.Text, AllowFilter);

#line default
#line hidden
            
#line 697 "Ocorrencias/Controle_Supervisao.aspx.cs"
}

#line default
#line hidden
            
#line 708 "Ocorrencias/Controle_Supervisao.aspx.cs"
}
}

#line default
#line hidden
