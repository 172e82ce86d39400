<%@ Page Language="C#" Inherits="zentatro.DataPages.Controle_Supervisao" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Controle de Supervisão</title>
	<script type="text/javascript" src="/javascript/jquery/jquery.min.js"></script>
	<script type="text/javascript" src="/stubs/js/jquery.validationEngine.js"></script>
	<script type="text/javascript" src="Scripts/gcm.js"></script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<div id="Div1" runat="server" class="ModuleTitle">
				<asp:Label ID="labModuleTitle" runat="server" Text="Controle de Supervisão" />
			</div>
			<asp:Label ID="labError" runat="server" CssClass="Error" />
			<div id="Div2" runat="server" class="Buttons">
				<asp:Button ID="Button1" runat="server" Text="Nova Ordem de Serviço" OnClick="___Button1_OnClick" />
				<asp:Button ID="Button2" runat="server" Text="Consulta de Ordens de Serviço" OnClick="___Button2_OnClick" />
				<asp:Button ID="Button3" runat="server" Text="Equipes" OnClick="___Button3_OnClick" />
				<asp:Button ID="Button4" runat="server" Text="Postos Fixos" OnClick="___Button4_OnClick" />
				<asp:Button ID="Button5" runat="server" Text="Setor" OnClick="___Button5_OnClick" />
				<asp:Button ID="Button6" runat="server" Text="Plantão" OnClick="___Button6_OnClick" />
			</div>
			<telerik:RadGrid ID="Grid1" runat="server" AllowPaging="True" PageSize="10" AllowSorting="True"
				OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
				OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
				<MasterTableView DataKeyNames="ID_OS" CommandItemDisplay="Top">
					<Columns>
						<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
						<telerik:GridBoundColumn UniqueName="GridColumn1" DataField="ID_OS" HeaderText="Nº OS" />
						<telerik:GridDateTimeColumn UniqueName="GridColumn2" DataField="OS_DATA" HeaderText="Data" />
						<telerik:GridDateTimeColumn UniqueName="GridColumn3" DataField="OS_HORA" HeaderText="Hora" DataFormatString="{0:HH:mm}" />
						<telerik:GridBoundColumn UniqueName="GridColumn4" DataField="OS_STATUS" HeaderText="Status" />
						<telerik:GridBoundColumn UniqueName="GridColumn5" DataField="OS_PRIORIDADE" HeaderText="Prioridade" />
						<telerik:GridTemplateColumn UniqueName="GridColumn6" DataField="OS_VIATURA" HeaderText="Viatura">
							<ItemTemplate>
								<asp:Label ID="GridColumn6_Label" runat="server" Text='<%# Eval("OS_VIATURA_DISPLAY") %>' Value='<%# Eval("OS_VIATURA") %>' />
							</ItemTemplate>
							<EditItemTemplate>
								<telerik:RadComboBox ID="GridColumn6_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn6_ComboBox_OnItemsRequested" />
							</EditItemTemplate>
						</telerik:GridTemplateColumn>
						<telerik:GridBoundColumn UniqueName="GridColumn7" DataField="OS_DESCRICAO" HeaderText="Descrição" />
						<telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" />
					</Columns>
				</MasterTableView>
			</telerik:RadGrid>
		</telerik:RadAjaxPanel>
	</form>
</body>
</html>
