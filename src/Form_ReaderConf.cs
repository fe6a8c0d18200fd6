/*
 * Configures a reader through the ClassLANRELIX_Device_Fn passed to the constructor, covering two
 * settings: a one-byte device ID and an RF driver mode, each of which can be written or read. All
 * four button handlers follow the same path. Each builds a request with a *_CONVTX method into
 * fresh 256-byte buffers, exchanges it with PollingCmd, and appends a status line to the object's
 * shared log box, scrolling to it. Only the two read handlers then decode the reply with a
 * *_CONVRX method and show the value in a disabled control. Any failure ends a handler early and
 * leaves the form's fields as they were.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WindowsApplication1;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ReaderConf.
	/// </summary>
	public class Form_ReaderConf : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every handler uses this without checking, so it must be non-null from construction on.
        /// </summary>
        internal ClassLANRELIX_Device_Fn LANRELIX_Device_Fn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_GetDeviceID;
        private System.Windows.Forms.Button button_SetDeviceID;
        /// <summary>
        /// Disabled, so it serves only to display the ID read from the device.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_GetDevID;
        /// <summary>
        /// MaxLength 2 limits input to two hex characters, such as "1F", which is enough for one
        /// byte.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_SetDevID;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_WriteRFDriverConf;
        private System.Windows.Forms.Button button_ReadRFDriverConf;
        /// <summary>
        /// Disabled, so it serves only to display the mode read from the device.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_ReadRFDriverConf;
        private System.Windows.Forms.Button button_WriteRFDriverConf;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBox_GetDevID = new System.Windows.Forms.TextBox();
            this.textBox_SetDevID = new System.Windows.Forms.TextBox();
            this.button_GetDeviceID = new System.Windows.Forms.Button();
            this.button_SetDeviceID = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.button_ReadRFDriverConf = new System.Windows.Forms.Button();
            this.comboBox_ReadRFDriverConf = new System.Windows.Forms.ComboBox();
            this.button_WriteRFDriverConf = new System.Windows.Forms.Button();
            this.comboBox_WriteRFDriverConf = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_GetDevID);
            this.groupBox1.Controls.Add(this.textBox_SetDevID);
            this.groupBox1.Controls.Add(this.button_GetDeviceID);
            this.groupBox1.Controls.Add(this.button_SetDeviceID);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(464, 56);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Device ID";
            // 
            // textBox_GetDevID
            // 
            this.textBox_GetDevID.Enabled = false;
            this.textBox_GetDevID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textBox_GetDevID.Location = new System.Drawing.Point(240, 16);
            this.textBox_GetDevID.MaxLength = 2;
            this.textBox_GetDevID.Name = "textBox_GetDevID";
            this.textBox_GetDevID.Size = new System.Drawing.Size(112, 31);
            this.textBox_GetDevID.TabIndex = 3;
            this.textBox_GetDevID.Text = "00";
            this.textBox_GetDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // textBox_SetDevID
            // 
            this.textBox_SetDevID.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.textBox_SetDevID.Location = new System.Drawing.Point(8, 16);
            this.textBox_SetDevID.MaxLength = 2;
            this.textBox_SetDevID.Name = "textBox_SetDevID";
            this.textBox_SetDevID.Size = new System.Drawing.Size(112, 31);
            this.textBox_SetDevID.TabIndex = 2;
            this.textBox_SetDevID.Text = "00";
            this.textBox_SetDevID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // button_GetDeviceID
            // 
            this.button_GetDeviceID.Location = new System.Drawing.Point(360, 16);
            this.button_GetDeviceID.Name = "button_GetDeviceID";
            this.button_GetDeviceID.Size = new System.Drawing.Size(96, 32);
            this.button_GetDeviceID.TabIndex = 1;
            this.button_GetDeviceID.Text = "Get Device ID";
            this.button_GetDeviceID.UseVisualStyleBackColor = true;
            this.button_GetDeviceID.Click += new System.EventHandler(this.button_GetDeviceID_Click);
            // 
            // button_SetDeviceID
            // 
            this.button_SetDeviceID.Location = new System.Drawing.Point(128, 16);
            this.button_SetDeviceID.Name = "button_SetDeviceID";
            this.button_SetDeviceID.Size = new System.Drawing.Size(104, 32);
            this.button_SetDeviceID.TabIndex = 0;
            this.button_SetDeviceID.Text = "Set Device ID";
            this.button_SetDeviceID.UseVisualStyleBackColor = true;
            this.button_SetDeviceID.Click += new System.EventHandler(this.button_SetDeviceID_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.button_ReadRFDriverConf);
            this.groupBox2.Controls.Add(this.comboBox_ReadRFDriverConf);
            this.groupBox2.Controls.Add(this.button_WriteRFDriverConf);
            this.groupBox2.Controls.Add(this.comboBox_WriteRFDriverConf);
            this.groupBox2.Location = new System.Drawing.Point(8, 72);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(464, 72);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RF Driver Configulation";
            // 
            // button_ReadRFDriverConf
            // 
            this.button_ReadRFDriverConf.Location = new System.Drawing.Point(360, 40);
            this.button_ReadRFDriverConf.Name = "button_ReadRFDriverConf";
            this.button_ReadRFDriverConf.Size = new System.Drawing.Size(96, 24);
            this.button_ReadRFDriverConf.TabIndex = 3;
            this.button_ReadRFDriverConf.Text = "Read";
            this.button_ReadRFDriverConf.UseVisualStyleBackColor = true;
            this.button_ReadRFDriverConf.Click += new System.EventHandler(this.button_ReadRFDriverConf_Click);
            // 
            // comboBox_ReadRFDriverConf
            // 
            this.comboBox_ReadRFDriverConf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ReadRFDriverConf.Enabled = false;
            this.comboBox_ReadRFDriverConf.FormattingEnabled = true;
            this.comboBox_ReadRFDriverConf.Items.AddRange(new object[] {
            "Differential Close Coupling Network with internal envelope",
            "Differential Close Coupling Network with external envelope",
            "Single-ended Drive with external envelope",
            "50 ohm output from Class-E driver with external envelope"});
            this.comboBox_ReadRFDriverConf.Location = new System.Drawing.Point(8, 40);
            this.comboBox_ReadRFDriverConf.Name = "comboBox_ReadRFDriverConf";
            this.comboBox_ReadRFDriverConf.Size = new System.Drawing.Size(344, 21);
            this.comboBox_ReadRFDriverConf.TabIndex = 2;
            // 
            // button_WriteRFDriverConf
            // 
            this.button_WriteRFDriverConf.Location = new System.Drawing.Point(360, 16);
            this.button_WriteRFDriverConf.Name = "button_WriteRFDriverConf";
            this.button_WriteRFDriverConf.Size = new System.Drawing.Size(96, 24);
            this.button_WriteRFDriverConf.TabIndex = 1;
            this.button_WriteRFDriverConf.Text = "Write";
            this.button_WriteRFDriverConf.UseVisualStyleBackColor = true;
            this.button_WriteRFDriverConf.Click += new System.EventHandler(this.button_WriteRFDriverConf_Click);
            // 
            // comboBox_WriteRFDriverConf
            // 
            this.comboBox_WriteRFDriverConf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_WriteRFDriverConf.FormattingEnabled = true;
            this.comboBox_WriteRFDriverConf.Items.AddRange(new object[] {
            "Differential Close Coupling Network with internal envelope",
            "Differential Close Coupling Network with external envelope",
            "Single-ended Drive with external envelope",
            "50 ohm output from Class-E driver with external envelope"});
            this.comboBox_WriteRFDriverConf.Location = new System.Drawing.Point(8, 16);
            this.comboBox_WriteRFDriverConf.Name = "comboBox_WriteRFDriverConf";
            this.comboBox_WriteRFDriverConf.Size = new System.Drawing.Size(344, 21);
            this.comboBox_WriteRFDriverConf.TabIndex = 0;
            // 
            // Form_ReaderConf
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 714);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ReaderConf";
            this.Text = "Form_ReaderConf";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		private System.ComponentModel.IContainer components = null;

		internal Form_ReaderConf(ClassLANRELIX_Device_Fn myLANRELIX_Device_Fn)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            LANRELIX_Device_Fn = myLANRELIX_Device_Fn;

			// Position 0 is selected so the write handler's enum cast always has a valid index.
			// The read list shows entry 0 until a read succeeds.
			comboBox_WriteRFDriverConf.SelectedIndex=0;
			comboBox_ReadRFDriverConf.SelectedIndex=0;
		}

		private void button_SetDeviceID_Click(object sender, System.EventArgs e)
		{
			ushort TxBuffLen_Pck = 0;
			byte[] TxBuff_Pck = new byte[256];
			int TxBuffIndx_Pck=0;
			
			ushort RxBuffLen_Pck = 0; 
			byte[] RxBuff_Pck = new byte[256];
			int RxBuffLen=0;

			int Ret, StatusFlag;
			byte SetDeviceID=0;

			// Parses the typed text into one byte. A result of 0 or -1 stops the handler before
			// anything is sent; any other result continues.
			Ret=LANRELIX_Device_Fn.ConvertHexStr2Byte(textBox_SetDevID.Text, ref SetDeviceID);
			if(Ret==0)
				return;
			if(Ret==-1)
			{
				return;
			}

            // Fills the transmit buffer, its length and its index, which PollingCmd then sends.
            LANRELIX_Device_Fn.SetDevID_CONVTX(SetDeviceID, ref TxBuffLen_Pck, ref TxBuff_Pck, ref TxBuffIndx_Pck);

            // A return of 1 means success, and 0, -1, -2 and -3 each log a failure reason. Any
            // other value adds no log line.
            StatusFlag = LANRELIX_Device_Fn.PollingCmd(TxBuffLen_Pck, TxBuff_Pck, TxBuffIndx_Pck, ref RxBuffLen_Pck, ref RxBuff_Pck, ref RxBuffLen);
            switch (StatusFlag)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view; Refresh
            // repaints before the handler continues.
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();

			// Setting the ID decodes no reply, so the log line is the only feedback.
			if(StatusFlag!=1)
			{
				
				return;
			}
		}

		private void button_GetDeviceID_Click(object sender, System.EventArgs e)
		{
			ushort TxBuffLen_Pck = 0;
			byte[] TxBuff_Pck = new byte[256];
			int TxBuffIndx_Pck=0;
			
			ushort RxBuffLen_Pck = 0; 
			byte[] RxBuff_Pck = new byte[256];
			int RxBuffLen=0;

			int StatusFlag;
			byte GetDeviceID=0;


            // This request carries no data from the form.
            LANRELIX_Device_Fn.GetDevID_CONVTX(ref TxBuffLen_Pck, ref TxBuff_Pck, ref TxBuffIndx_Pck);

            StatusFlag = LANRELIX_Device_Fn.PollingCmd(TxBuffLen_Pck, TxBuff_Pck, TxBuffIndx_Pck, ref RxBuffLen_Pck, ref RxBuff_Pck, ref RxBuffLen);
            switch (StatusFlag)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();

			if(StatusFlag!=1)
				return;

            // Decoding happens only after status 1 and reads the buffer and length that PollingCmd
            // filled in.
            StatusFlag = LANRELIX_Device_Fn.GetDevID_CONVRX(RxBuff_Pck, RxBuffLen, ref GetDeviceID);
			if(StatusFlag==1)
			{
				// Shows the ID as two uppercase hex digits; for example, 10 gives "0A".
				textBox_GetDevID.Text=Convert.ToString(GetDeviceID, 16).ToUpper().PadLeft(2, '0');
			}
			else
			{
				
				return;
			}	
			
			
		}

		private void button_WriteRFDriverConf_Click(object sender, System.EventArgs e)
		{
			ushort TxBuffLen_Pck = 0;
			byte[] TxBuff_Pck = new byte[256];
			int TxBuffIndx_Pck=0;
			
			ushort RxBuffLen_Pck = 0; 
			byte[] RxBuff_Pck = new byte[256];
			int RxBuffLen=0;

			int StatusFlag;


            // The list index is cast directly to RFDriverConfMode, so the four items must stay in
            // the enum's value order.
            LANRELIX_Device_Fn.WriteRFDriverConf_CONVTX((ClassLANRELIX_Device_Fn.RFDriverConfMode)(comboBox_WriteRFDriverConf.SelectedIndex),
                                                    ref TxBuffLen_Pck, ref TxBuff_Pck, ref TxBuffIndx_Pck);

            StatusFlag = LANRELIX_Device_Fn.PollingCmd(TxBuffLen_Pck, TxBuff_Pck, TxBuffIndx_Pck, ref RxBuffLen_Pck, ref RxBuff_Pck, ref RxBuffLen);
            switch (StatusFlag)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();

			if(StatusFlag!=1)
			{
				
				return;
			}

		}

		private void button_ReadRFDriverConf_Click(object sender, System.EventArgs e)
		{
			ushort TxBuffLen_Pck = 0;
			byte[] TxBuff_Pck = new byte[256];
			int TxBuffIndx_Pck=0;
			
			ushort RxBuffLen_Pck = 0; 
			byte[] RxBuff_Pck = new byte[256];
			int RxBuffLen=0;

			int StatusFlag;
            // The variable needs a starting value because it is passed by ref; it is shown only if
            // decoding succeeds.
            ClassLANRELIX_Device_Fn.RFDriverConfMode GetRFDriverConf=ClassLANRELIX_Device_Fn.RFDriverConfMode.DRIVER_CONFIG_X_CC;



            LANRELIX_Device_Fn.ReadRFDriverConf_CONVTX(ref TxBuffLen_Pck, ref TxBuff_Pck, ref TxBuffIndx_Pck);

            StatusFlag = LANRELIX_Device_Fn.PollingCmd(TxBuffLen_Pck, TxBuff_Pck, TxBuffIndx_Pck, ref RxBuffLen_Pck, ref RxBuff_Pck, ref RxBuffLen);
            switch (StatusFlag)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();

			if(StatusFlag!=1)
				return;

            // A result other than 1 leaves the read list unchanged.
            StatusFlag = LANRELIX_Device_Fn.ReadRFDriverConf_CONVRX(RxBuff_Pck, RxBuffLen, ref GetRFDriverConf);
			if(StatusFlag==1)
			{
                // The decoded mode becomes a list index, so it must be 0 to 3, matching the four
                // entries, because SelectedIndex rejects any other position.
                comboBox_ReadRFDriverConf.SelectedIndex = (byte)(GetRFDriverConf);
			}
			else
			{
				return;
			}	
			
		}

	}
}
