<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.Consulta_de_Solicita__o_de_F_rias_Folgas" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Solicitações de férias e folgas</title>
    <script type="text/javascript" src="scripts/jquery.js"></script>
    <script type="text/javascript" src="scripts/jquery.validationEngine.js"></script>
    <script type="text/javascript" src="scripts/gcm.js"></script>
    <script type="text/javascript">
        // The description and the end date of a request must not be empty.
        function GridColumn3_Validation(field) { return jQuery.trim(field.val()) === ''; }
        function GridColumn6_Validation(field) { return jQuery.trim(field.val()) === ''; }
        function RegisterClientValidateScript() { jQuery("#Grid1").validationEngine(); }
    </script>
</head>
<body>
    <form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
        <h1><asp:Label ID="labModuleTitle" runat="server" Text="Solicitações de férias e folgas" /></h1>
        <div id="Div1" runat="server">
            <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" PageSize="10" AllowSorting="true"
                OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
                OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <MasterTableView DataKeyNames="SOL_ID" CommandItemDisplay="Top">
            <Columns>
                <telerik:GridEditCommandColumn />
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="SOL_ID" HeaderText="Código" />
                <telerik:GridTemplateColumn UniqueName="GridColumn2" DataField="SOL_ID_GCM" HeaderText="GCM">
                    <ItemTemplate><asp:Label ID="GridColumn2_Label" runat="server" Value='<%# Eval("SOL_ID_GCM") %>' Text='<%# Eval("GCM_TEXTO") %>' /></ItemTemplate>
                    <EditItemTemplate><telerik:RadComboBox ID="GridColumn2_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn2_ComboBox_OnItemsRequested" /></EditItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridBoundColumn UniqueName="GridColumn3" DataField="SOL_DESCRICAO" HeaderText="Descrição" />
                <telerik:GridTemplateColumn UniqueName="GridColumn4" DataField="SOL_TIPO_FOLGA" HeaderText="Tipo">
                    <ItemTemplate><asp:Label ID="GridColumn4_Label" runat="server" Value='<%# Eval("SOL_TIPO_FOLGA") %>' Text='<%# Eval("TIPFOL_DESCRICAO") %>' /></ItemTemplate>
                    <EditItemTemplate><telerik:RadComboBox ID="GridColumn4_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn4_ComboBox_OnItemsRequested" /></EditItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridDateTimeColumn UniqueName="GridColumn5" DataField="SOL_DATA_INICIO" HeaderText="Início" DataFormatString="{0:dd/MM/yy}" />
                <telerik:GridDateTimeColumn UniqueName="GridColumn6" DataField="SOL_DATA_TERMINO" HeaderText="Término" DataFormatString="{0:dd/MM/yy}" />
                <telerik:GridTemplateColumn UniqueName="GridColumn7" DataField="SOL_SITUACAO" HeaderText="Situação">
                    <ItemTemplate><asp:Label ID="GridColumn7_Label" runat="server" Text='<%# PageProvider.Grid1_GridColumn7_ComboBox_GetComboItem(Convert.ToString(Eval("SOL_SITUACAO")))?["DISPLAY_FIELD"] %>' /></ItemTemplate>
                    <EditItemTemplate><telerik:RadComboBox ID="GridColumn7_ComboBox" runat="server" OnItemsRequested="___Grid1_GridColumn7_ComboBox_OnItemsRequested" /></EditItemTemplate>
                </telerik:GridTemplateColumn>
                <telerik:GridButtonColumn UniqueName="GridColumn8" CommandName="GridColumn8" Text="Abrir" />
                <telerik:GridButtonColumn UniqueName="DeleteColumn" CommandName="Delete" Text="Excluir" />
            </Columns>
            </MasterTableView>
            </telerik:RadGrid>
            <asp:Label ID="labError" runat="server" EnableViewState="false" />
        </div>
    </telerik:RadAjaxPanel>
    </form>
</body>
</html>
