<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.PackageGeneralInfo" %>
<h3>Package General Info</h3>
<asp:Label ID="lbl1" runat="server" Text="Id" /> <asp:TextBox ID="txtID" runat="server" /><br />
<asp:Label ID="lbl2" runat="server" Text="Name" /> <asp:TextBox ID="txtName" runat="server" /><br />
<asp:Label ID="lbl3" runat="server" Text="Graph Conformance" /> <asp:DropDownList ID="cmbGraphConformance" runat="server" /><br />
<asp:Label ID="lbl4" runat="server" Text="Script Type" /> <asp:DropDownList ID="cmbScriptType" runat="server" /><br />
<asp:Label ID="lbl5" runat="server" Text="Script Version" /> <asp:TextBox ID="txtScriptVersion" runat="server" /><br />
<asp:Label ID="lbl6" runat="server" Text="Script Grammar" /> <asp:TextBox ID="txtScriptGrammar" runat="server" /><br />
