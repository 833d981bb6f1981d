<%@ Page Title="Check out" Language="C#" MasterPageFile="~/Site1.Master" AutoEventWireup="true" CodeBehind="checkout.aspx.cs" Inherits="Seltevan.checkout" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1>Check out</h1>
    <div id="errorList" runat="server"></div>
    <p>First name: <input type="text" id="userFNameTxt" runat="server" /></p>
    <p>Last name: <input type="text" id="userLNameTxt" runat="server" /></p>
    <p>Email: <input type="text" id="userEmailTxt" runat="server" /></p>
    <p>Phone: <input type="text" id="userPhoneTxt" runat="server" /></p>
    <p>Address: <input type="text" id="userAddressTxt" runat="server" /></p>
    <p>Card number: <input type="text" id="creditCardNoTxt" runat="server" /></p>
    <p>Security code: <input type="text" id="securityCodeTxt" runat="server" /></p>
    <p>Expiry:
        <asp:DropDownList ID="monthDropDownList" runat="server">
            <asp:ListItem>1</asp:ListItem>
            <asp:ListItem>2</asp:ListItem>
            <asp:ListItem>3</asp:ListItem>
            <asp:ListItem>4</asp:ListItem>
            <asp:ListItem>5</asp:ListItem>
            <asp:ListItem>6</asp:ListItem>
            <asp:ListItem>7</asp:ListItem>
            <asp:ListItem>8</asp:ListItem>
            <asp:ListItem>9</asp:ListItem>
            <asp:ListItem>10</asp:ListItem>
            <asp:ListItem>11</asp:ListItem>
            <asp:ListItem>12</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="yearDropDownList" runat="server">
            <asp:ListItem>2026</asp:ListItem>
            <asp:ListItem>2027</asp:ListItem>
            <asp:ListItem>2028</asp:ListItem>
            <asp:ListItem>2029</asp:ListItem>
            <asp:ListItem>2030</asp:ListItem>
            <asp:ListItem>2031</asp:ListItem>
        </asp:DropDownList>
    </p>
    <asp:Button ID="payButton" runat="server" Text="Pay" OnClick="payButton_Click" />
</asp:Content>
