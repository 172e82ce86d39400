namespace zentatro
{
	public partial class Default
	{
		protected global::Telerik.Web.UI.RadAjaxPanel ajxMainAjaxPanel;
		protected global::System.Web.UI.WebControls.Label Label_Data;
		protected global::System.Web.UI.WebControls.Label Label1;
		protected global::System.Web.UI.WebControls.Label Label2;
		protected global::System.Web.UI.WebControls.Label Label4;
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl Div_Config;
	}
}
