<%@ Page Language="C#" Inherits="zentatro.PaginaAspx" %>
<!DOCTYPE html>
<html>
<head runat="server">
	<meta charset="utf-8" />
	<title>GCM</title>
</head>
<body>
	<form id="Form1" runat="server">
	</form>
</body>
</html>
