<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.ExternalReferenceTypeControl" %>
Xref <asp:TextBox ID="txtXref" runat="server" /><br />
Location <asp:TextBox ID="txtLocation" runat="server" /><br />
Namespace <asp:TextBox ID="txtNamespace" runat="server" /><br />
