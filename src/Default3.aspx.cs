/*
 * Lists the generated controls in mypages and loads the chosen one into div1. A control added in
 * code does not survive a postback, so the IsControlAdded flag in ViewState tells Page_Load to add
 * it again on each request. Button1 loads the control and locks the list, and Button2 undoes both.
 */
using System;
using System.IO;
using System.Web.UI;

namespace generate_page_runtime
{
    public partial class Default3 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Each file name, without its extension, becomes a list item, and the placeholder
                // is inserted at index 0.
                string[] files = Directory.GetFiles(Server.MapPath("mypages"), "*.ascx");
                for (int i = 0; i < files.Length; i++)
                {
                    DropDownList1.Items.Add(Path.GetFileNameWithoutExtension(files[i]));
                }
                DropDownList1.Items.Insert(0, "Select Pattern");
            }
            // Adds the selected control again on each postback after the first load.
            if (IsControlAdded)
            {
                getusercontrols();
            }
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            if (DropDownList1.SelectedItem.Text != "Select Pattern")
            {
                // This guard keeps a second copy from being added when Page_Load already added it
                // in this request.
                if (!IsControlAdded)
                    getusercontrols();
                DropDownList1.Enabled = false;
                return;
            }
            ScriptManager.RegisterStartupScript(this, this.GetType(), "showalert", "alert('Please select Proper Pattern');", true);
        }

        private void getusercontrols()
        {
            string fileName = DropDownList1.SelectedItem.Text + ".ascx";
            string controlPath = "~/mypages/" + fileName;
            div1.Controls.Add(LoadControl(controlPath));
            IsControlAdded = true;
        }

        public bool IsControlAdded
        {
            get
            {
                // A missing entry is stored as false, so later reads and casts get a real bool.
                if (ViewState["IsControlAdded"] == null)
                {
                    ViewState["IsControlAdded"] = false;
                }
                return (bool)ViewState["IsControlAdded"];
            }
            set
            {
                ViewState["IsControlAdded"] = value;
            }
        }

        protected void Button2_Click(object sender, EventArgs e)
        {
            DropDownList1.ClearSelection();
            DropDownList1.Enabled = true;
            IsControlAdded = false;
            // Clearing div1 removes the control from this response, and the false flag stops
            // Page_Load from adding it back.
            div1.Controls.Clear();
        }
    }
}
