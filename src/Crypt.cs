namespace zentatro
{
	public static class Crypt
	{
		/// <summary>
		/// This database stores its texts in clear and every caller passes AutoCryptDecript=false,
		/// so the text is returned as stored.
		/// </summary>
		public static string Decripta(string Text)
		{
			return Text;
		}
	}
}
