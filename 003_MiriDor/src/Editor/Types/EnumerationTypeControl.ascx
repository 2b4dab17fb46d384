<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.EnumerationTypeControl" %>
<asp:Panel ID="pnlTop" runat="server">
    <asp:ListBox ID="lstEnums" runat="server" /><br />
    <asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click" />
    <asp:Button ID="btnEdit" runat="server" Text="Edit" OnClick="btnEdit_Click" />
    <asp:Button ID="btnRemove" runat="server" Text="Remove" OnClick="btnRemove_Click" />
</asp:Panel>
<asp:Panel ID="pnlBottom" runat="server" Visible="false">
    <asp:Label ID="lblName" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" />
    <asp:Button ID="btnOK" runat="server" Text="OK" OnClick="btnOK_Click" />
    <asp:Button ID="btnCancek" runat="server" Text="Cancel" OnClick="btnCancek_Click" />
</asp:Panel>
