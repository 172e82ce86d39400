/*
 * Code-behind for a shell page that shows a date and greeting header and loads other pages into a
 * frame with id IFrame1. On each load, OnLoad queues a frame-resize script. If the posted
 * __EVENTTARGET is LOGOFF, it signs the user out and redirects; otherwise it runs the
 * authentication check and fills the header labels through InitializePageContent and ShowFormulas.
 * The menu button handlers emit client script that changes IFrame1's location, except one that
 * asks the browser to open a fixed support address. That script goes through ClientScript on a
 * first request and through the AJAX panel's ResponseScripts on a postback. InitializeCulture sets
 * the thread culture earlier in the lifecycle, and that culture decides how the date label is
 * formatted.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Web.SessionState;


namespace zentatro
{
    public partial class Default : System.Web.UI.Page, IRequiresSessionState
    {
       
        /// <summary>
        /// Runs on every request, postback or not, so the resize script, the logoff check and the
        /// label refresh all repeat on each round trip.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            try
            {



                // Queued unconditionally so the client function resizeIframe runs 100 ms after the
                // panel's scripts execute, letting the frame size settle after content changes.
                ajxMainAjaxPanel.ResponseScripts.Add("setTimeout(\"resizeIframe();\",100);");

                string Eventtarget = Page.Request["__EVENTTARGET"];
                // SessionClose ends with Response.Redirect(string), which ends the response by
                // throwing ThreadAbortException, so the authentication check and label setup below
                // do not run on a logoff; the catch rethrows it unchanged.
                if (Eventtarget == "LOGOFF") { SessionClose(); }

                // Called before InitializePageContent, so the labels are filled only when this
                // call returns without throwing.
                Utility.CheckAuthentication(this, true);
                InitializePageContent();


            }
            catch (Exception) { throw; }

            // This makes the page render __doPostBack and the __EVENTTARGET field that the LOGOFF
            // check reads. It is skipped when the try block above throws.
            Page.ClientScript.GetPostBackEventReference(new PostBackOptions(this));

        }
        // ##########################################################################################

        public void ShowFormulas()
        {

            try
            {
                // ToLongDateString formats with the current thread culture, the one set in
                // InitializeCulture, so the wording and order of the date follow that culture.
                Label_Data.Text = DateTime.Today.ToLongDateString();
            }
            catch (Exception)
            {
                // Any failure leaves an empty label instead of stopping the page.
                Label_Data.Text = "";
            }
            // Removes the culture's text form of NaN if it appears, then turns angle brackets into
            // entities so the text is not read as markup, e.g. "a<b" becomes "a&lt;b".
            Label_Data.Text = Label_Data.Text.Replace(Double.NaN.ToString(), "");
            Label_Data.Text = Label_Data.Text.Replace("<", "&lt;");
            Label_Data.Text = Label_Data.Text.Replace(">", "&gt;");

            try
            {
                // The greeting concatenates the logged-in name read from
                // EnvironmentVariable.LoggedNameUser; if reading it throws, the catch blanks the
                // label.
                Label1.Text = "Seja Bem-vindo, " + EnvironmentVariable.LoggedNameUser;
            }
            catch (Exception)
            {
                Label1.Text = "";
            }
            // Same cleanup as the date label: NaN text removed first, then "<" and ">" escaped.
            Label1.Text = Label1.Text.Replace(Double.NaN.ToString(), "");
            Label1.Text = Label1.Text.Replace("<", "&lt;");
            Label1.Text = Label1.Text.Replace(">", "&gt;");

            // Label2 and Label4 are not assigned here, so only the text they already hold from the
            // markup or view state is escaped.
            Label2.Text = Label2.Text.Replace("<", "&lt;");
            Label2.Text = Label2.Text.Replace(">", "&gt;");

            Label4.Text = Label4.Text.Replace("<", "&lt;");
            Label4.Text = Label4.Text.Replace(">", "&gt;");
        }

        // ##########################################################################################
        private void InitializePageContent()
        {
            // The only content step, so extending what the page shows on load means adding calls
            // here.
            ShowFormulas();
        }
        // ####################################################

        //Navegador
        protected void ___Button4_OnClick(object sender, EventArgs e)
        {

            try
            {
                try
                {
                    // A one-element array, so the body runs once with that address; both
                    // surrounding catches swallow any failure silently.
                    foreach (string URL_Site in new string[] { "http://www.helpdesk.example/suporte" })
                    {

                        // The address is placed inside single quotes in the generated JavaScript.
                        // A startup script needs its own script tags, while ResponseScripts
                        // entries are bare statements run after the AJAX response.
                        if (!IsPostBack) { ClientScript.RegisterStartupScript(this.GetType(), "OnClick_Browser", "<script>NavigateBrowser('" + URL_Site + "');</script>"); }
                        else {; ajxMainAjaxPanel.ResponseScripts.Add("NavigateBrowser('" + URL_Site + "');"); }

                    }

                }
                catch (Exception) { }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// This handler and the other iframe handlers below share the pattern: on a first request
        /// register a startup script, on a postback add the same statement to the AJAX panel so
        /// only the frame reloads.
        /// </summary>
        protected void ___Button23_OnClick(object sender, EventArgs e)
        {

            try
            {

                // All iframe handlers use the same type and key "OnClick_IFrame1", and
                // ClientScript keeps only the first startup script registered under a given type
                // and key per request.
                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Config.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Config.aspx';");



            }
            catch (Exception) { }
        }
        //Controle da Corregedoria
        protected void ___Button15_OnClick(object sender, EventArgs e)
        {

            try
            {

                // The target page is a relative address, so it resolves against this page's folder
                // inside the frame.
                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Controle_da_Corregedoria.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Controle_da_Corregedoria.aspx';");



            }
            catch (Exception) { }
        }
        //Guardia Maria da Penha
        protected void ___Button16_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Guardia_Maria_da_Penha.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Guardia_Maria_da_Penha.aspx';");



            }
            catch (Exception) { }
        }
        //CECOM
        protected void ___Button17_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'CECOM.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'CECOM.aspx';");



            }
            catch (Exception) { }
        }
        //Controle de Movimentacoes Financeiras
        protected void ___Button18_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Controle_Movimentacoes_Financeiras.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Controle_Movimentacoes_Financeiras.aspx';");



            }
            catch (Exception) { }
        }

        //Controle de Supervisao
        protected void ___Button22_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Controle_Supervisao.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Controle_Supervisao.aspx';");



            }
            catch (Exception) { }
        }

        //Relatorios
        protected void ___Button24_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Relat_rios.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Relat_rios.aspx';");



            }
            catch (Exception) { }
        }

        //Configuracoes
        protected void ___Button3_OnClick(object sender, EventArgs e)
        {

            try
            {

                // Same frame navigation as the others, followed by a separate step that hides the
                // settings panel.
                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Config.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Config.aspx';");



            }
            catch (Exception) { }

            // Kept in its own try so a failure here does not undo or depend on the navigation
            // script already queued above.
            try
            { Div_Config.Style["display"] = "none"; }
            catch (Exception) { }
        }

        //Controle de Acesso
        protected void ___Button19_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Access.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Access.aspx';");



            }
            catch (Exception) { }
        }

        //View Definições de Registros
        protected void ___Button20_OnClick(object sender, EventArgs e)
        {

            try
            {

                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'VisualizerView.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'VisualizerView.aspx';");



            }
            catch (Exception) { }
        }

        //Controle do Cadastro de Logradouros
        protected void ___Button21_OnClick(object sender, EventArgs e)
        {

            try
            {

                // The path includes a subfolder, still relative to this page's location.
                if (!IsPostBack) ClientScript.RegisterStartupScript(this.GetType(), "OnClick_IFrame1", "<script>document.getElementById('IFrame1').contentWindow.location.href = 'Logradouros/Cadastro_de_Logradouros.aspx';</script>");
                if (IsPostBack) ajxMainAjaxPanel.ResponseScripts.Add("document.getElementById('IFrame1').contentWindow.location.href = 'Logradouros/Cadastro_de_Logradouros.aspx';");



            }
            catch (Exception) { }
        }

        // #################################################

        protected override void InitializeCulture()
        {
            // ASP.NET calls this early in the page lifecycle, before postback data is processed
            // and before OnLoad, so culture-dependent formatting later in the request uses what is
            // set here.
            Utility.SetThreadCulture();
        }
        // #######################################################
        /// <summary>
        /// Limpa a Seção do Usuario e Redireciona para a Página de Login da Aplicação
        /// </summary>
        private void SessionClose()
        {
            // Removes the forms authentication ticket first, then empties the session values. The
            // redirect comes last because Response.Redirect(string) ends the response and nothing
            // after it would run.
            System.Web.Security.FormsAuthentication.SignOut();
            Session.Clear();
            Response.Redirect(Utility.StartPageName);
        }
        // #######################################################
    }
}
