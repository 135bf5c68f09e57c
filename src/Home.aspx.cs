/*
 * Page with an empty Page_Load and no handlers for its link buttons.
 */
using System;

namespace generate_page_runtime
{
    public partial class Home : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
