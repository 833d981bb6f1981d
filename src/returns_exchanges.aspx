<%@ Page Title="Returns and exchanges" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="returns_exchanges.aspx.cs" Inherits="Seltevan.returns_exchanges" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Returns and exchanges</h1>
    <p>Unworn items can be returned or exchanged within 30 days.</p>
</asp:Content>
