/*
 * Covers sign-in and sign-off, the main page's menu buttons and the blank page, all through
 * Browser. Tests that need a session sign in themselves, and redirects are judged by the final
 * Url's path.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

namespace GcmTests
{
	/// <summary>
	/// The shell: sign-in, sign-off, the menu of Default.aspx and the blank page.
	/// </summary>
	[Collection("Site")]
	public class ShellTests
	{
		private readonly SiteFixture site;

		public ShellTests(SiteFixture site)
		{
			this.site = site;
		}

		[Theory]
		[InlineData("Default.aspx")]
		[InlineData("PaginaAspx.aspx")]
		public void UnsignedRequestGoesToSignIn(string page)
		{
			Browser browser = new Browser(site);
			// Without a session cookie, both pages end on the sign-in form.
			browser.Get(page);
			Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
			Assert.Contains("txtUserName", browser.Html);
		}

		[Fact]
		public void SignInShowsWelcomeAndDate()
		{
			Browser browser = new Browser(site);
			browser.SignIn("Maria");
			Assert.EndsWith("/Default.aspx", browser.Url.AbsolutePath);
			Assert.Contains("Seja Bem-vindo, Maria", browser.Html);
			// The date is compared in pt-BR long format, as the main page is expected to render
			// it.
			Assert.Contains(DateTime.Today.ToString("D", new CultureInfo("pt-BR")), browser.Html);
		}

		[Fact]
		public void EmptyNameIsRefused()
		{
			Browser browser = new Browser(site);
			// A name of only spaces is refused, and no session is created, as the later GET shows.
			browser.SignIn("  ");
			Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
			Assert.Contains("Informe o nome do usuário.", browser.Html);
			browser.Get("Default.aspx");
			Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
		}

		[Fact]
		public void LogoffSignsOut()
		{
			Browser browser = new Browser(site);
			browser.SignIn("Maria");
			// LOGOFF has no event argument, so PostBack sends an empty one.
			browser.PostBack("LOGOFF");
			Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
			browser.Get("Default.aspx");
			Assert.EndsWith("/Login.aspx", browser.Url.AbsolutePath);
		}

		[Fact]
		public void MenuButtonsLoadTheirPages()
		{
			Browser browser = new Browser(site);
			browser.SignIn("Maria");
			string[,] menu =
			{
				{ "___Button15", "Controle_da_Corregedoria.aspx" },
				{ "___Button16", "Guardia_Maria_da_Penha.aspx" },
				{ "___Button17", "CECOM.aspx" },
				{ "___Button18", "Controle_Movimentacoes_Financeiras.aspx" },
				{ "___Button22", "Controle_Supervisao.aspx" },
				{ "___Button24", "Relat_rios.aspx" },
				{ "___Button3", "Config.aspx" },
				{ "___Button19", "Access.aspx" },
				{ "___Button20", "VisualizerView.aspx" },
				{ "___Button21", "Logradouros/Cadastro_de_Logradouros.aspx" },
				{ "___Button23", "Config.aspx" },
			};
			for (int i = 0; i < menu.GetLength(0); i++)
			{
				// Default.aspx is loaded again before each click, so each post carries fresh form
				// fields rather than the last click's response.
				browser.Get("Default.aspx");
				browser.Click(menu[i, 0]);
				Assert.Contains("document.getElementById('IFrame1').contentWindow.location.href = '" + menu[i, 1] + "';", browser.Html);
				Assert.Contains("setTimeout(\"resizeIframe();\",100);", browser.Html);
				// Checked both ways: Div_Config is hidden only after ___Button3, although
				// ___Button23 loads the same page.
				Assert.Equal(menu[i, 0] == "___Button3", Regex.IsMatch(browser.Html, "id=\"Div_Config\"[^>]*display:\\s*none"));
			}
			// ___Button4 navigates the whole browser to an external help address instead of the
			// frame.
			browser.Click("___Button4");
			Assert.Contains("NavigateBrowser('http://www.helpdesk.example/suporte');", browser.Html);
		}

		[Fact]
		public void BlankPageRendersWhenSignedIn()
		{
			Browser browser = new Browser(site);
			browser.SignIn("Maria");
			browser.Get("PaginaAspx.aspx");
			Assert.EndsWith("/PaginaAspx.aspx", browser.Url.AbsolutePath);
			Assert.Contains("id=\"Form1\"", browser.Html);
		}
	}
}
