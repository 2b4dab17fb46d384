<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.ProcessGeneralInfo" %>
<h3>Process General Info</h3>
Id <asp:TextBox ID="txtID" runat="server" /><br />
Name <asp:TextBox ID="txtName" runat="server" /><br />
Access Level <asp:DropDownList ID="cmbAccessLevel" runat="server" /><br />
