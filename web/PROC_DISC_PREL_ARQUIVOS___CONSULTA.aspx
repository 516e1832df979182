<%@ Page Language="C#" AutoEventWireup="false" Inherits="zentatro.DataPages.PROC_DISC_PREL_ARQUIVOS___CONSULTA" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <title>Arquivos dos Procedimentos Disciplinares</title>
    <script type="text/javascript" src="scripts/gcm.js"></script>
</head>
<body>
    <form id="Form1" runat="server">
    <asp:ScriptManager ID="MainScriptManager" runat="server" />
    <telerik:RadAjaxLoadingPanel ID="___Form1_AjaxLoading" runat="server" />
    <telerik:RadAjaxPanel ID="MainAjaxPanel" runat="server">
        <h1><asp:Label ID="labModuleTitle" runat="server" Text="Arquivos dos Procedimentos Disciplinares" /></h1>
        <div id="Div1" runat="server">
            <telerik:RadLabel ID="Label1" runat="server" Text="Pesquisar:" />
            <span id="___DIVtxtPesquisa" runat="server"><telerik:RadTextBox ID="txtPesquisa" runat="server" /></span>
            <asp:Button ID="Button1" runat="server" Text="Pesquisar" CommandName="Search" UseSubmitBehavior="false" />
            <asp:Repeater ID="Repeater1" runat="server">
            <HeaderTemplate><table id="Repeater1Table" border="1">
            <tr><th>ID</th><th>Procedimento</th><th>Arquivo</th><th></th></tr></HeaderTemplate>
            <ItemTemplate>
            <tr><td><telerik:RadLabel ID="Label3" runat="server" /></td><td><telerik:RadLabel ID="Label6" runat="server" /></td><td><gcm:GMultiMedia ID="GMultiMedia1" runat="server" /></td>
                <td><asp:Button ID="Button3" runat="server" Text="Editar" UseSubmitBehavior="false" OnClick="___Button3_OnClick" /> <asp:Button ID="Button4" runat="server" Text="Detalhes" UseSubmitBehavior="false" OnClick="___Button4_OnClick" /> <asp:Button ID="Button5" runat="server" Text="Excluir" UseSubmitBehavior="false" CommandName="Delete" OnClientClick="if (!confirm('Excluir o registro?')) return false;" /></td></tr>
            </ItemTemplate>
            <AlternatingItemTemplate>
            <tr><td><telerik:RadLabel ID="Label4" runat="server" /></td><td><telerik:RadLabel ID="Label7" runat="server" /></td><td><gcm:GMultiMedia ID="GMultiMedia2" runat="server" /></td>
                <td><asp:Button ID="Button3" runat="server" Text="Editar" UseSubmitBehavior="false" OnClick="___Button3_OnClick" /> <asp:Button ID="Button4" runat="server" Text="Detalhes" UseSubmitBehavior="false" OnClick="___Button4_OnClick" /> <asp:Button ID="Button5" runat="server" Text="Excluir" UseSubmitBehavior="false" CommandName="Delete" OnClientClick="if (!confirm('Excluir o registro?')) return false;" /></td></tr>
            </AlternatingItemTemplate>
            <FooterTemplate></table></FooterTemplate>
            </asp:Repeater>
            <asp:Panel ID="Pager1" runat="server">
            <asp:Button ID="__Pager1__Button1" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button2" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button3" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button4" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button5" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button6" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button7" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button8" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            <asp:Button ID="__Pager1__Button9" runat="server" OnClick="__Pager1__Click" UseSubmitBehavior="false" />
            </asp:Panel>
            <asp:Button ID="Button7" runat="server" Text="Novo" OnClick="___Button7_OnClick" UseSubmitBehavior="false" />
            <asp:Label ID="labError" runat="server" ForeColor="Red" />
        </div>
    </telerik:RadAjaxPanel>
    </form>
</body>
</html>
