<%@ Control Language="C#" AutoEventWireup="true" Inherits="MiriDor.PackageTree" %>
<%@ Register TagPrefix="sl" Namespace="SilverlightController" Assembly="SilverlightController" %>
<asp:TreeView ID="treeView" runat="server" PathSeparator="/" OnSelectedNodeChanged="treeView_SelectedNodeChanged">
    <Nodes>
        <asp:TreeNode Text="Package" Value="Package">
            <asp:TreeNode Text="General Info" Value="PackageGeneralInfo" />
            <asp:TreeNode Text="Package Header" Value="PackageHeader" />
            <asp:TreeNode Text="Redefinable Header" Value="RedefinableHeader" />
            <asp:TreeNode Text="Namespaces" Value="Namespace" />
            <asp:TreeNode Text="External Packages" Value="ExternalPackage" />
            <asp:TreeNode Text="Type Declarations" Value="DefinedType" />
            <asp:TreeNode Text="Participants" Value="Participant" />
            <asp:TreeNode Text="Applications" Value="Application" />
            <asp:TreeNode Text="Data Fields" Value="DataField" />
            <asp:TreeNode Text="Processes" Value="WorkflowProcesses" />
        </asp:TreeNode>
    </Nodes>
</asp:TreeView>
<sl:SilverlightController ID="slController" runat="server" />
