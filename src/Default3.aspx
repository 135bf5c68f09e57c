<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default3.aspx.cs" Inherits="generate_page_runtime.Default3" %>
<!DOCTYPE html>
<html>
<head><title>View Forms</title></head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <asp:DropDownList ID="DropDownList1" runat="server" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />
        <asp:Button ID="Button1" runat="server" Text="Show" OnClick="Button1_Click" />
        <asp:Button ID="Button2" runat="server" Text="Reset" OnClick="Button2_Click" />
        <div id="div1" runat="server"></div>
        <asp:PlaceHolder ID="ControlHolder" runat="server" />
    </form>
</body>
</html>
