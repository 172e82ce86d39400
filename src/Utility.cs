using System.Globalization;
using System.Threading;
using System.Web.UI;

namespace zentatro
{
	/// <summary>
	/// Helpers shared by every page: the sign-in check and the culture of the request.
	/// </summary>
	public static class Utility
	{
		/// <summary>
		/// The sign-in page, where a request that is not signed in is sent.
		/// </summary>
		public const string StartPageName = "Login.aspx";

		/// <summary>
		/// Sends the request to the sign-in page unless it carries the forms sign-in and a session
		/// that knows the user.
		/// </summary>
		public static void CheckAuthentication(Page page, bool RedirectToStartPage)
		{
			bool signedIn = page.User != null && page.User.Identity.IsAuthenticated && EnvironmentVariable.LoggedNameUser != null;
			if (!signedIn && RedirectToStartPage) page.Response.Redirect(StartPageName);
		}

		public static void SetThreadCulture()
		{
			CultureInfo culture = new CultureInfo("pt-BR");
			Thread.CurrentThread.CurrentCulture = culture;
			Thread.CurrentThread.CurrentUICulture = culture;
		}
	}
}
