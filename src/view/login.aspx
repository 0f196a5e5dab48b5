<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="Garnodex.view.login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Login - Garnodex</title>
</head>
<body>
    <form id="form1" runat="server">
        <h1>Login</h1>
        <p>
            <label for="name">Mobile Number</label>
            <asp:TextBox ID="name" runat="server" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="name" ErrorMessage="Enter Mobile Number" Display="Dynamic" />
        </p>
        <p>
            <label for="pass">Password</label>
            <asp:TextBox ID="pass" runat="server" TextMode="Password" />
            <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="pass" ErrorMessage="Enter Password" Display="Dynamic" />
        </p>
        <asp:Label ID="lblErrorMessage" runat="server" Visible="false" />
        <asp:Button ID="btn_login" runat="server" Text="Login" OnClick="btn_login_Click" />
    </form>
</body>
</html>
