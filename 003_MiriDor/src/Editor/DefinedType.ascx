<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.DefinedType" %>
<%@ Register TagPrefix="uc" TagName="MainType" Src="~/Editor/Types/MainType.ascx" %>
<h3>Type Declaration</h3>
Id <asp:TextBox ID="txtId" runat="server" /><br />
Name <asp:TextBox ID="txtName" runat="server" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
<uc:MainType ID="mnEditor" runat="server" />
