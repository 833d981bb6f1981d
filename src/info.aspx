<%@ Page Title="Information" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="info.aspx.cs" Inherits="Seltevan.info" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Information</h1>
    <p>Seltevan is a small online shop. Use the links below for shipping, returns and our policies.</p>
</asp:Content>
