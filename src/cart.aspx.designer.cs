namespace Seltevan
{
    public partial class cart
    {
        protected global::System.Web.UI.WebControls.Repeater RepDetails;
        protected global::System.Web.UI.WebControls.Button updateCartBtn;
        protected global::System.Web.UI.WebControls.Button checkoutBtn;
    }
}
