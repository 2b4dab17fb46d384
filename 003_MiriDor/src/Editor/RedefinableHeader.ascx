<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.RedefinableHeader" %>
<h3>Redefinable Header</h3>
Author <asp:TextBox ID="txtAuthor" runat="server" /><br />
Version <asp:TextBox ID="txtVersion" runat="server" /><br />
Codepage <asp:TextBox ID="txtCodepage" runat="server" /><br />
Country Key <asp:TextBox ID="CountryKey" runat="server" /><br />
Publication Status <asp:DropDownList ID="cmbPubStatus" runat="server" /><br />
