<%@ Page Title="Events" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="events.aspx.cs" Inherits="Seltevan.events" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Events</h1>
    <p>News of our sales and shop events is sent to the mailing list.</p>
</asp:Content>
