<%@ Page Title="US shipping" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="us-shipping.aspx.cs" Inherits="Seltevan.us_shipping" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>US shipping</h1>
    <p>Orders within the US arrive in three to five working days.</p>
</asp:Content>
