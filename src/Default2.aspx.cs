/*
 * Turns a form name and markup posted in a hidden field into a user control on disk: a markup file
 * and a code-behind file, both written under the mypages folder. Page_Load does nothing, so all
 * the work happens in Button1_Click. It checks the name and content, builds both files line by
 * line from fixed text plus the user's values, writes them, and reports the result through a
 * startup alert script.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.UI;
using Ganss.Xss;

namespace generate_page_runtime
{
    public partial class Default2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            string formName = fbform.Text.Trim();
            // The name must start with a letter and then hold only letters, digits and
            // underscores, because it becomes both a file name and a C# class name. Content
            // containing "<%", "runat" or "#include" in any letter case is turned away before
            // anything is written.
            if (!Regex.IsMatch(formName, "^[A-Za-z][A-Za-z0-9_]*$") || HiddenField1.Value.Contains("<%")
                || Regex.IsMatch(HiddenField1.Value, @"runat|#\s*include", RegexOptions.IgnoreCase))
            {
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Please enter a valid form name and form content');", true);
                return;
            }
            // Content shorter than 254 characters skips saving and falls through to the "Not
            // Saved" alert at the end.
            if (HiddenField1.Value.Length >= 254)
            {
                HtmlSanitizer sanitizer = new HtmlSanitizer();
                // Adding class and id to the allowed attributes keeps those attributes in the
                // submitted markup after sanitizing.
                sanitizer.AllowedAttributes.UnionWith(new[] { "class", "id" });
                string[] markupLines = new string[12];
                // The Control directive binds the markup to class generate_page_runtime.<formName>
                // in <formName>.ascx.cs. For example, the name "Survey" gives CodeFile
                // "Survey.ascx.cs".
                markupLines[0] = "<%@ Control Language=\"C#\" AutoEventWireup=\"true\"CodeFile=\"" + formName + ".ascx.cs\" Inherits=\"generate_page_runtime." + formName + "\" %>";
                markupLines[1] = "       <div>";
                markupLines[2] = "             <h1 class=\"fmtext\" align=\"center\">";
                markupLines[3] = "           <asp:literal id=\"output\" runat=\"server\"/></h1>";
                markupLines[4] = sanitizer.Sanitize(HiddenField1.Value);
                markupLines[5] = "       </div>";
                markupLines[6] = " <div align=\"center\">";
                markupLines[7] = "       <asp:UpdatePanel ID=\"UpdatePanel1\" runat=\"server\"><ContentTemplate>";
                markupLines[8] = "<asp:Button CssClass=\"fb-button\" ID=\"Button1\" runat=\"server\" Text=\"Print\" />&nbsp;&nbsp;&nbsp;";
                markupLines[9] = "<asp:Button CssClass=\"fb-button\" ID=\"Button2\" runat=\"server\" Text=\"Cancel\" />";
                markupLines[10] = "</ContentTemplate></asp:UpdatePanel>";
                markupLines[11] = "</div>";

                string[] codeLines = new string[12];
                codeLines[0] = "using System;";
                codeLines[1] = "using System.Web.UI.WebControls;";
                codeLines[2] = "using System.IO;";
                codeLines[3] = "namespace generate_page_runtime {";
                // The class name must match the Inherits value in markupLines[0], so both are
                // built from the same formName.
                codeLines[4] = "    public partial class " + formName + " : System.Web.UI.UserControl {";
                codeLines[5] = "        protected void Page_Load(object sender, EventArgs e) {";
                codeLines[6] = "            string name = this.GetType().FullName;";
                codeLines[7] = "             string[] array =name.Split('_');";
                // The generated Page_Load splits the runtime type name on underscores and joins
                // every piece except the first and last. For a name such as
                // "ASP.mypages_survey_ascx" it shows "survey".
                codeLines[8] = "             output.Text = string.Join(\"_\", array, 1, array.Length - 2);";
                codeLines[9] = "        }";
                codeLines[10] = "    }";
                codeLines[11] = "}";

                // WriteAllLines replaces any existing file with the same name. Default3 lists and
                // loads controls from this mypages folder.
                File.WriteAllLines(Server.MapPath("mypages/" + formName + ".ascx"), markupLines);
                File.WriteAllLines(Server.MapPath("mypages/" + formName + ".ascx.cs"), codeLines);
                ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Form Saved Successfully...');", true);
                return;
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Form Not Saved Properly. Press Save Form Again...');", true);
        }
    }
}
