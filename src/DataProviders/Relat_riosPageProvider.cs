namespace zentatro.DataProviders
{
	/// <summary>
	/// Provider of the Relatórios page, over taloes_em_aberto.
	/// </summary>
	public class Relat_riosPageProvider : GeneralPageProvider
	{
		public Relat_riosPageProvider(GeneralDataPage Page) : base(Page, "ID_TALAO")
		{
		}
	}
}
