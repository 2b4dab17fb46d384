<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Application" %>
<%@ Register TagPrefix="uc" TagName="FormalParameterControl" Src="~/Editor/FormalParameterControl.ascx" %>
<h3>Application</h3>
Id <asp:TextBox ID="txtId" runat="server" /><br />
Name <asp:TextBox ID="txtName" runat="server" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
<asp:RadioButtonList ID="rblChoice" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblChoice_SelectedIndexChanged">
    <asp:ListItem Value="FormalParameters" Selected="True">Formal Parameters</asp:ListItem>
    <asp:ListItem Value="ExternalReference">External Reference</asp:ListItem>
</asp:RadioButtonList>
<asp:Panel ID="pnlFormalParameter" runat="server">
    <asp:ListBox ID="lstParams" runat="server" AutoPostBack="true" OnSelectedIndexChanged="lstParams_SelectedIndexChanged" /><br />
    <uc:FormalParameterControl ID="fParameter" runat="server" />
    <asp:Button ID="btnFpAdd" runat="server" Text="Add Parameter" OnClick="btnFpAdd_Click" />
    <asp:Button ID="btnFpUpdate" runat="server" Text="Update Parameter" OnClick="btnFpUpdate_Click" />
    <asp:Button ID="btnFpRemove" runat="server" Text="Remove Parameter" OnClick="btnFpRemove_Click" />
</asp:Panel>
<asp:Panel ID="phlXref" runat="server" Visible="false">
    Xref <asp:TextBox ID="txtXref" runat="server" /><br />
    Location <asp:TextBox ID="txtLocation" runat="server" /><br />
    Namespace <asp:TextBox ID="txtNamespace" runat="server" /><br />
</asp:Panel>
