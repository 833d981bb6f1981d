<%@ Page Title="Products" Language="C#" MasterPageFile="~/admin.Master" AutoEventWireup="true" CodeBehind="Products.aspx.cs" Inherits="Seltevan.Products" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <h1>Products</h1>
    <asp:GridView ID="gvTest" runat="server" AutoGenerateColumns="false" OnRowCommand="gvTest_RowCommand" OnRowDeleting="gvTest_RowDeleting">
        <Columns>
            <asp:TemplateField HeaderText="ID">
                <ItemTemplate><asp:Label ID="lblID" runat="server" Text='<%# Eval("ProductID") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Name" HeaderText="Name" />
            <asp:BoundField DataField="Price" HeaderText="Price" />
            <asp:CommandField ShowDeleteButton="true" />
            <asp:TemplateField>
                <ItemTemplate><asp:Button ID="moreBtn" runat="server" Text="More" CommandName="More" CommandArgument='<%# Eval("ProductID") %>' /></ItemTemplate>
            </asp:TemplateField>
            <asp:HyperLinkField Text="Update" DataNavigateUrlFields="ProductID" DataNavigateUrlFormatString="UpdateProduct.aspx?id={0}" />
        </Columns>
    </asp:GridView>
</asp:Content>
