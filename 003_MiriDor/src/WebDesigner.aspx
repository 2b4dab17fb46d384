<%@ Page Language="C#" AutoEventWireup="true" Inherits="MiriDor._Default" ValidateRequest="false" %>
<%@ Register TagPrefix="uc" TagName="BraveVik" Src="~/BraveVik.ascx" %>
<!DOCTYPE html>
<html>
<head><title>Web Designer</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:UpdateProgress ID="ajProgress" runat="server" AssociatedUpdatePanelID="UpdatePanel1">
            <ProgressTemplate>Loading...</ProgressTemplate>
        </asp:UpdateProgress>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <uc:BraveVik ID="braveVik" runat="server" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
</body>
</html>
