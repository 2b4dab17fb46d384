<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.UnionTypeControl" %>
<asp:CheckBoxList ID="chlTypes" runat="server" />
<asp:Label ID="lblMsg" runat="server" /><br />
