<%@ Page Title="Privacy policy" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="privacy_policy.aspx.cs" Inherits="Seltevan.privacy_policy" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Privacy policy</h1>
    <p>We keep your details only to handle your orders and never share them.</p>
</asp:Content>
