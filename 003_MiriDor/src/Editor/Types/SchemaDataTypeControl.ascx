<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.SchemaDataTypeControl" %>
Reference <asp:TextBox ID="txtRef" runat="server" /><br />
Content <asp:TextBox ID="txtContent" runat="server" TextMode="MultiLine" /><br />
