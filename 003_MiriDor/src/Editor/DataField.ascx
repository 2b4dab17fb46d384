<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.DataField" %>
<%@ Register TagPrefix="uc" TagName="MainType" Src="~/Editor/Types/MainType.ascx" %>
<h3>Data Field</h3>
Id <asp:TextBox ID="txtID" runat="server" /><br />
Name <asp:TextBox ID="txtName" runat="server" /><br />
Initial Value <asp:TextBox ID="txtInitialValue" runat="server" /><br />
Length <asp:TextBox ID="txtLength" runat="server" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
<asp:CheckBox ID="chIsArray" runat="server" Text="Is Array" /><br />
<uc:MainType ID="mnEditor" runat="server" />
