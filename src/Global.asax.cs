namespace ASP
{
	/// <summary>
	/// The application class that the pages' ApplicationInstance accessors cast to. Global.asax
	/// inherits it under another class name, as Mono's compiler requires.
	/// </summary>
	public class global_asax : System.Web.HttpApplication
	{
	}
}
