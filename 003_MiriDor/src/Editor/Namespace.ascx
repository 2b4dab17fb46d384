<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Namespace" %>
<h3>Namespace</h3>
Name <asp:TextBox ID="txtName" runat="server" /><br />
Location <asp:TextBox ID="txtLocation" runat="server" /><br />
