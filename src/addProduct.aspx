<%@ Page Title="Add product" Language="C#" MasterPageFile="~/admin.Master" AutoEventWireup="true" CodeBehind="addProduct.aspx.cs" Inherits="Seltevan.addProduct" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Add product</h1>
    <div id="errorList" runat="server"></div>
    <p>Name: <asp:TextBox ID="proNameTxt" runat="server" /></p>
    <p>Description: <asp:TextBox ID="proDescriptionTxt" runat="server" /></p>
    <p>Colour: <asp:TextBox ID="proColorTxt" runat="server" /></p>
    <p>Size: <asp:TextBox ID="proSizeTxt" runat="server" /></p>
    <p>Other features: <asp:TextBox ID="proOtherFeatureTxt" runat="server" /></p>
    <p>Image: <asp:FileUpload ID="proImageTxt" runat="server" /></p>
    <p>Price: <asp:TextBox ID="proPriceTxt" runat="server" /></p>
    <p>Discount: <asp:TextBox ID="proDiscountTxt" runat="server" /></p>
    <p>Category: <asp:DropDownList ID="CategoryDropDownList" runat="server" DataTextField="CategoryName" DataValueField="CategoryID" /></p>
    <asp:Button ID="submitBtn" runat="server" Text="Add product" OnClick="submitBtn_Click" />
</asp:Content>
