namespace generate_page_runtime
{
    
    
    public partial class Home
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;

        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
