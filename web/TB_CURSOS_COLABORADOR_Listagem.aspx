<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.TB_CURSOS_COLABORADOR_Listagem" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Cursos dos colaboradores</title>
    <script type="text/javascript" src="scripts/gcm.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
        <h1><asp:Label ID="labModuleTitle" runat="server" Text="Cursos dos colaboradores" /></h1>
        <div id="Div1" runat="server">
            <telerik:RadGrid ID="Grid1" runat="server" AllowPaging="true" PageSize="10" AllowSorting="true" AllowFilteringByColumn="true"
                OnInit="Grid_Init" OnNeedDataSource="Grid_NeedDataSource" OnItemCreated="Grid1_ItemCreated" OnItemDataBound="Grid1_ItemDataBound"
                OnItemCommand="Grid1_ItemCommand" OnUpdateCommand="Grid_UpdateCommand" OnInsertCommand="Grid_InsertCommand" OnDeleteCommand="Grid_DeleteCommand">
            <MasterTableView DataKeyNames="CUR_ID" CommandItemDisplay="Top">
            <Columns>
                <telerik:GridEditCommandColumn />
                <telerik:GridBoundColumn UniqueName="GridColumn1" DataField="CUR_ID" HeaderText="Código" DataType="System.Int64" />
                <telerik:GridBoundColumn UniqueName="GridColumn2" DataField="CUR_ID_COLABORADOR" HeaderText="Colaborador" DataType="System.Int64" />
                <telerik:GridBoundColumn UniqueName="GridColumn3" DataField="CUR_CURSO" HeaderText="Curso" />
                <telerik:GridBoundColumn UniqueName="GridColumn4" DataField="CUR_INSTITUICAO" HeaderText="Instituição" />
                <telerik:GridDateTimeColumn UniqueName="GridColumn5" DataField="CUR_ANO_INICIO" HeaderText="Início" DataFormatString="{0:MM/yyyy}" />
                <telerik:GridDateTimeColumn UniqueName="GridColumn6" DataField="CUR_ANO_CONCLUSAO" HeaderText="Conclusão" DataFormatString="{0:MM/yyyy}" />
                <telerik:GridBoundColumn UniqueName="GridColumn7" DataField="CUR_CARGA_HORARIA" HeaderText="Carga horária" DataType="System.Int64" />
                <telerik:GridBoundColumn UniqueName="GridColumn8" DataField="CUR_UF" HeaderText="UF" />
                <telerik:GridBoundColumn UniqueName="GridColumn9" DataField="CUR_CIDADE" HeaderText="Cidade" />
                <telerik:GridButtonColumn UniqueName="GridColumn10" CommandName="GridColumn10" Text="Abrir" />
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
