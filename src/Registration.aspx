<%@ Page Title="Register" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Registration.aspx.cs" Inherits="Seltevan.Registration" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Register</h1>
    <div id="errorList" runat="server"></div>
    <p>First name: <input type="text" id="userFNameTxt" runat="server" /></p>
    <p>Last name: <input type="text" id="userLNameTxt" runat="server" /></p>
    <p>Email: <input type="text" id="userEmailTxt" runat="server" /></p>
    <p>Phone: <input type="text" id="userPhoneTxt" runat="server" /></p>
    <p>Address: <input type="text" id="userAddressTxt" runat="server" /></p>
    <p>Password: <input type="password" id="passwordTxt" runat="server" /></p>
    <p>Confirm password: <input type="password" id="rePasswordTxt" runat="server" /></p>
    <asp:Button ID="registerButton" runat="server" Text="Register" OnClick="registerButton_Click" />
</asp:Content>
