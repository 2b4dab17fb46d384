<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.FormalParameterControl" %>
<%@ Register TagPrefix="uc" TagName="MainType" Src="~/Editor/Types/MainType.ascx" %>
Parameter Id <asp:TextBox ID="txtId" runat="server" /><br />
Index <asp:TextBox ID="txtIndex" runat="server" /><br />
<asp:RadioButtonList ID="rblMode" runat="server" RepeatDirection="Horizontal">
    <asp:ListItem Selected="True">IN</asp:ListItem>
    <asp:ListItem>OUT</asp:ListItem>
    <asp:ListItem>INOUT</asp:ListItem>
</asp:RadioButtonList>
<asp:CheckBoxList ID="chl" runat="server" RepeatDirection="Horizontal" Visible="false">
    <asp:ListItem>Readonly</asp:ListItem>
    <asp:ListItem>Required</asp:ListItem>
    <asp:ListItem>IsArray</asp:ListItem>
</asp:CheckBoxList>
<uc:MainType ID="mnEditor" runat="server" />
