<%@ Page Language="C#" Inherits="zentatro.DataPages.Relat_rios" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Relatórios</title>
	<script type="text/javascript" src="/javascript/jquery/jquery.min.js"></script>
	<script type="text/javascript" src="Scripts/gcm.js"></script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<div id="Div1" runat="server" class="ModuleTitle">
				<asp:Label ID="labModuleTitle" runat="server" Text="Relatórios" />
			</div>
			<div id="Div2" runat="server" class="Buttons">
				<asp:Button ID="Button1" runat="server" Text="Autuações" OnClick="___Button1_OnClick" />
				<asp:Button ID="Button2" runat="server" Text="Talões" OnClick="___Button2_OnClick" />
				<asp:Button ID="Button3" runat="server" Text="Boletins de Ocorrência" OnClick="___Button3_OnClick" />
				<asp:Button ID="Button4" runat="server" Text="Registros de Ocorrência" OnClick="___Button4_OnClick" />
				<asp:Button ID="Button5" runat="server" Text="Estoque" OnClick="___Button5_OnClick" />
				<asp:Button ID="Button6" runat="server" Text="Armas" OnClick="___Button6_OnClick" />
				<asp:Button ID="Button7" runat="server" Text="Material Bélico" OnClick="___Button7_OnClick" />
				<asp:Button ID="Button8" runat="server" Text="Armaria" OnClick="___Button8_OnClick" />
			</div>
		</telerik:RadAjaxPanel>
	</form>
</body>
</html>
