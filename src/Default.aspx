<%@ Page Language="C#" Inherits="zentatro.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<meta charset="utf-8" />
	<title>GCM</title>
	<style type="text/css">
		body { font-family: Arial, sans-serif; margin: 0; }
		#Header { background: #1f3b63; color: #fff; padding: 6px 10px; }
		#Menu { float: left; width: 230px; padding: 6px; }
		#Menu input { display: block; width: 100%; margin: 2px 0; text-align: left; }
		#Content { margin-left: 245px; padding: 6px; }
		#IFrame1 { width: 100%; height: 600px; border: 0; }
	</style>
	<script type="text/javascript">
		// Fits the frame to the height of the page it shows.
		function resizeIframe()
		{
			var frame = document.getElementById('IFrame1');
			try
			{
				frame.style.height = Math.max(frame.contentWindow.document.body.scrollHeight + 20, 600) + 'px';
			}
			catch (e) { }
		}

		// Opens the address in a new browser window.
		function NavigateBrowser(url)
		{
			window.open(url, '_blank');
		}
	</script>
</head>
<body>
	<form id="Form1" runat="server">
		<telerik:RadAjaxPanel ID="ajxMainAjaxPanel" runat="server">
			<div id="Header">
				<asp:Label ID="Label2" runat="server" Text="Guarda Civil Municipal" />
				&nbsp;|&nbsp;<asp:Label ID="Label1" runat="server" />
				&nbsp;|&nbsp;<asp:Label ID="Label_Data" runat="server" />
				&nbsp;|&nbsp;<a href="javascript:__doPostBack('LOGOFF','')" style="color: #fff;">Sair</a>
			</div>
			<div id="Menu">
				<asp:Label ID="Label4" runat="server" Text="Menu" Font-Bold="true" />
				<asp:Button ID="___Button4" runat="server" Text="Navegador" OnClick="___Button4_OnClick" />
				<asp:Button ID="___Button15" runat="server" Text="Controle da Corregedoria" OnClick="___Button15_OnClick" />
				<asp:Button ID="___Button16" runat="server" Text="Guardia Maria da Penha" OnClick="___Button16_OnClick" />
				<asp:Button ID="___Button17" runat="server" Text="CECOM" OnClick="___Button17_OnClick" />
				<asp:Button ID="___Button18" runat="server" Text="Controle de Movimentações Financeiras" OnClick="___Button18_OnClick" />
				<asp:Button ID="___Button22" runat="server" Text="Controle de Supervisão" OnClick="___Button22_OnClick" />
				<asp:Button ID="___Button24" runat="server" Text="Relatórios" OnClick="___Button24_OnClick" />
				<asp:Button ID="___Button3" runat="server" Text="Configurações" OnClick="___Button3_OnClick" />
				<asp:Button ID="___Button19" runat="server" Text="Controle de Acesso" OnClick="___Button19_OnClick" />
				<asp:Button ID="___Button20" runat="server" Text="View Definições de Registros" OnClick="___Button20_OnClick" />
				<asp:Button ID="___Button21" runat="server" Text="Controle do Cadastro de Logradouros" OnClick="___Button21_OnClick" />
				<div id="Div_Config" runat="server">
					<asp:Button ID="___Button23" runat="server" Text="Configurar o sistema" OnClick="___Button23_OnClick" />
				</div>
			</div>
		</telerik:RadAjaxPanel>
		<div id="Content">
			<iframe id="IFrame1" name="IFrame1" src="PaginaAspx.aspx" onload="resizeIframe();"></iframe>
		</div>
	</form>
</body>
</html>
