<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default2.aspx.cs" Inherits="generate_page_runtime.Default2" ValidateRequest="false" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Create Form</title>
    <script src="node_modules/jquery/dist/jquery.min.js"></script>
    <script src="node_modules/jquery-ui-sortable/jquery-ui.min.js"></script>
    <script src="node_modules/formBuilder/dist/form-builder.min.js"></script>
    <script src="node_modules/formBuilder/dist/form-render.min.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <asp:ScriptManager ID="ScriptManager1" runat="server" />
        <div id="fbmain" runat="server"></div>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <asp:HiddenField ID="HiddenField1" runat="server" />
                Form name: <asp:TextBox ID="fbform" runat="server" />
                <asp:Button ID="Button1" runat="server" Text="Save Form" OnClick="Button1_Click" OnClientClick="renderForm()" />
                <asp:Button ID="Button2" runat="server" Text="Cancel" PostBackUrl="~/Home.aspx" />
            </ContentTemplate>
        </asp:UpdatePanel>
    </form>
    <script>
        var builder = $('#fbmain').formBuilder();
        function renderForm() {
            var form = $('<div>');
            form.formRender({ formData: builder.actions.getData('json') });
            $('#HiddenField1').val(form.html());
        }
    </script>
</body>
</html>
