namespace Seltevan
{
    public partial class contact
    {
        protected global::System.Web.UI.WebControls.TextBox proNameTxt;
        protected global::System.Web.UI.WebControls.TextBox proEmailTxt;
        protected global::System.Web.UI.WebControls.TextBox proSubjectTxt;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea proMessageTxt;
        protected global::System.Web.UI.WebControls.Button sendContact;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl errorList;
    }
}
