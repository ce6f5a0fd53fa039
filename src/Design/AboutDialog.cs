/*
 * Builds an About box with a picture strip across the top, a version label and a read-only company
 * text box side by side, a read-only message area and an OK button. The five-argument constructor
 * runs InitializeComponent first, then sends each argument through a property that writes straight
 * into a control. The properties hold no state of their own and return whatever the control
 * currently shows. The OK button carries DialogResult.Cancel and is the form's CancelButton, so it
 * and Escape both close the dialog when it is shown modally. Clicking a link in the company text
 * passes that link text to Process.Start.
 */
namespace Zalvevik.Design
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for AboutDialog.
    /// </summary>
    public class AboutDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.PictureBox picture;
        private System.Windows.Forms.RichTextBox textbox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Backs CompanyText. Its LinkClicked event is wired to the handler at the bottom of the
        /// class, which launches the clicked link.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AboutDialog(string Caption, string CompanyText, string VersionText, string Message, Image Image)
        {
            // Required for Designer support
            InitializeComponent();

            // Add Image to picture
            this.Image = Image;

            // These property setters write into controls created by InitializeComponent above.
            // Calling them earlier would dereference null fields.
            this.Message = Message;
            // The caption goes to the form's own title bar rather than to a control.
            this.Text = Caption;
            this.VersionText = VersionText;
            this.CompanyText = CompanyText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose call. base.Dispose is
            // always reached.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Image property
        /// </summary>
        public Image Image
        {
            // Reads and writes go straight to the PictureBox, and the dialog keeps no separate
            // reference to the image.
            get
            {
                return picture.Image;
            }
            set
            {
                picture.Image = value;
            }
        }

        /// <summary>
        /// RichTextbox text
        /// </summary>
        public string Message
        {
            // Backs the read-only message area, so the user can select the text but not edit it.
            get
            {
                return textbox.Text;
            }
            set
            {
                textbox.Text = value;
            }
        }

        /// <summary>
        /// Label text
        /// </summary>
        public string VersionText
        {
            get
            {
                return label1.Text;
            }
            // label1 has UseMnemonic turned off, so an ampersand in the version text is shown
            // literally instead of marking an access key.
            set
            {
                label1.Text = value;
            }
        }

        /// <summary>
        /// Backs the borderless company text box. Any link the box detects in this text becomes
        /// clickable through the LinkClicked handler.
        /// </summary>
        public string CompanyText
        {
            get
            {
                return richTextBox1.Text;
            }
            set
            {
                richTextBox1.Text = value;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.picture = new System.Windows.Forms.PictureBox();
            this.textbox = new System.Windows.Forms.RichTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonOK.Location = new System.Drawing.Point(336, 360);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            // 
            // picture
            // 
            this.picture.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.picture.Location = new System.Drawing.Point(8, 8);
            this.picture.Name = "picture";
            this.picture.Size = new System.Drawing.Size(400, 96);
            this.picture.TabIndex = 1;
            this.picture.TabStop = false;
            // 
            // textbox
            // 
            this.textbox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textbox.Cursor = System.Windows.Forms.Cursors.Default;
            this.textbox.Location = new System.Drawing.Point(8, 200);
            this.textbox.Name = "textbox";
            this.textbox.ReadOnly = true;
            this.textbox.Size = new System.Drawing.Size(402, 152);
            this.textbox.TabIndex = 1;
            this.textbox.TabStop = false;
            this.textbox.Text = "";
            // 
            // label1
            // 
            this.label1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Location = new System.Drawing.Point(8, 120);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(224, 64);
            this.label1.TabIndex = 2;
            this.label1.Text = "label1";
            this.label1.UseMnemonic = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Cursor = System.Windows.Forms.Cursors.Default;
            this.richTextBox1.Location = new System.Drawing.Point(240, 120);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(168, 64);
            this.richTextBox1.TabIndex = 3;
            this.richTextBox1.TabStop = false;
            this.richTextBox1.Text = "richTextBox1";
            this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.LinkClicked);
            // 
            // AboutDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.buttonOK;
            this.ClientSize = new System.Drawing.Size(418, 391);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.richTextBox1,
            this.label1,
            this.picture,
            this.buttonOK,
            this.textbox});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Handle LinkClick for richTextBox1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
        {
            // we pass LinkText to Process.Start
            System.Diagnostics.Process.Start(e.LinkText);
        }
    }
}
