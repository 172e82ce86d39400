/*
 * Exercises the service-orders page through a signed-in Browser, posting Grid1 events and then
 * checking the returned HTML and the rows that site.Sql reads back. Each test gets a fresh
 * instance from xUnit, so the constructor reseeds the tables before every test. Ordering, paging
 * and row indexes in the tests depend on that seed. The "Site" collection shares one SiteFixture
 * and keeps these classes from running in parallel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace GcmTests
{
	/// <summary>
	/// Controle de Supervisão: the service-orders grid over tb_ordem_servico.
	/// </summary>
	[Collection("Site")]
	public class ControleTests
	{
		private const string Page = "Controle_Supervisao.aspx";
		private readonly SiteFixture site;

		public ControleTests(SiteFixture site)
		{
			this.site = site;
			site.Sql("DELETE FROM tb_ordem_servico; DELETE FROM tb_viatura;" +
				"INSERT INTO tb_viatura (VIA_ID, VIA_VIATURA) VALUES (1, 'VTR-01'), (2, 'VTR-02');");
			// Seeds orders with IDs 1 to 11, all on vehicle 1. {0:00} pads the number, so i = 3
			// gives the date 2021-05-03 and the description 'RONDA 03'. Eleven rows put ten on
			// page one and one on page two.
			for (int i = 1; i <= 11; i++)
				site.Sql(string.Format("INSERT INTO tb_ordem_servico (ID_OS, OS_DATA, OS_STATUS, OS_VIATURA, OS_DESCRICAO) VALUES ({0}, '2021-05-{0:00} 00:00:00', 'ABERTA', 1, 'RONDA {0:00}')", i));
		}

		private static List<string> Descriptions(Browser browser)
		{
			// Picks cells whose text is capital letters, a space and two digits, such as "RONDA
			// 07", in page order.
			return Regex.Matches(browser.Html, "<td>([A-Z]+ \\d\\d)</td>").Select(m => m.Groups[1].Value).ToList();
		}

		[Fact]
		public void ListsPagesAndSortsBothWays()
		{
			Browser browser = Browser.Open(site, Page);
			Assert.Equal(10, Descriptions(browser).Count);
			Assert.Contains("Página 1 de 2, 11 itens", browser.Html);
			// Page$1 is the second page, counted from zero, so it holds only the eleventh order.
			browser.PostBack("Grid1", "Page$1");
			Assert.Equal(new[] { "RONDA 11" }, Descriptions(browser));
			// The grid stays on page two while sorting. An ascending date sort leaves the latest
			// order there; the second click reverses the order and brings the earliest, RONDA 01,
			// to page two.
			browser.PostBack("Grid1", "Sort$GridColumn2");
			Assert.Equal(new[] { "RONDA 11" }, Descriptions(browser));
			browser.PostBack("Grid1", "Sort$GridColumn2");
			Assert.Equal(new[] { "RONDA 01" }, Descriptions(browser));
		}

		[Fact]
		public void InsertEditAndDeleteAnOrder()
		{
			// With the table empty, the new order is row 0 for Edit$0, Update$0 and Delete$0, and
			// the unfiltered SELECTs read that one row.
			site.Sql("DELETE FROM tb_ordem_servico");
			Browser browser = Browser.Open(site, Page);
			browser.PostBack("Grid1", "InitInsert");
			Assert.Contains("WebForm_AutoFocus('Grid1_ins_GridColumn1_TextBox')", browser.Html);
			browser.PostBack("Grid1", "PerformInsert$-1", new Dictionary<string, string>
			{
				{ "Grid1$ins$GridColumn2_Picker$dateInput", "04/03/2021" }, { "Grid1$ins$GridColumn3_Picker$dateInput", "14:30" },
				{ "Grid1$ins$GridColumn4_TextBox", "ABERTA" }, { "Grid1$ins$GridColumn5_TextBox", "ALTA" },
				{ "Grid1$ins$GridColumn6_ComboBox", "2" }, { "Grid1$ins$GridColumn7_TextBox", "PATRULHA 01" }
			});
			// The date input is day first, so 04/03/2021 is stored as 2021-03-04. OS_DATA keeps
			// midnight, so the 14:30 entered is not stored in that column.
			Assert.Equal("2021-03-04 00:00:00|ABERTA|ALTA|2|PATRULHA 01", site.Sql("SELECT OS_DATA, OS_STATUS, OS_PRIORIDADE, OS_VIATURA, OS_DESCRICAO FROM tb_ordem_servico"));
			// Whitespace is stripped so line breaks in the markup don't affect the match; vehicle
			// value 2 renders as VTR-02.
			Assert.Matches("<td>04/03/2021</td><td>14:30</td>.*Value=\"2\">VTR-02</span>", Regex.Replace(browser.Html, "\\s+", ""));

			browser.PostBack("Grid1", "Edit$0");
			// The edit row's combo comes back with the stored vehicle selected, which ParseFields
			// reports as its value.
			Assert.Equal("2", browser.Fields["Grid1$r0$GridColumn6_ComboBox"]);
			browser.PostBack("Grid1", "Update$0", new Dictionary<string, string> { { "Grid1$r0$GridColumn7_TextBox", "PATRULHA 02" }, { "Grid1$r0$GridColumn6_ComboBox", "1" } });
			Assert.Equal("1|PATRULHA 02", site.Sql("SELECT OS_VIATURA, OS_DESCRICAO FROM tb_ordem_servico"));

			browser.PostBack("Grid1", "Delete$0");
			Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM tb_ordem_servico"));
			Assert.Empty(Descriptions(browser));
		}

		[Theory]
		[InlineData("Button1", "Supervisao/Ordem_Servico.aspx?Param_IDOS=")]
		[InlineData("Button2", "Supervisao/Ordem_Servico_Consulta.aspx")]
		[InlineData("Button3", "Supervisao/Equipes.aspx")]
		[InlineData("Button4", "Supervisao/Postos_Fixos.aspx")]
		[InlineData("Button5", "Supervisao/Setor.aspx")]
		[InlineData("Button6", "Ocorrencias/TB_PLANTAO.aspx")]
		public void ButtonsOpenTheirPages(string button, string target)
		{
			Browser browser = Browser.Open(site, Page);
			browser.Click(button);
			// The whole call text is matched, so Button1's Param_IDOS must render with no value.
			Assert.Contains("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });", browser.Html);
		}

		[Fact]
		public void ReadOnlyUserIsOfferedNoChanges()
		{
			Browser browser = Browser.Open(site, Page, readOnly: true);
			Assert.Contains("RONDA 01", browser.Html);
			// A read-only user must get no insert, edit or delete postback arguments in the
			// markup.
			Assert.DoesNotContain("InitInsert", browser.Html);
			Assert.DoesNotContain("Edit$0", browser.Html);
			Assert.DoesNotContain("Delete$0", browser.Html);
		}
	}
}
