<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.Editor.Participant" %>
<h3>Participant</h3>
Id <asp:TextBox ID="txtId" runat="server" /><br />
Name <asp:TextBox ID="txtName" runat="server" /><br />
Description <asp:TextBox ID="txtDesc" runat="server" /><br />
Type
<asp:RadioButton ID="rbResourceSet" runat="server" GroupName="ParticipantType" Text="Resource Set" />
<asp:RadioButton ID="rbResource" runat="server" GroupName="ParticipantType" Text="Resource" />
<asp:RadioButton ID="rbRole" runat="server" GroupName="ParticipantType" Text="Role" />
<asp:RadioButton ID="rbOrganizationUnit" runat="server" GroupName="ParticipantType" Text="Organizational Unit" />
<asp:RadioButton ID="rbHuman" runat="server" GroupName="ParticipantType" Text="Human" />
<asp:RadioButton ID="rbSystem" runat="server" GroupName="ParticipantType" Text="System" /><br />
External Reference<br />
Xref <asp:TextBox ID="txtXref" runat="server" /><br />
Location <asp:TextBox ID="txtLocation" runat="server" /><br />
Namespace <asp:TextBox ID="txtNamespace" runat="server" /><br />
