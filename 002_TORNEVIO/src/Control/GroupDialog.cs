/*
 * Modal form for entering a group's name and remark under a parent group that is shown but not
 * editable. The caller sets GroupName, Remark and ParentGroup before showing it, and Load copies
 * them into the text boxes. A Yes click with a non-blank name writes the trimmed name and remark
 * back to the properties and closes the form with DialogResult.Yes.
 */
using System;
using System.Windows.Forms;
using COM.Control;
using COM.Library;
using Message = COM.Control.Message;

namespace TORNEVIO.Control
{
    public partial class GroupDialog : Base
    {
        //###########################################################################
        //Public interface
        //###########################################################################
        public string GroupName { get; set; }
        public string Remark { get; set; }
        /// <summary>
        /// Shown only, because its text box is read-only, and this value is never read back from
        /// the form.
        /// </summary>
        public string ParentGroup { get; set; }

        //###########################################################################
        //Constructor
        //###########################################################################
        public GroupDialog()
        {
            // The controls must exist before RegionEvent attaches handlers to btnYes and btnNo.
            InitializeComponent();
            FormatVariable();
            RegionEvent();
        }
        //###########################################################################
        //Format
        //###########################################################################
        private void FormatVariable()
        {
            FormatConfig();
        }
        //###########################################################################
        //RegionEvent
        //###########################################################################
        private void RegionEvent()
        {
            this.Load += new EventHandler(Control_Load);
            btnYes.Click += new EventHandler(btnYes_Click);
            btnNo.Click += new EventHandler(btnNo_Click);

        }
        //###########################################################################
        //Format
        //###########################################################################
        private void FormatControl()
        {
            LangHelper lang = new LangHelper();
            lang.SetLanguage(this, AppLang, LangPath);
            // Values are copied here at Load rather than in the constructor, so properties set
            // after construction but before ShowDialog still appear.
            txtGroupName.Text = GroupName;
            txtRemark.Text = Remark;
            txtParentGroup.Text = ParentGroup;
        }
        //###########################################################################
        //Event
        //###########################################################################
        private void Control_Load(object sender, EventArgs e)
        {
            FormatControl();
        }
        void btnYes_Click(object sender, EventArgs e)
        {
            // btnYes carries DialogResult.Yes from the designer, which would close the form;
            // resetting it to None keeps the form open when the check below fails.
            DialogResult = DialogResult.None;
            // A name of only spaces counts as empty: "  " trims to "" and shows the CHK_EMPTY
            // warning.
            if (txtGroupName.Text.Trim() == string.Empty)
            {
                Message msg = new Message("CHK_EMPTY", "TIT_WARNING", lblGroupName.Name);
                msg.ShowDialog(this);
                return;
            }
            // ParentGroup is not written back; only these two values change.
            GroupName = txtGroupName.Text.Trim();
            Remark = txtRemark.Text.Trim();
            DialogResult = DialogResult.Yes;
        }
        void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
