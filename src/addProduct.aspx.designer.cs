namespace Seltevan
{
    public partial class addProduct
    {
        protected global::System.Web.UI.WebControls.TextBox proNameTxt;
        protected global::System.Web.UI.WebControls.TextBox proDescriptionTxt;
        protected global::System.Web.UI.WebControls.TextBox proColorTxt;
        protected global::System.Web.UI.WebControls.TextBox proSizeTxt;
        protected global::System.Web.UI.WebControls.TextBox proOtherFeatureTxt;
        protected global::System.Web.UI.WebControls.FileUpload proImageTxt;
        protected global::System.Web.UI.WebControls.TextBox proPriceTxt;
        protected global::System.Web.UI.WebControls.TextBox proDiscountTxt;
        protected global::System.Web.UI.WebControls.DropDownList CategoryDropDownList;
        protected global::System.Web.UI.WebControls.Button submitBtn;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorList;
    }
}
