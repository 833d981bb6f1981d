<%@ Page Title="Products" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="Page1.aspx.cs" Inherits="Seltevan.Page1" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="PageTitle" runat="server"></h1>
    <asp:Repeater ID="RepDetails" runat="server">
        <ItemTemplate>
            <div>
                <img src="Upload/<%# Eval("ImageName") %>" alt="<%# Eval("Name") %>" width="150" />
                <h3><%# Eval("Name") %></h3>
                <p>Price: <%# Eval("Price") %></p>
                <asp:Button ID="addToCartID" runat="server" Text="Add to cart" CommandArgument='<%# Eval("ProductID") %>' OnClick="addToCartID_Click" />
            </div>
        </ItemTemplate>
    </asp:Repeater>
</asp:Content>
