/*
 * Modal dialog that asks for a single title. The Title property fills the text box when the form
 * loads and receives the trimmed entry when the user confirms. The constructor builds the
 * controls, applies base configuration and wires the handlers, so a caller sets Title after
 * construction but before showing the form for a preset title to appear. Yes keeps the dialog open
 * with a warning while the box is blank; No closes it with DialogResult.No.
 */
using System;
using System.Windows.Forms;
using COM.Control;
using COM.Library;
using Message = COM.Control.Message;

namespace TORNEVIO.Control
{
    public partial class TypeDialog : Base
    {
        //###########################################################################
        //Public interface
        //###########################################################################
        public string Title { get; set; }

        //###########################################################################
        //Constructor
        //###########################################################################
        public TypeDialog()
        {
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
            // Runs on Load, after any Title the caller assigned, so a preset title shows; a null
            // Title leaves the box empty.
            txtTitle.Text = Title;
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
            // Reset first so the dialog stays open when validation fails, since a modal form
            // closes as soon as DialogResult is not None.
            DialogResult = DialogResult.None;
            if (txtTitle.Text.Trim() == string.Empty)
            {
                Message msg = new Message("CHK_EMPTY", "TIT_WARNING", lblTitle.Name);
                msg.ShowDialog(this);
                return;
            }
            // Stores the trimmed text, so "  Foo " becomes "Foo"; whitespace-only input was
            // already rejected above.
            Title = txtTitle.Text.Trim();
            // Title changes only on this path; after No it keeps whatever value it had before.
            DialogResult = DialogResult.Yes;
        }
        void btnNo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }
    }
}
