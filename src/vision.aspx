<%@ Page Title="Our vision" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="vision.aspx.cs" Inherits="Seltevan.vision" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Our vision</h1>
    <p>Good clothes at fair prices.</p>
</asp:Content>
