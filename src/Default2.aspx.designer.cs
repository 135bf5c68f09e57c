namespace generate_page_runtime
{
    
    
    public partial class Default2
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl fbmain;

        protected global::System.Web.UI.WebControls.TextBox fbform;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
