/*
 * Opens the reports menu as a signed-in user and checks that each button renders a
 * NavigateTargetByReference call with its target and window options. Rows in taloes_em_aberto are
 * set up through site.Sql before the page is opened.
 */
using Xunit;

namespace GcmTests
{
	/// <summary>
	/// Relatórios: the report menu over taloes_em_aberto.
	/// </summary>
	[Collection("Site")]
	public class RelatoriosTests
	{
		private readonly SiteFixture site;

		public RelatoriosTests(SiteFixture site)
		{
			this.site = site;
		}

		[Fact]
		public void OpensWithAndWithoutATalao()
		{
			site.Sql("DELETE FROM taloes_em_aberto");
			Browser browser = Browser.Open(site, "Relat_rios.aspx");
			// With the table empty, the page must still load without a redirect.
			Assert.EndsWith("/Relat_rios.aspx", browser.Url.AbsolutePath);
			Assert.Contains("Relatórios", browser.Html);
			site.Sql("INSERT INTO taloes_em_aberto (TAL_DATA, TAL_NUMERO, TAL_VIATURA) VALUES ('2021-01-01 08:00:00', 55, 'VTR-01')");
			// A new browser is opened after the insert so the page is rendered again with the open
			// row present, and then Button8 must be in the form.
			browser = Browser.Open(site, "Relat_rios.aspx");
			Assert.Contains("name=\"Button8\"", browser.Html);
		}

		[Theory]
		[InlineData("Button1", "Filtros/Autuacao_Filtros.aspx", "Modal: false, Center: true")]
		[InlineData("Button2", "Filtros/Tal_es___Filtros.aspx", "Modal: false, Center: false")]
		[InlineData("Button3", "Filtros/Boletim_Ocorrencias_Filtros.aspx", "Modal: false, Center: false")]
		[InlineData("Button4", "Filtros/Registro_de_Ocorrencias_Filtros.aspx", "Modal: false, Center: true")]
		[InlineData("Button5", "Filtros/Estoque_Filtros.aspx", "Modal: true, Center: true")]
		[InlineData("Button6", "RELATORIOS/armas.aspx", "Modal: true, Center: true")]
		[InlineData("Button7", "RELATORIOS/material_belico.aspx", "Modal: true, Center: true")]
		[InlineData("Button8", "Filtros/armaria_filtro.aspx", "Modal: true, Center: true")]
		public void ButtonsOpenTheirPages(string button, string target, string options)
		{
			Browser browser = Browser.Open(site, "Relat_rios.aspx");
			browser.Click(button);
			// The Modal and Center flags differ per button, so each row of data names them
			// exactly.
			Assert.Contains("NavigateTargetByReference('" + target + "','WindowHome', { " + options + " });", browser.Html);
		}
	}
}
