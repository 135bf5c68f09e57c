<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="generate_page_runtime.Home" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head><title>Home</title></head>
<body>
    <form id="form1" runat="server">
        <asp:LinkButton ID="LinkButton1" runat="server" PostBackUrl="~/Home.aspx">Home</asp:LinkButton>
        <asp:LinkButton ID="LinkButton2" runat="server" PostBackUrl="~/Default2.aspx">Create Form</asp:LinkButton>
        <asp:LinkButton ID="LinkButton3" runat="server" PostBackUrl="~/Default3.aspx">View Forms</asp:LinkButton>
    </form>
</body>
</html>
