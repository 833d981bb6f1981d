<%@ Page Title="Terms and conditions" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="terms_conditions.aspx.cs" Inherits="Seltevan.terms_conditions" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Terms and conditions</h1>
    <p>Orders are accepted once payment is confirmed.</p>
</asp:Content>
