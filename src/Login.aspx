<%@ Page Language="C#" Inherits="zentatro.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<meta charset="utf-8" />
	<title>GCM - Entrar</title>
</head>
<body style="font-family: Arial, sans-serif;">
	<form id="Form1" runat="server">
		<h3>Guarda Civil Municipal</h3>
		<p>
			Usuário: <asp:TextBox ID="txtUserName" runat="server" />
			<asp:CheckBox ID="chkReadOnly" runat="server" Text="somente leitura" />
			<asp:Button ID="btnEnter" runat="server" Text="Entrar" OnClick="btnEnter_Click" />
		</p>
		<asp:Label ID="lblMessage" runat="server" ForeColor="Red" />
	</form>
</body>
</html>
