namespace Seltevan
{
    public partial class Page1
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PageTitle;
        protected global::System.Web.UI.WebControls.Repeater RepDetails;
    }
}
