<%@ Page Language="C#" Inherits="zentatro.DataPages.Guardia_Maria_da_Penha" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
	<meta charset="utf-8" />
	<title>Guardia Maria da Penha</title>
	<script type="text/javascript" src="/javascript/jquery/jquery.min.js"></script>
	<script type="text/javascript" src="/stubs/js/jquery.validationEngine.js"></script>
	<script type="text/javascript" src="Scripts/gcm.js"></script>
	<script type="text/javascript">
		// NOME may not be empty.
		function GridColumn12_Validation(field)
		{
			return jQuery.trim(jQuery(field).val()) == "";
		}
	</script>
</head>
<body>
	<form id="Form1" runat="server">
		<asp:ScriptManager ID="MainScriptManager" runat="server" />
		<telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
		<telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server" LoadingPanelID="___Form1_AjaxLoading">
			<div id="Div1" runat="server" class="ModuleTitle">
				<asp:Label ID="labModuleTitle" runat="server" Text="Guardia Maria da Penha" />
			</div>
			<asp:Label ID="labError" runat="server" CssClass="Error" />
			<div id="Div2" runat="server" class="Buttons">
				<asp:Button ID="Button1" runat="server" Text="Cadastro da Vítima" OnClick="___Button1_OnClick" />
				<asp:Button ID="Button2" runat="server" Text="Nova Visita" OnClick="___Button2_OnClick" />
				<asp:Button ID="Button3" runat="server" Text="Relação de Vítimas" OnClick="___Button3_OnClick" />
				<asp:Button ID="Button4" runat="server" Text="Listagem de Visitas" OnClick="___Button4_OnClick" />
				<asp:Button ID="Button5" runat="server" Text="Filtro de Visitas" OnClick="___Button5_OnClick" />
			</div>
			<telerik:RadGrid ID="Grid1" runat="server" AllowPaging="True" PageSize="10" AllowSorting="True" AllowFilteringByColumn="True"
				OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
				OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
				<MasterTableView DataKeyNames="ID" CommandItemDisplay="Top">
					<Columns>
						<telerik:GridEditCommandColumn UniqueName="EditCommandColumn" />
						<telerik:GridBoundColumn UniqueName="GridColumn1" DataField="ID" HeaderText="ID" />
						<telerik:GridBoundColumn UniqueName="GridColumn2" DataField="N_PROCESSO" HeaderText="Nº Processo" />
						<telerik:GridDateTimeColumn UniqueName="GridColumn6" DataField="DATA_BO" HeaderText="Data do BO" />
						<telerik:GridBoundColumn UniqueName="GridColumn12" DataField="NOME" HeaderText="Nome" />
						<telerik:GridBoundColumn UniqueName="GridColumn13" DataField="RG" HeaderText="RG" />
						<telerik:GridBoundColumn UniqueName="GridColumn14" DataField="CPF" HeaderText="CPF" />
						<telerik:GridTemplateColumn UniqueName="GridColumn17" DataField="UF" HeaderText="UF">
							<ItemTemplate>
								<asp:Label ID="GridColumn17_Label" runat="server" Text='<%# Eval("UF") %>' Value='<%# Eval("UF") %>' />
							</ItemTemplate>
							<EditItemTemplate>
								<telerik:RadComboBox ID="GridColumn17_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn17_ComboBox_OnItemsRequested" />
							</EditItemTemplate>
							<FilterTemplate>
								<telerik:RadComboBox ID="GridColumn17_ComboBox_Filter" runat="server" OnItemsRequested="___Grid1_GridColumn17_ComboBox_OnItemsRequested" />
							</FilterTemplate>
						</telerik:GridTemplateColumn>
						<telerik:GridTemplateColumn UniqueName="GridColumn19" DataField="BAIRRO" HeaderText="Bairro">
							<ItemTemplate>
								<asp:Label ID="GridColumn19_Label" runat="server" Text='<%# Eval("BAIRRO_DISPLAY") %>' Value='<%# Eval("BAIRRO") %>' />
							</ItemTemplate>
							<EditItemTemplate>
								<telerik:RadComboBox ID="GridColumn19_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn19_ComboBox_OnItemsRequested" />
							</EditItemTemplate>
							<FilterTemplate>
								<telerik:RadComboBox ID="GridColumn19_ComboBox_Filter" runat="server" OnItemsRequested="___Grid1_GridColumn19_ComboBox_OnItemsRequested" />
							</FilterTemplate>
						</telerik:GridTemplateColumn>
						<telerik:GridBoundColumn UniqueName="GridColumn22" DataField="CEP" HeaderText="CEP" />
						<telerik:GridBoundColumn UniqueName="GridColumn23" DataField="TELEFONE" HeaderText="Telefone" />
						<telerik:GridBoundColumn UniqueName="GridColumn24" DataField="CELULAR" HeaderText="Celular" />
						<telerik:GridButtonColumn UniqueName="GridColumn25" CommandName="GridColumn25" Text="Abrir" />
						<telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" />
					</Columns>
				</MasterTableView>
			</telerik:RadGrid>
		</telerik:RadAjaxPanel>
	</form>
</body>
</html>
