/*
 * Serves a session-enabled ASP.NET page. Culture is set on the thread first, then on load the page
 * runs Utility's authentication check, builds its content through ShowFormulas and requests a
 * postback reference.
 */
using System; 

namespace zentatro
{

    public class PaginaAspx : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;

        #region StandardMethods

        protected override void OnLoad(System.EventArgs e)
        {
            try
            {
                
                // Runs before content setup, so if the check throws, no content is built.
                Utility.CheckAuthentication(this, true);              
                InitializePageContent();
                // The returned string is discarded; the call is made so the page emits its
                // postback script.
                Page.ClientScript.GetPostBackEventReference(new System.Web.UI.PostBackOptions(this));                
            }
            catch (Exception)
            {
                // A failed check or setup must not let the page render.
                throw;
            }

        }


        public void ShowFormulas()
        {
     
        }


        private void InitializePageContent()
        {
              ShowFormulas();
        }

        /// <summary>
        /// ASP.NET calls this before load, so the culture applies to the whole request.
        /// </summary>
        protected override void InitializeCulture()
        {

            Utility.SetThreadCulture();
        }
        #endregion

        #region Accessors

        protected new System.Web.Profile.DefaultProfile Profile
        {

            // Throws InvalidCastException if the context profile is another type.
            get { return (System.Web.Profile.DefaultProfile)base.Context.Profile; }

        }

        protected new ASP.global_asax ApplicationInstance
        {

            get { return (ASP.global_asax)base.Context.ApplicationInstance; }

        }

        #endregion
    }
}
