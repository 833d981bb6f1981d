<%@ Page Title="Thank you" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Success.aspx.cs" Inherits="Seltevan.Success" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Thank you</h1>
    <p>Your order has been placed.</p>
</asp:Content>
