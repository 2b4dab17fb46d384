<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.ListTypeControl" %>
<%@ Register TagPrefix="uc" TagName="MainType" Src="~/Editor/Types/MainType.ascx" %>
<asp:Label ID="lblName" runat="server" Text="Element Type" /><br />
<uc:MainType ID="mnType" runat="server" />
