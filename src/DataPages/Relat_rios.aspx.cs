/*
 * Serves a page whose eight buttons each open another page in a client window named WindowHome,
 * and which reads one record of the taloes_em_aberto table through a page provider. Each click
 * handler sends a NavigateTargetByReference script call to the browser: as a startup script on a
 * first load, or through the AJAX panel on a postback. LoadItemFromControl picks the record.
 * InitializeAlias then parses each column's formatted text into a typed field and publishes all of
 * them in PageProvider.AliasVariables before validation. CreateProvider must have set
 * PageProvider, and OnInit must have set AjaxPanel, before either path runs.
 */
namespace zentatro.DataPages {
    
    
    /// <summary>
    /// Implementing IRequiresSessionState gives each request to this page read-write session
    /// access. The fixed metadata properties below tell the base page which form, table, database
    /// and project this page belongs to. The public fields at the end of the class hold the values
    /// the last InitializeAlias call parsed, or their defaults when parsing failed.
    /// </summary>
    public class Relat_rios : GeneralDataPage, System.Web.SessionState.IRequiresSessionState  {
        
        /// <summary>
        /// PageProvider control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// </remarks>
        protected global::zentatro.DataProviders.Relat_riosPageProvider PageProvider;
        
        /// <summary>
        /// Head1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        /// <summary>
        /// MainScriptManager control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.ScriptManager MainScriptManager;
        
        /// <summary>
        /// labModuleTitle control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label labModuleTitle;
        
        /// <summary>
        /// Div1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        
        /// <summary>
        /// Button1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button1;
        
        /// <summary>
        /// Button2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button2;
        
        /// <summary>
        /// Button3 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button3;
        
        /// <summary>
        /// Button4 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button4;
        
        /// <summary>
        /// Button5 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button5;
        
        /// <summary>
        /// Button6 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button6;
        
        /// <summary>
        /// Button7 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button7;
        
        /// <summary>
        /// Button8 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button Button8;
        
        /// <summary>
        /// Div2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        
        /// <summary>
        /// ___Form1_AjaxLoading control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxLoadingPanel ___Form1_AjaxLoading;
        
        /// <summary>
        /// MainAjaxPanel control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::Telerik.Web.UI.RadAjaxPanel MainAjaxPanel;
        
        /// <summary>
        /// Form1 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm Form1;
        
        /// <summary>
        /// Fixed identifier handed to the base page for this form, returned as text rather than as
        /// a number.
        /// </summary>
        public override string FormID {
            get {
                return "29300";
            }
        }
        
        /// <summary>
        /// Table the base page and provider work against; every column that InitializeAlias reads
        /// comes from a record of this table.
        /// </summary>
        public override string TableName {
            get {
                return "taloes_em_aberto";
            }
        }
        
        /// <summary>
        /// Database name that goes with TableName to locate the records this page shows.
        /// </summary>
        public override string DatabaseName {
            get {
                return "gcm";
            }
        }
        
        /// <summary>
        /// Kept equal to the page's own file name, which is the value the base page receives as
        /// this page's name.
        /// </summary>
        public override string PageName {
            get {
                return "Relat_rios.aspx";
            }
        }
        
        /// <summary>
        /// Project identifier returned to the base page as opaque text.
        /// </summary>
        public override string ProjectID {
            get {
                return "1E7059CF";
            }
        }
        
        /// <summary>
        /// Returned as the string "false" rather than as a bool value.
        /// </summary>
        public override string TableParameters {
            get {
                return "false";
            }
        }
        
        /// <summary>
        /// Always false, so OnInit and ClearFields take their non-insert branches. OnInit therefore
        /// calls DisableEnableContros(false) on every request, and ClearFields switches controls on
        /// only when the page is not in Navigation state.
        /// </summary>
        public override bool PageInsert {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Edit, insert and delete rights are not fixed here. Each getter runs the base page's
        /// matching validation method on every read, so the answer comes from that method at the
        /// moment of the read.
        /// </summary>
        public override bool CanEdit {
            get {
                return this.UpdateValidation();
            }
        }
        
        public override bool CanInsert {
            get {
                return this.InsertValidation();
            }
        }
        
        public override bool CanDelete {
            get {
                return this.DeleteValidation();
            }
        }
        
        /// <summary>
        /// Viewing is always allowed, independent of the validation methods behind the other three
        /// rights.
        /// </summary>
        public override bool CanView {
            get {
                return true;
            }
        }
        
        /// <summary>
        /// False, so the page does not start in edit mode; PageEdit is the path into editing.
        /// </summary>
        public override bool OpenInEditMode {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Must run before LoadItemFromControl, UpdateItemFromControl or InitializeAlias, because
        /// all three dereference PageProvider. The provider is built with this page as its owner,
        /// and each call replaces any earlier instance.
        /// </summary>
        public override void CreateProvider() {
            this.PageProvider = new zentatro.DataProviders.Relat_riosPageProvider(this);
        }
        
        private void InitializePageContent() {
        }
        
        /// <summary>
        /// Order matters here: AjaxPanel is assigned first because the postback script below and
        /// every click handler add to AjaxPanel.ResponseScripts, and base.OnInit runs last, after
        /// controls have been switched off.
        /// </summary>
        protected override void OnInit(System.EventArgs e) {
            // Hands the RadAjaxPanel declared on this page to the base page's AjaxPanel property;
            // every ResponseScripts call in this class goes through this assignment.
            this.AjaxPanel = this.MainAjaxPanel;
            if (this.IsPostBack) {
                // On a postback, InitializeClient is queued in the browser through setTimeout with
                // a 100 ms delay instead of being called directly when the response script runs.
                this.AjaxPanel.ResponseScripts.Add("setTimeout(\"InitializeClient();\",100);");
            }
            // PageInsert is always false, so this branch runs on every request, first load and
            // postback alike.
            if ((this.PageInsert != true)) {
                this.DisableEnableContros(false);
            }
            base.OnInit(e);
        }
        
        /// <summary>
        /// Reads nothing from the controls; its one effect is to rebuild the alias fields and
        /// AliasVariables from Item through InitializeAlias.
        /// </summary>
        public override void UpdateItemFromControl(zentatro.DataProviders.GeneralDataProviderItem Item) {
            if (((this.PageState != FormStateEnum.Navigation) 
                        && this.IsPostBack)) {
            }
            this.InitializeAlias(Item);
        }
        
        /// <summary>
        /// Returns the record used for validation and display. Outside Navigation state it is
        /// whatever the provider's GetDataProviderItem returns for DataProvider; in Navigation
        /// state it is replaced by the record at PageNumber.
        /// </summary>
        public override zentatro.DataProviders.GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) {
            // Starting value, returned unchanged in every state except Navigation.
            zentatro.DataProviders.GeneralDataProviderItem Item = this.PageProvider.GetDataProviderItem(this.DataProvider);
            if ((this.PageState != FormStateEnum.Navigation)) {
            }
            else {
                // Current asks for the record at exactly PageNumber; if none is found Item can be
                // null, which the null check below allows for.
                Item = PageProvider.MainProvider.DataProvider.SelectItem(this.PageNumber, zentatro.DataProviders.FormPositioningEnum.Current);
            }
            // With validation on, the alias values are filled before Validate runs; with it off,
            // the item is returned without alias setup, auxiliary tables or validation.
            if (EnableValidation) {
                // A null Item does not make this call fail: each indexer access throws inside its
                // own try, so every field falls back to its default.
                this.InitializeAlias(Item);
                if ((PageState == FormStateEnum.Insert)) {
                    // Runs after InitializeAlias and before Validate, so in Insert state the
                    // auxiliary tables are filled before the item is checked.
                    this.FillAuxiliarTables();
                }
                PageProvider.Validate(Item);
            }
            // Item can be null after the Current lookup; then no errors are copied and null is
            // returned to the caller.
            if ((Item != null)) {
                // Copies the item's own error list into PageErrors, so errors found by Validate
                // appear with the page's other errors.
                this.PageErrors.Add(Item.Errors);
            }
            return Item;
        }
        
        public override void DefineMask() {
        }
        
        public override void DefineStartScripts() {
        }
        
        public override void DisableEnableContros(bool Action) {
        }
        
        /// <summary>
        /// The branch below sets control state from the mode. PageInsert is always false, so
        /// Navigation state gets false, and any other state, such as Edit or Insert, gets true.
        /// Fields are therefore editable only away from plain navigation.
        /// </summary>
        public override void ClearFields(bool ShouldClearFields) {
            if (ShouldClearFields) {
            }
            if (((PageInsert != true) 
                        && (this.PageState == FormStateEnum.Navigation))) {
                // Navigation on a page that does not insert: controls off.
                this.DisableEnableContros(false);
            }
            else {
                // Any other state switches controls on.
                this.DisableEnableContros(true);
            }
        }
        
        public override void ShowInitialValues() {
        }
        
        /// <summary>
        /// Controls are switched on before base.PageEdit runs, so the base method already sees them
        /// enabled.
        /// </summary>
        public override void PageEdit() {
            this.DisableEnableContros(true);
            base.PageEdit();
        }
        
        public override void ShowFormulas() {
        }
        
        /// <summary>
        /// Page-specific content setup runs before the base method, so the base sees whatever that
        /// setup prepared.
        /// </summary>
        public override void DefinePageContent(zentatro.DataProviders.GeneralDataProviderItem Item) {
            this.InitializePageContent();
            base.DefinePageContent(Item);
        }
        
        /// <summary>
        /// Converts each column's formatted text into a typed field. Every field is then recorded
        /// under its field name in a fresh AliasVariables dictionary, and the page itself is
        /// recorded under BasePage. Each column has its own try/catch, so one bad or missing value
        /// resets only that field and the rest still load.
        /// </summary>
        public override void InitializeAlias(zentatro.DataProviders.GeneralDataProviderItem Item) {
            // A new dictionary on each call keeps the Add calls below from throwing on a duplicate
            // key when InitializeAlias runs more than once in a request, for example from both
            // UpdateItemFromControl and LoadItemFromControl.
            this.PageProvider.AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            this.PageProvider.AliasVariables.Clear();
            try {
                // Parsed with the current culture and the default integer style. The text 42 gives
                // 42, while empty text, letters, a decimal point, a group separator or a value
                // beyond the long range all throw and give 0. A stored 0 and a failed parse look
                // the same afterwards.
                this.ID_TALAOField = long.Parse(Item["ID_TALAO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.ID_TALAOField = 0;
            }
            try {
                // DateTime.Parse follows the current culture's order of day, month and year, so
                // the same text can parse under one server culture and fail under another. A
                // failure leaves an empty Nullable, not a default date.
                this.TAL_DATAField = new System.Nullable<System.DateTime>(System.DateTime.Parse(Item["TAL_DATA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture));
            }
            catch {
                this.TAL_DATAField = new System.Nullable<System.DateTime>();
            }
            try {
                this.TAL_NUMEROField = long.Parse(Item["TAL_NUMERO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_NUMEROField = 0;
            }
            try {
                // Unlike the other numeric columns, this one is parsed as int. The text 3000000000
                // would fit a long but overflows here, and the field becomes 0.
                this.TAL_SEQUENCIAField = int.Parse(Item["TAL_SEQUENCIA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_SEQUENCIAField = 0;
            }
            try {
                // Text columns are copied as formatted, without parsing. The catch only fires when
                // reading the column itself throws, as with a null Item, and the field then
                // becomes an empty string.
                this.TAL_VIATURAField = Item["TAL_VIATURA"].GetFormattedValue();
            }
            catch {
                this.TAL_VIATURAField = "";
            }
            try {
                // Same rule as ID_TALAO: any text that long.Parse rejects leaves 0.
                this.TAL_STATUSField = long.Parse(Item["TAL_STATUS"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_STATUSField = 0;
            }
            try {
                this.TAL_OBSERVACAOField = Item["TAL_OBSERVACAO"].GetFormattedValue();
            }
            catch {
                this.TAL_OBSERVACAOField = "";
            }
            try {
                this.TAL_MOTIVOField = Item["TAL_MOTIVO"].GetFormattedValue();
            }
            catch {
                this.TAL_MOTIVOField = "";
            }
            try {
                // Handled like TAL_DATA; an unparsable value gives null, independent of whether
                // TAL_DATA parsed.
                this.TAL_DATA_FIMField = new System.Nullable<System.DateTime>(System.DateTime.Parse(Item["TAL_DATA_FIM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture));
            }
            catch {
                this.TAL_DATA_FIMField = new System.Nullable<System.DateTime>();
            }
            try {
                // Parsed independently of TAL_KM_FIM; no relation between the two values is
                // checked here.
                this.TAL_KM_INICIOField = long.Parse(Item["TAL_KM_INICIO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_KM_INICIOField = 0;
            }
            try {
                this.TAL_KM_FIMField = long.Parse(Item["TAL_KM_FIM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_KM_FIMField = 0;
            }
            try {
                this.TAL_NAT_INICIOField = Item["TAL_NAT_INICIO"].GetFormattedValue();
            }
            catch {
                this.TAL_NAT_INICIOField = "";
            }
            try {
                this.TAL_NAT_FIMField = Item["TAL_NAT_FIM"].GetFormattedValue();
            }
            catch {
                this.TAL_NAT_FIMField = "";
            }
            try {
                this.TAL_LOCAL_NATUREZAField = Item["TAL_LOCAL_NATUREZA"].GetFormattedValue();
            }
            catch {
                this.TAL_LOCAL_NATUREZAField = "";
            }
            try {
                this.TAL_CIDADEField = Item["TAL_CIDADE"].GetFormattedValue();
            }
            catch {
                this.TAL_CIDADEField = "";
            }
            try {
                this.TAL_BAIRROField = Item["TAL_BAIRRO"].GetFormattedValue();
            }
            catch {
                this.TAL_BAIRROField = "";
            }
            try {
                // This and the next three numeric columns follow the same long.Parse rule, each
                // falling back to 0 on its own.
                this.TAL_ENCARREGADOField = long.Parse(Item["TAL_ENCARREGADO"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_ENCARREGADOField = 0;
            }
            try {
                this.TAL_MOTORISTAField = long.Parse(Item["TAL_MOTORISTA"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_MOTORISTAField = 0;
            }
            try {
                this.TAL_TER_HOMEMField = long.Parse(Item["TAL_TER_HOMEM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_TER_HOMEMField = 0;
            }
            try {
                this.TAL_QUA_HOMEMField = long.Parse(Item["TAL_QUA_HOMEM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_QUA_HOMEMField = 0;
            }
            try {
                this.TAL_QUI_HOMEMField = long.Parse(Item["TAL_QUI_HOMEM"].GetFormattedValue(), System.Globalization.CultureInfo.CurrentCulture);
            }
            catch {
                this.TAL_QUI_HOMEMField = 0;
            }
            try {
                this.TAL_RADIO_OPERADORField = Item["TAL_RADIO_OPERADOR"].GetFormattedValue();
            }
            catch {
                this.TAL_RADIO_OPERADORField = "";
            }
            try {
                this.TAL_FLAGRANTEField = Item["TAL_FLAGRANTE"].GetFormattedValue();
            }
            catch {
                this.TAL_FLAGRANTEField = "";
            }
            // Keys are the field names with their Field suffix. Values are captured when added,
            // since value types are boxed and strings are immutable, so later changes to the
            // public fields do not reach the dictionary until InitializeAlias runs again.
            this.PageProvider.AliasVariables.Add("ID_TALAOField", this.ID_TALAOField);
            this.PageProvider.AliasVariables.Add("TAL_DATAField", this.TAL_DATAField);
            this.PageProvider.AliasVariables.Add("TAL_NUMEROField", this.TAL_NUMEROField);
            this.PageProvider.AliasVariables.Add("TAL_SEQUENCIAField", this.TAL_SEQUENCIAField);
            this.PageProvider.AliasVariables.Add("TAL_VIATURAField", this.TAL_VIATURAField);
            this.PageProvider.AliasVariables.Add("TAL_STATUSField", this.TAL_STATUSField);
            this.PageProvider.AliasVariables.Add("TAL_OBSERVACAOField", this.TAL_OBSERVACAOField);
            this.PageProvider.AliasVariables.Add("TAL_MOTIVOField", this.TAL_MOTIVOField);
            this.PageProvider.AliasVariables.Add("TAL_DATA_FIMField", this.TAL_DATA_FIMField);
            this.PageProvider.AliasVariables.Add("TAL_KM_INICIOField", this.TAL_KM_INICIOField);
            this.PageProvider.AliasVariables.Add("TAL_KM_FIMField", this.TAL_KM_FIMField);
            this.PageProvider.AliasVariables.Add("TAL_NAT_INICIOField", this.TAL_NAT_INICIOField);
            this.PageProvider.AliasVariables.Add("TAL_NAT_FIMField", this.TAL_NAT_FIMField);
            this.PageProvider.AliasVariables.Add("TAL_LOCAL_NATUREZAField", this.TAL_LOCAL_NATUREZAField);
            this.PageProvider.AliasVariables.Add("TAL_CIDADEField", this.TAL_CIDADEField);
            this.PageProvider.AliasVariables.Add("TAL_BAIRROField", this.TAL_BAIRROField);
            this.PageProvider.AliasVariables.Add("TAL_ENCARREGADOField", this.TAL_ENCARREGADOField);
            this.PageProvider.AliasVariables.Add("TAL_MOTORISTAField", this.TAL_MOTORISTAField);
            this.PageProvider.AliasVariables.Add("TAL_TER_HOMEMField", this.TAL_TER_HOMEMField);
            this.PageProvider.AliasVariables.Add("TAL_QUA_HOMEMField", this.TAL_QUA_HOMEMField);
            this.PageProvider.AliasVariables.Add("TAL_QUI_HOMEMField", this.TAL_QUI_HOMEMField);
            this.PageProvider.AliasVariables.Add("TAL_RADIO_OPERADORField", this.TAL_RADIO_OPERADORField);
            this.PageProvider.AliasVariables.Add("TAL_FLAGRANTEField", this.TAL_FLAGRANTEField);
            // Gives readers of AliasVariables a reference to this page object itself alongside the
            // parsed values.
            this.PageProvider.AliasVariables.Add("BasePage", this);
        }
        
        /// <summary>
        /// Opens Filtros/Autuacao_Filtros.aspx in the WindowHome window, not modal and centred.
        /// Targets holds one entry, so the loop emits exactly one script call.
        /// </summary>
        protected void ___Button1_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/Autuacao_Filtros.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            // RegisterStartupScript keeps one script per type and key, and every
                            // handler here uses the key OnClick_WindowHome, so a second
                            // registration in the same request is ignored.
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: true });</script>")));
                        }
                        else {
                            // Added without script tags, since ResponseScripts entries are plain
                            // JavaScript that the AJAX panel runs on the client.
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                // The message is stored under the key Error and shown at once through ShowErrors.
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for Filtros/Tal_es___Filtros.aspx, opened neither modal
        /// nor centred.
        /// </summary>
        protected void ___Button2_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/Tal_es___Filtros.aspx"};
                    foreach (string TargetItem in Targets) {
                        // IsPostBack decides how the script reaches the browser: a first load gets
                        // a startup script in the page markup, and a postback gets a response
                        // script through the AJAX panel.
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: false });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: false });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for Filtros/Boletim_Ocorrencias_Filtros.aspx, opened
        /// neither modal nor centred.
        /// </summary>
        protected void ___Button3_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/Boletim_Ocorrencias_Filtros.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: false });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: false });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for Filtros/Registro_de_Ocorrencias_Filtros.aspx, not
        /// modal and centred.
        /// </summary>
        protected void ___Button4_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/Registro_de_Ocorrencias_Filtros.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: true });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: false, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for Filtros/Estoque_Filtros.aspx, opened modal and
        /// centred.
        /// </summary>
        protected void ___Button5_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/Estoque_Filtros.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Targets a page under RELATORIOS rather than Filtros, opened modal and centred. The path
        /// is passed to the client function unchanged.
        /// </summary>
        protected void ___Button6_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "RELATORIOS/armas.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for RELATORIOS/material_belico.aspx, opened modal and
        /// centred.
        /// </summary>
        protected void ___Button7_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "RELATORIOS/material_belico.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Same flow as the first handler, for Filtros/armaria_filtro.aspx, opened modal and
        /// centred.
        /// </summary>
        protected void ___Button8_OnClick(object sender, System.EventArgs e) {
            try {
                try {
                    string[] Targets = new string[] {
                            "Filtros/armaria_filtro.aspx"};
                    foreach (string TargetItem in Targets) {
                        if ((this.IsPostBack != true)) {
                            this.ClientScript.RegisterStartupScript(this.GetType(), "OnClick_WindowHome", ("<script>NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });</script>")));
                        }
                        else {
                            this.AjaxPanel.ResponseScripts.Add(("NavigateTargetByReference(\'" 
                                            + (TargetItem + "\',\'WindowHome\', { Modal: true, Center: true });")));
                        }
                    }
                }
                catch (System.Exception) {
                }
            }
            catch (System.Exception ex) {
                this.PageErrors.Add("Error", ex.Message);
                this.ShowErrors();
            }
        }
        
        /// <summary>
        /// Every server command is handled locally, with name, target and parameters passed on
        /// unchanged.
        /// </summary>
        public override void ExecuteServerCommandRequest(string CommandName, string TargetName, string[] Parameters) {
            this.ExecuteLocalCommandRequest(CommandName, TargetName, Parameters);
        }
        
        /// <summary>
        /// Hides the base Profile member with a typed view of Context.Profile; the cast throws
        /// InvalidCastException if the context's profile is of another type.
        /// </summary>
        protected new System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Hides the base ApplicationInstance member with the application's global_asax type, cast
        /// from Context.ApplicationInstance under the same rule as Profile.
        /// </summary>
        protected new ASP.global_asax ApplicationInstance {
            get {
                return ((ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// ID_TALAOField Field.
        /// </summary>
        public long ID_TALAOField = 0;
        
        /// <summary>
        /// TAL_DATAField Field.
        /// </summary>
        public System.Nullable<System.DateTime> TAL_DATAField = new System.Nullable<System.DateTime>();
        
        /// <summary>
        /// TAL_NUMEROField Field.
        /// </summary>
        public long TAL_NUMEROField = 0;
        
        /// <summary>
        /// TAL_SEQUENCIAField Field.
        /// </summary>
        public int TAL_SEQUENCIAField = 0;
        
        /// <summary>
        /// TAL_VIATURAField Field.
        /// </summary>
        public string TAL_VIATURAField = "";
        
        /// <summary>
        /// TAL_STATUSField Field.
        /// </summary>
        public long TAL_STATUSField = 0;
        
        /// <summary>
        /// TAL_OBSERVACAOField Field.
        /// </summary>
        public string TAL_OBSERVACAOField = "";
        
        /// <summary>
        /// TAL_MOTIVOField Field.
        /// </summary>
        public string TAL_MOTIVOField = "";
        
        /// <summary>
        /// TAL_DATA_FIMField Field.
        /// </summary>
        public System.Nullable<System.DateTime> TAL_DATA_FIMField = new System.Nullable<System.DateTime>();
        
        /// <summary>
        /// TAL_KM_INICIOField Field.
        /// </summary>
        public long TAL_KM_INICIOField = 0;
        
        /// <summary>
        /// TAL_KM_FIMField Field.
        /// </summary>
        public long TAL_KM_FIMField = 0;
        
        /// <summary>
        /// TAL_NAT_INICIOField Field.
        /// </summary>
        public string TAL_NAT_INICIOField = "";
        
        /// <summary>
        /// TAL_NAT_FIMField Field.
        /// </summary>
        public string TAL_NAT_FIMField = "";
        
        /// <summary>
        /// TAL_LOCAL_NATUREZAField Field.
        /// </summary>
        public string TAL_LOCAL_NATUREZAField = "";
        
        /// <summary>
        /// TAL_CIDADEField Field.
        /// </summary>
        public string TAL_CIDADEField = "";
        
        /// <summary>
        /// TAL_BAIRROField Field.
        /// </summary>
        public string TAL_BAIRROField = "";
        
        /// <summary>
        /// TAL_ENCARREGADOField Field.
        /// </summary>
        public long TAL_ENCARREGADOField = 0;
        
        /// <summary>
        /// TAL_MOTORISTAField Field.
        /// </summary>
        public long TAL_MOTORISTAField = 0;
        
        /// <summary>
        /// TAL_TER_HOMEMField Field.
        /// </summary>
        public long TAL_TER_HOMEMField = 0;
        
        /// <summary>
        /// TAL_QUA_HOMEMField Field.
        /// </summary>
        public long TAL_QUA_HOMEMField = 0;
        
        /// <summary>
        /// TAL_QUI_HOMEMField Field.
        /// </summary>
        public long TAL_QUI_HOMEMField = 0;
        
        /// <summary>
        /// TAL_RADIO_OPERADORField Field.
        /// </summary>
        public string TAL_RADIO_OPERADORField = "";
        
        /// <summary>
        /// TAL_FLAGRANTEField Field.
        /// </summary>
        public string TAL_FLAGRANTEField = "";
    }
}
