namespace Seltevan
{
    public partial class login
    {
        protected global::System.Web.UI.HtmlControls.HtmlInputText userNameTxt;
        protected global::System.Web.UI.HtmlControls.HtmlInputPassword passwordTxt;
        protected global::System.Web.UI.WebControls.Button loginBtn;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorList;
    }
}
