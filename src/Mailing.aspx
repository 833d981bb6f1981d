<%@ Page Title="Mailing list" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Mailing.cs" Inherits="Seltevan.Mailing" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Join our mailing list</h1>
    <div id="errorList" runat="server"></div>
    <p>Name: <asp:TextBox ID="proNameTxt" runat="server" /></p>
    <p>Email: <asp:TextBox ID="proEmailTxt" runat="server" /></p>
    <asp:Button ID="sendContact" runat="server" Text="Join" OnClick="sendContact_Click" />
</asp:Content>
