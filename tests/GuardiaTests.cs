/*
 * Drives the victims page through a signed-in Browser, checking paging, filters, sorting, insert,
 * edit and delete, row and button links, CSV export and read-only mode. Each test first gets
 * twelve seeded victims and two neighbourhoods from the constructor, since xUnit builds a new
 * instance per test. The expected names in every assertion follow from that seed. Filter and the
 * combo postbacks change only the grid's state in the browser session, while site.Sql reads and
 * writes the table directly.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace GcmTests
{
	/// <summary>
	/// Guardia Maria da Penha: the victims grid over tb_vitima_maria_da_penha.
	/// </summary>
	[Collection("Site")]
	public class GuardiaTests
	{
		private const string Page = "Guardia_Maria_da_Penha.aspx";
		private readonly SiteFixture site;

		public GuardiaTests(SiteFixture site)
		{
			this.site = site;
			// In the seed loop, an even i gets UF RJ and bairro 1 (Centro), and an odd i gets SP
			// and bairro 2 (Vila Nova); i = 4 gives RJ and 1, i = 3 gives SP and 2.
			site.Sql("DELETE FROM tb_vitima_maria_da_penha; DELETE FROM tb_bairro;" +
				"INSERT INTO tb_bairro (bai_nu_sequencial, bai_no) VALUES (1, 'Centro'), (2, 'Vila Nova');");
			// VITIMA 01 to 12: IDs 1 to 12, DATA_BO on the 1st to 12th of March, bairro 1 or 2, UF SP or RJ.
			for (int i = 1; i <= 12; i++)
				site.Sql(string.Format("INSERT INTO tb_vitima_maria_da_penha (ID, NOME, CPF, UF, BAIRRO, DATA_BO) VALUES ({0}, 'VITIMA {0:00}', '111', '{1}', {2}, '2021-03-{0:00} 00:00:00')",
					i, i % 2 == 0 ? "RJ" : "SP", 1 + i % 2));
		}

		// The victims' names in the grid, in their order.
		private static List<string> Names(Browser browser)
		{
			// The second alternative matches a name carrying the HTML-encoded apostrophe
			// D&#39;ARC. Replace turns &#39; back into a quote so tests compare plain text.
			return Regex.Matches(browser.Html, "<td>(VITIMA \\d+|[A-Z][A-Z' ]+ D&#39;ARC[A-Z ]*)</td>").Select(m => m.Groups[1].Value.Replace("&#39;", "'")).ToList();
		}

		private static string Error(Browser browser)
		{
			// Returns the error label's text up to its first tag, still HTML-encoded. When there
			// is no match, Groups[1].Value is "", so an empty result means no error.
			return Regex.Match(browser.Html, "id=\"labError\"[^>]*>([^<]*)<").Groups[1].Value;
		}

		private static void Filter(Browser browser, string column, string function, string value)
		{
			// Posts the column's filter text and filter function together with a Filter$ event for
			// that column.
			browser.PostBack("Grid1", "Filter$" + column, new Dictionary<string, string>
			{
				{ "Grid1$flt$FilterTextBox_" + column, value }, { "Grid1$flt$FilterFunction_" + column, function }
			});
		}

		[Fact]
		public void ListsTenRowsAPageOverTheTotal()
		{
			Browser browser = Browser.Open(site, Page);
			Assert.Equal(Enumerable.Range(1, 10).Select(i => "VITIMA " + i.ToString("00")), Names(browser));
			Assert.Contains("Página 1 de 2, 12 itens", browser.Html);
			// The page size can't be changed, because the page-size combo is not rendered.
			Assert.DoesNotContain("PageSizeComboBox", browser.Html);
			browser.PostBack("Grid1", "Page$1");
			Assert.Equal(new[] { "VITIMA 11", "VITIMA 12" }, Names(browser));
		}

		/// <summary>
		/// Only the first page of ten comes back. NotEqualTo 1 matches eleven rows but shows 02 to
		/// 11, and IsNull on GridColumn2, empty in every seeded row, shows 01 to 10. Dates are day
		/// first, so 05/03/2021 is the fifth of March.
		/// </summary>
		[Theory]
		[InlineData("GridColumn12", "Contains", "TIMA 1", "VITIMA 10,VITIMA 11,VITIMA 12")]
		[InlineData("GridColumn12", "StartsWith", "VITIMA 0", "VITIMA 01,VITIMA 02,VITIMA 03,VITIMA 04,VITIMA 05,VITIMA 06,VITIMA 07,VITIMA 08,VITIMA 09")]
		[InlineData("GridColumn1", "EqualTo", "7", "VITIMA 07")]
		[InlineData("GridColumn1", "GreaterThan", "10", "VITIMA 11,VITIMA 12")]
		[InlineData("GridColumn1", "NotEqualTo", "1", "VITIMA 02,VITIMA 03,VITIMA 04,VITIMA 05,VITIMA 06,VITIMA 07,VITIMA 08,VITIMA 09,VITIMA 10,VITIMA 11")]
		[InlineData("GridColumn6", "EqualTo", "05/03/2021", "VITIMA 05")]
		[InlineData("GridColumn6", "LessThanOrEqualTo", "02/03/2021", "VITIMA 01,VITIMA 02")]
		[InlineData("GridColumn2", "IsNull", "", "VITIMA 01,VITIMA 02,VITIMA 03,VITIMA 04,VITIMA 05,VITIMA 06,VITIMA 07,VITIMA 08,VITIMA 09,VITIMA 10")]
		public void FilterNarrowsTheList(string column, string function, string value, string expected)
		{
			Browser browser = Browser.Open(site, Page);
			Filter(browser, column, function, value);
			Assert.Equal(expected.Split(','), Names(browser));
		}

		[Fact]
		public void FilterFindsAValueWithAQuoteAndCanBeRemoved()
		{
			// The row is added with only NOME set, making thirteen rows. The lower-case "d'arc"
			// still finds it, which needs both a case-insensitive match and the quote kept in the
			// filter value.
			site.Sql("INSERT INTO tb_vitima_maria_da_penha (NOME) VALUES ('JOANA D''ARC')");
			Browser browser = Browser.Open(site, Page);
			Filter(browser, "GridColumn12", "Contains", "d'arc");
			Assert.Equal(new[] { "JOANA D'ARC" }, Names(browser));
			Filter(browser, "GridColumn12", "NoFilter", "");
			Assert.Contains("Página 1 de 2, 13 itens", browser.Html);
		}

		[Fact]
		public void UfAndBairroFilterFromTheirCombos()
		{
			Browser browser = Browser.Open(site, Page);
			browser.PostBack("Grid1", "Filter$GridColumn17", new Dictionary<string, string> { { "Grid1$flt$GridColumn17_ComboBox_Filter", "RJ" } });
			Assert.Equal(new[] { "VITIMA 02", "VITIMA 04", "VITIMA 06", "VITIMA 08", "VITIMA 10", "VITIMA 12" }, Names(browser));
			// Clears the UF filter with an empty combo value, so the bairro filter that follows is
			// not combined with RJ.
			browser.PostBack("Grid1", "Filter$GridColumn17", new Dictionary<string, string> { { "Grid1$flt$GridColumn17_ComboBox_Filter", "" } });
			browser.PostBack("Grid1", "Filter$GridColumn19", new Dictionary<string, string> { { "Grid1$flt$GridColumn19_ComboBox_Filter", "2" } });
			Assert.Equal(new[] { "VITIMA 01", "VITIMA 03", "VITIMA 05", "VITIMA 07", "VITIMA 09", "VITIMA 11" }, Names(browser));
		}

		[Fact]
		public void BetweenIsNotOffered()
		{
			Browser browser = Browser.Open(site, Page);
			Assert.Contains("value=\"GreaterThan\"", browser.Html);
			Assert.DoesNotContain("value=\"Between\"", browser.Html);
			Assert.DoesNotContain("value=\"NotBetween\"", browser.Html);
		}

		[Fact]
		public void SortsByHeaderBothWays()
		{
			Browser browser = Browser.Open(site, Page);
			// The first click sorts DATA_BO ascending; the second reverses it.
			browser.PostBack("Grid1", "Sort$GridColumn6");
			Assert.Equal("VITIMA 01", Names(browser).First());
			browser.PostBack("Grid1", "Sort$GridColumn6");
			Assert.Equal(new[] { "VITIMA 12", "VITIMA 11", "VITIMA 10" }, Names(browser).Take(3));
		}

		[Fact]
		public void InsertEditAndDeleteARow()
		{
			Browser browser = Browser.Open(site, Page);
			// Filtering on a name no seeded row has leaves the grid empty, so after the insert the
			// new row is row 0 for the Edit$0, Update$0 and Delete$0 events below.
			Filter(browser, "GridColumn12", "StartsWith", "JOANA");
			browser.PostBack("Grid1", "InitInsert");
			browser.PostBack("Grid1", "PerformInsert$-1", new Dictionary<string, string>
			{
				{ "Grid1$ins$GridColumn12_TextBox", "JOANA D'ARC" }, { "Grid1$ins$GridColumn14_TextBox", "123.456.789-01" },
				{ "Grid1$ins$GridColumn6_Picker$dateInput", "07/04/2021" },
				{ "Grid1$ins$GridColumn17_ComboBox", "MG" }, { "Grid1$ins$GridColumn19_ComboBox", "2" }
			});
			Assert.Equal("", Error(browser));
			Assert.Equal("JOANA D'ARC|123.456.789-01|MG|2|2021-04-07 00:00:00", site.Sql("SELECT NOME, CPF, UF, BAIRRO, DATA_BO FROM tb_vitima_maria_da_penha WHERE NOME LIKE 'JOANA%'"));
			// MG is not a seeded UF but is stored and shown as given; bairro value 2 shows as Vila
			// Nova.
			Assert.Matches("<td>JOANA D&#39;ARC</td>.*Value=\"MG\">MG</span>.*Value=\"2\">Vila Nova</span>", Regex.Replace(browser.Html, "\\s+", " "));

			// The column set here is not in the grid; the check after Update shows the edit leaves
			// it as it was.
			site.Sql("UPDATE tb_vitima_maria_da_penha SET OBSERVACOES = 'fora da grade' WHERE NOME LIKE 'JOANA%'");
			browser.PostBack("Grid1", "Edit$0");
			Assert.Equal("MG", browser.Fields["Grid1$r0$GridColumn17_ComboBox"]);
			Assert.Equal("2", browser.Fields["Grid1$r0$GridColumn19_ComboBox"]);
			browser.PostBack("Grid1", "Update$0", new Dictionary<string, string> { { "Grid1$r0$GridColumn13_TextBox", "RG-9" }, { "Grid1$r0$GridColumn19_ComboBox", "1" } });
			Assert.Equal("RG-9|MG|1|fora da grade", site.Sql("SELECT RG, UF, BAIRRO, OBSERVACOES FROM tb_vitima_maria_da_penha WHERE NOME LIKE 'JOANA%'"));

			browser.PostBack("Grid1", "Delete$0");
			Assert.Equal("0", site.Sql("SELECT COUNT(*) FROM tb_vitima_maria_da_penha WHERE NOME LIKE 'JOANA%'"));
			Assert.Empty(Names(browser));
		}

		[Fact]
		public void RowWithoutNomeIsRefusedAndKeptOpen()
		{
			Browser browser = Browser.Open(site, Page);
			browser.PostBack("Grid1", "InitInsert");
			// A name of only a space counts as empty. The refused insert row stays open with the
			// CPF typed, and the table still holds twelve rows.
			browser.PostBack("Grid1", "PerformInsert$-1", new Dictionary<string, string> { { "Grid1$ins$GridColumn12_TextBox", " " }, { "Grid1$ins$GridColumn14_TextBox", "999" } });
			Assert.Equal("NOME: NOME n&#227;o pode ser vazio!", Error(browser));
			Assert.Equal("999", browser.Fields["Grid1$ins$GridColumn14_TextBox"]);
			Assert.Equal("12", site.Sql("SELECT COUNT(*) FROM tb_vitima_maria_da_penha"));

			// Row 0 is VITIMA 01 in the default order. The refused update redisplays the empty
			// name, and the database keeps the old one.
			browser.PostBack("Grid1", "Edit$0");
			browser.PostBack("Grid1", "Update$0", new Dictionary<string, string> { { "Grid1$r0$GridColumn12_TextBox", "" } });
			Assert.StartsWith("NOME:", Error(browser));
			Assert.Equal("", browser.Fields["Grid1$r0$GridColumn12_TextBox"]);
			Assert.Equal("VITIMA 01", site.Sql("SELECT NOME FROM tb_vitima_maria_da_penha WHERE ID = 1"));
		}

		[Fact]
		public void RowLinkOpensTheVictimRecord()
		{
			Browser browser = Browser.Open(site, Page);
			browser.PostBack("Grid1", "Page$1");
			// Row index 1 counts within the current page, so on page two it is the twelfth victim
			// and yields Param_ID=12.
			browser.PostBack("Grid1", "GridColumn25$1");
			Assert.Contains("NavigateTargetByReference('Corregedoria/TB_VITIMA_MARIA_DA_PENHA.aspx?Param_ID=12','WindowHome', { Modal: false, Center: true });", browser.Html);
		}

		[Theory]
		[InlineData("Button1", "Corregedoria/TB_VITIMA_MARIA_DA_PENHA.aspx?Param_ID=")]
		[InlineData("Button2", "Corregedoria/TB_VITIMA_VISITA.aspx?ParamID=")]
		[InlineData("Button3", "Corregedoria/TB_VITIMA_MARIA_DA_PENHA_Repeater.aspx")]
		[InlineData("Button4", "Corregedoria/TB_VITIMA_VISITA_LISTAGEM.aspx")]
		[InlineData("Button5", "Corregedoria/VisitasFiltros.aspx")]
		public void ButtonsOpenTheirPages(string button, string target)
		{
			Browser browser = Browser.Open(site, Page);
			browser.Click(button);
			Assert.Contains("NavigateTargetByReference('" + target + "','WindowHome', { Modal: false, Center: true });", browser.Html);
		}

		[Fact]
		public void CsvExportHasEveryMatchingRow()
		{
			Browser browser = Browser.Open(site, Page);
			// ID > 1 matches eleven rows. The export ignores paging, so the CSV in browser.Html
			// has a header and eleven lines, twelve in all, the last for ID 12 with its date
			// written day first.
			Filter(browser, "GridColumn1", "GreaterThan", "1");
			browser.PostBack("Grid1", "ExportToCsv");
			string[] lines = browser.Html.Trim().Split('\n');
			Assert.Equal(12, lines.Length);
			Assert.StartsWith("\"ID\",", lines[0]);
			Assert.StartsWith("\"12\",\"\",\"12/03/2021\",\"VITIMA 12\"", lines[11]);
		}

		[Fact]
		public void ReadOnlyUserIsOfferedNoChanges()
		{
			Browser browser = Browser.Open(site, Page, readOnly: true);
			Assert.Contains("VITIMA 01", browser.Html);
			Assert.DoesNotContain("InitInsert", browser.Html);
			Assert.DoesNotContain("Edit$0", browser.Html);
			Assert.DoesNotContain("Delete$0", browser.Html);
			// The row link stays offered to a read-only user, while the change actions are not.
			Assert.Contains("GridColumn25$0", browser.Html);
		}
	}
}
