<%@ Page Title="Contact us" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="contact.cs" Inherits="Seltevan.contact" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Contact us</h1>
    <div id="errorList" runat="server"></div>
    <p>Name: <asp:TextBox ID="proNameTxt" runat="server" /></p>
    <p>Email: <asp:TextBox ID="proEmailTxt" runat="server" /></p>
    <p>Subject: <asp:TextBox ID="proSubjectTxt" runat="server" /></p>
    <p>Message: <textarea id="proMessageTxt" runat="server" rows="5" cols="40"></textarea></p>
    <asp:Button ID="sendContact" runat="server" Text="Send" OnClick="sendContact_Click" />
</asp:Content>
