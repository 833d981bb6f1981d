namespace Seltevan
{
    public partial class checkout
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText userFNameTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText userLNameTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText userEmailTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText userPhoneTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText userAddressTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText creditCardNoTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputText securityCodeTxt;
        protected global::System.Web.UI.WebControls.DropDownList monthDropDownList;
        protected global::System.Web.UI.WebControls.DropDownList yearDropDownList;
        protected global::System.Web.UI.WebControls.Button payButton;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorList;
    }
}
