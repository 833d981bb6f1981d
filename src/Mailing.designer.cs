namespace Seltevan
{
    public partial class Mailing
    {
        protected global::System.Web.UI.WebControls.TextBox proNameTxt;
        protected global::System.Web.UI.WebControls.TextBox proEmailTxt;
        protected global::System.Web.UI.WebControls.Button sendContact;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorList;
    }
}
