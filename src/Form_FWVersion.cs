/*
 * Shows a reader's four-byte firmware version in a fixed dialog. Before the form loads, the caller
 * must register a fetch delegate through SetRun_GetFW_Version, because the Load handler calls that
 * delegate without checking it. On load, the label shows a waiting message and the delegate fills
 * a fresh 4-byte buffer. A return value of 1 shows the bytes as a dotted version; any other value
 * tells the user to check the port.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WindowsApplication1;

namespace WindowsApplication1
{
    public class Form_FWVersion : System.Windows.Forms.Form
    {
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label_FWVersion;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set only by SetRun_GetFW_Version and called once, in the Load handler.
        /// </summary>
        private Run_GetFW_Version TempRun_GetFW_Version;
        private byte[] SaveFW_Version4Bytes;

        /// <summary>
        /// The callee fills the passed buffer and returns 1 on success.
        /// </summary>
        public delegate int Run_GetFW_Version(ref byte[] FW_Version4Bytes);


        public Form_FWVersion(ref byte[] FW_Version4Bytes)
        {
            InitializeComponent();
            SaveFW_Version4Bytes = FW_Version4Bytes;
        }

        public void SetRun_GetFW_VersionFunction(Run_GetFW_Version myRun_GetFW_Version)
        {
            TempRun_GetFW_Version = new Run_GetFW_Version(myRun_GetFW_Version);
        }

		private void Form_FWVersion_Load(object sender, System.EventArgs e)
		{
			int StatusFlag;
			byte[] TempBuff= new byte[4];
			string TempString="";


            label_FWVersion.Text = "Communicating ...";
            // Repaints the label before the delegate blocks the UI thread, so the waiting text is
            // actually visible.
            label_FWVersion.Refresh();

			StatusFlag = TempRun_GetFW_Version(ref TempBuff);
			if(1==StatusFlag)
			{
				// Each byte is written in decimal, padded to 3 characters and joined by dots; for
				// example, bytes 1, 2, 10 and 255 give "  1.  2. 10.255".
				TempString=TempBuff[0].ToString().PadLeft(3, ' ') + "." + TempBuff[1].ToString().PadLeft(3, ' ') + 
					       "." + TempBuff[2].ToString().PadLeft(3, ' ') + "." + TempBuff[3].ToString().PadLeft(3, ' ');

				label_FWVersion.Text=TempString;
			}
			else
			{
				label_FWVersion.Text="Please\r\nCheck Port";
			}
		}

        /// <summary>
        /// 清除任何正在使用的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows 窗體設計器產生的程式碼
        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_FWVersion));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label_FWVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(130, 53);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // label_FWVersion
            // 
            this.label_FWVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_FWVersion.Location = new System.Drawing.Point(144, 8);
            this.label_FWVersion.Name = "label_FWVersion";
            this.label_FWVersion.Size = new System.Drawing.Size(160, 56);
            this.label_FWVersion.TabIndex = 1;
            this.label_FWVersion.Text = "00.00.00.00";
            this.label_FWVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Form_FWVersion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(315, 72);
            this.Controls.Add(this.label_FWVersion);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_FWVersion";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LANRELIX HF Module Firmware Version";
            this.Load += new System.EventHandler(this.Form_FWVersion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
