<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.PackageHeader" %>
<h3>Package Header</h3>
XPDL Version <asp:TextBox ID="lblXPDLVersion" runat="server" /><br />
Vendor <asp:TextBox ID="lblVendor" runat="server" /><br />
Created <asp:TextBox ID="lblCreated" runat="server" /><br />
<asp:Label ID="lblModfified" runat="server" Text="Modified" Visible="false" /> <asp:TextBox ID="txtModidied" runat="server" Visible="false" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
Documentation <asp:TextBox ID="lblDocs" runat="server" /><br />
Priority Unit <asp:TextBox ID="txtPriorityUnit" runat="server" /><br />
Cost Unit <asp:TextBox ID="txtCostUnit" runat="server" /><br />
