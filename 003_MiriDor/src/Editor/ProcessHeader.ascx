<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.ProcessHeader" %>
<h3>Process Header</h3>
Created <asp:TextBox ID="txtCreated" runat="server" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
Priority <asp:TextBox ID="txtPriority" runat="server" /><br />
Limit <asp:TextBox ID="txtLimit" runat="server" /><br />
Valid From <asp:TextBox ID="txtValidFrom" runat="server" /><br />
Valid To <asp:TextBox ID="txtValidTo" runat="server" /><br />
Duration Unit <asp:DropDownList ID="cmbDurationUnit" runat="server" /><br />
Waiting Time <asp:TextBox ID="txtWaitingTime" runat="server" /><br />
Working Time <asp:TextBox ID="txtWorkingTime" runat="server" /><br />
Duration <asp:TextBox ID="txtDuration" runat="server" /><br />
