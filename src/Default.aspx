<%@ Page Title="Welcome to Seltevan" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Seltevan.Default" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Welcome to Seltevan</h1>
    <p>Clothing, shoes and accessories, delivered to your door.</p>
</asp:Content>
