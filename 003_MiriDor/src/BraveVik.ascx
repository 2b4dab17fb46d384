<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.BraveVik" %>
<%@ Register TagPrefix="uc" TagName="PackageList" Src="~/PackageList.ascx" %>
<%@ Register TagPrefix="uc" TagName="PackageTree" Src="~/PackageTree.ascx" %>
<table>
    <tr>
        <td style="vertical-align: top">
            Package: <uc:PackageList ID="pkgList" runat="server" />
            <uc:PackageTree ID="pkgTree" runat="server" />
        </td>
        <td style="vertical-align: top">
            <asp:PlaceHolder ID="placeEditor" runat="server" />
            <asp:Panel ID="pnlToolbar" runat="server">
                <asp:Button ID="btnAdd" runat="server" Text="Add" OnClick="btnAdd_Click" />
                <asp:Button ID="btnUpdate" runat="server" Text="Update" OnClick="btnUpdate_Click" />
                <asp:Button ID="btnReset" runat="server" Text="Reset" OnClick="btnReset_Click" />
                <asp:Button ID="btnRemove" runat="server" Text="Remove" OnClick="btnRemove_Click" />
            </asp:Panel>
        </td>
    </tr>
</table>
