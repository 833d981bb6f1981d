<%@ Page Title="International shipping" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="international_shipping.aspx.cs" Inherits="Seltevan.international_shipping" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>International shipping</h1>
    <p>We ship to most countries; delivery takes one to three weeks.</p>
</asp:Content>
