// Stand-in for the grid library Telerik.Web.UI: no registry serves it, so this assembly carries only
// the types and members that the site's pages and markup use, written from those callers. Postbacks
// are ordinary full postbacks and every control renders plain HTML.
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	/// <summary>
	/// A panel whose ResponseScripts run in the browser once the page has loaded.
	/// </summary>
	public class RadAjaxPanel : Panel
	{
		private readonly List<string> responseScripts = new List<string>();

		public List<string> ResponseScripts { get { return responseScripts; } }

		public string LoadingPanelID { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
			base.Render(writer);
			if (responseScripts.Count == 0) return;
			writer.Write("<script type=\"text/javascript\">window.addEventListener('load', function () {\n");
			foreach (string script in responseScripts) writer.Write(script + "\n");
			writer.Write("});</script>");
		}
	}

	/// <summary>
	/// The loading indicator of the real library; full postbacks need none, so it renders nothing.
	/// </summary>
	public class RadAjaxLoadingPanel : WebControl
	{
		protected override void Render(HtmlTextWriter writer)
		{
		}
	}
}
