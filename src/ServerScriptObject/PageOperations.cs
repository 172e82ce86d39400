namespace zentatro.ServerScriptObject
{
	/// <summary>
	/// What the signed-in user may do on a page, set by the base page from CanInsert, CanEdit and
	/// CanDelete.
	/// </summary>
	public class PageOperations
	{
		public bool AllowInsert { get; set; }
		public bool AllowUpdate { get; set; }
		public bool AllowDelete { get; set; }
	}
}
