<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Types.ArrayTypeControl" %>
<%@ Register TagPrefix="uc" TagName="MainType" Src="~/Editor/Types/MainType.ascx" %>
<asp:Label ID="lblLowerBound" runat="server" Text="Lower Bound" /> <asp:TextBox ID="txtLowerBound" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtLowerBound" ErrorMessage="*" />
<asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txtLowerBound" Type="Integer" MinimumValue="-2147483648" MaximumValue="2147483647" ErrorMessage="integer" /><br />
<asp:Label ID="lblUpperBound" runat="server" Text="Upper Bound" /> <asp:TextBox ID="txtUpperBound" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtUpperBound" ErrorMessage="*" />
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txtUpperBound" Type="Integer" MinimumValue="-2147483648" MaximumValue="2147483647" ErrorMessage="integer" /><br />
<asp:Label ID="lblName" runat="server" Text="Element Type" /><br />
<uc:MainType ID="mnType" runat="server" />
