/*
 * Shows an empty borderless placeholder panel offering the same setter and Run methods as the
 * command panels. Its setters ignore their arguments, and Run performs no communication.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class Form_blank : Form
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(482, 714);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_blank";
            this.Text = "Form_blank";
            this.ResumeLayout(false);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Accepts the protocol object only to match the other panels; nothing is stored.
        /// </summary>
        public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
        {

        }
        public void SetClassLANRELIX_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {

        }
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {

        }
        /// <summary>
        /// Always reports success (1) without sending anything.
        /// </summary>
        public int Run()
        {
            return 1;
        }



        #region Windows Form Designer generated code


        #endregion
        public Form_blank()
        {

            InitializeComponent();

        }

    }

}
