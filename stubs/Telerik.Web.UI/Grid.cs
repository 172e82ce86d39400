using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
	public class RadGrid : WebControl
	{
	}
}
