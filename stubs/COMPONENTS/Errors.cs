// Stand-in for the maker's runtime (namespace COMPONENTS): no registry serves it, so this holds
// only the error list that the site's pages and providers use.
using System.Collections.Generic;

namespace COMPONENTS
{
	/// <summary>
	/// Error messages, each under a key (the field name, or "Error").
	/// </summary>
	public class ErrorCollection : List<KeyValuePair<string, string>>
	{
		public void Add(string Key, string Message)
		{
			Add(new KeyValuePair<string, string>(Key, Message));
		}

		public void Add(ErrorCollection Errors)
		{
			AddRange(Errors);
		}
	}
}
