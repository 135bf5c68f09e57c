namespace generate_page_runtime
{
    
    
    public partial class Default3
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;

        protected global::System.Web.UI.WebControls.Button Button1;

        protected global::System.Web.UI.WebControls.Button Button2;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl div1;

        protected global::System.Web.UI.WebControls.PlaceHolder ControlHolder;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
