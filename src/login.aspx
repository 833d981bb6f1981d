<%@ Page Title="Log in" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="login.aspx.cs" Inherits="Seltevan.login" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Log in</h1>
    <div id="errorList" runat="server"></div>
    <p>Email: <input type="text" id="userNameTxt" runat="server" /></p>
    <p>Password: <input type="password" id="passwordTxt" runat="server" /></p>
    <asp:Button ID="loginBtn" runat="server" Text="Log in" OnClick="loginBtn_Click" />
</asp:Content>
