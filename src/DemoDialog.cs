/*
 * Shows a small fixed-size dialog with a product label, a borderless company text box and an OK
 * button that closes it. The dialog is centred on screen and kept on top. InitializeComponent
 * fills the two text controls with placeholder text, so code in the same assembly overwrites them
 * through their internal fields after construction and before showing the dialog.
 */
namespace Zalvevik
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for DemoDialog.
    /// </summary>
    public class DemoDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// The OK button. Its Click handler closes the form, and it is anchored bottom-right so it
        /// keeps that corner if the client area grows.
        /// </summary>
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Internal so other code in the assembly can set the company text directly. It uses the
        /// control background colour and no border so it reads like plain text.
        /// </summary>
        internal System.Windows.Forms.RichTextBox textCompany;
        /// <summary>
        /// Internal like textCompany. It is anchored on all four sides, so it stretches with the
        /// form.
        /// </summary>
        internal System.Windows.Forms.Label textProduct;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public DemoDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The owned components are released only on an explicit Dispose, not when called from
            // a finalizer. base.Dispose runs in both cases.
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.textCompany = new System.Windows.Forms.RichTextBox();
            this.textProduct = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this.button1.Location = new System.Drawing.Point(226, 112);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(88, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "&OK";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textCompany
            // 
            this.textCompany.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.textCompany.BackColor = System.Drawing.SystemColors.Control;
            this.textCompany.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textCompany.Cursor = System.Windows.Forms.Cursors.Default;
            this.textCompany.Location = new System.Drawing.Point(8, 80);
            this.textCompany.Name = "textCompany";
            this.textCompany.Size = new System.Drawing.Size(200, 56);
            this.textCompany.TabIndex = 3;
            this.textCompany.Text = "richTextBox2";
            // 
            // textProduct
            // 
            this.textProduct.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this.textProduct.Location = new System.Drawing.Point(8, 8);
            this.textProduct.Name = "textProduct";
            this.textProduct.Size = new System.Drawing.Size(306, 64);
            this.textProduct.TabIndex = 4;
            this.textProduct.Text = "label1";
            // 
            // DemoDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(322, 143);
            this.ControlBox = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                          this.textProduct,
                                          this.textCompany,
                                          this.button1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DemoDialog";
            this.ShowInTaskbar = false;
            this.Text = "Demo Product";
            this.ResumeLayout(false);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }
        #endregion

        /// <summary>
        /// button1
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button1_Click(object sender, System.EventArgs e)
        {
            // close Dialog
            this.Close();
        }
    }
}
