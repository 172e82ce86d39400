using System.Web;

namespace zentatro
{
	/// <summary>
	/// Values of the signed-in user, kept in the session by the sign-in page.
	/// </summary>
	public static class EnvironmentVariable
	{
		public static string LoggedNameUser
		{
			get { return HttpContext.Current.Session["LoggedNameUser"] as string; }
			set { HttpContext.Current.Session["LoggedNameUser"] = value; }
		}

		/// <summary>
		/// True when the user signed in with read-only rights: no insert, edit or delete.
		/// </summary>
		public static bool ReadOnlyUser
		{
			get { return HttpContext.Current.Session["ReadOnlyUser"] is bool && (bool)HttpContext.Current.Session["ReadOnlyUser"]; }
			set { HttpContext.Current.Session["ReadOnlyUser"] = value; }
		}
	}
}
