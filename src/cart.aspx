<%@ Page Title="Cart" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="cart.aspx.cs" Inherits="Seltevan.cart" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Your cart</h1>
    <asp:Repeater ID="RepDetails" runat="server">
        <ItemTemplate>
            <p>
                <%# Eval("Product.Name") %>
                <asp:TextBox ID="txtQuantity" runat="server" Text='<%# Eval("Quantity") %>' />
                <asp:Button ID="remvoeITem" runat="server" Text="Remove" CommandArgument='<%# Eval("Id") %>' OnClick="remvoeITem_Click" />
            </p>
        </ItemTemplate>
    </asp:Repeater>
    <asp:Button ID="updateCartBtn" runat="server" Text="Update cart" OnClick="updateCartBtn_Click" />
    <asp:Button ID="checkoutBtn" runat="server" Text="Check out" OnClick="checkoutBtn_Click" />
</asp:Content>
