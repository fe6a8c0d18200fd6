/*
 * Sends one SetOTP command and shows the tag's reply. Run merges the flag boxes and operation mode
 * into a request flag and parses the UID. It also turns the lock box and the lock choice into an
 * OTP mode byte. The shared ClassLANRELIX_ISO15693 instance then builds the frame, polls the
 * reader and takes a status line in its log, and the first reply byte decides success. The
 * operation-mode combo enables the UID row only in Address Mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Panel for the SetOTP command. SetClassLANRELIX_ISO15693 must be called before Run, which
	/// uses that instance to convert, send and write the shared log.
	/// </summary>
	public class Form_ISO15693_SetOTP : Form
	{
		/// <summary>
		/// Run also reads SaveUID from this instance and appends its status lines to the instance's
		/// TextBoxLog.
		/// </summary>
		private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

		private GroupBox groupBox_Resp;

		private GroupBox groupBox_Send;

		private GroupBox groupBox2;

		private Label label1;

		private ComboBox Checkbox_SendOTP_MODE;

		private CheckBox Checkbox_LockOTP;

		private GroupBox groupBox1;

		private Label label20;

		private ComboBox ComboBox_OptMode;

		private CheckBox Checkbox_ProtoExtFlag;

		private CheckBox Checkbox_Option_Flag;

		private CheckBox Checkbox_RFU_Flag;

		private TextBox Textbox_SendUID;

		private Label label_UID;

		private RichTextBox richTextBox_Resp;

		private CheckBox checkBox_LoadSavedUID;


		private IContainer components = null;

		public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}

		/// <summary>
		/// Returns 1 on a completed exchange whose reply status is 01. Returns 0 on a UID parse
		/// failure, on no communication, or on a tag error status. PollingCmd's -1, -2 and -3 pass
		/// through unchanged.
		/// </summary>
		public int Run()
		{
			ushort TxCmd = 0;
			byte[] TxData = new byte[256];
			int TxLen = 0;
			ushort RxCmd = 0;
			byte[] RxData = new byte[256];
			int RxLen = 0;
			byte ReqFlag = 0;
			byte[] UID = new byte[8];
			int UIDLen = 0;
			byte OTPMode = 0;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.Refresh();
			// The constructor ticks this box, so by default the saved UID overwrites the typed one
			// before every send.
			if (this.checkBox_LoadSavedUID.Checked)
			{
				this.Textbox_SendUID.Text = this.LANRELIX_ISO15693.SaveUID;
			}
			// Combo indexes are cast directly to enums here and at the OTP mode step, so each item
			// list's order must stay aligned with OperationMode and OTPLockMode.
			this.LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(this.Checkbox_RFU_Flag.Checked, this.Checkbox_Option_Flag.Checked, this.Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)this.ComboBox_OptMode.SelectedIndex, ref ReqFlag);
			// This runs in every operation mode, so a result of 0 or -1 stops the send even in Non
			// Address Mode. MaxLength 16 means 16 hex digits, which fill the 8 bytes of UID.
			int ret = this.LANRELIX_ISO15693.ConvertHexStr2ByteArray(this.Textbox_SendUID.Text, ref UID, ref UIDLen);
			if (ret == 0)
			{
				return 0;
			}
			if (ret == -1)
			{
				return 0;
			}
			// The lock box and the chosen page are combined into the single OTPMode byte that
			// TYPESICCus_SetOTP_CONVTX takes.
			this.LANRELIX_ISO15693.ASTFUNC_CONV_OTPMode(this.Checkbox_LockOTP.Checked, (ClassLANRELIX_ISO15693.OTPLockMode)this.Checkbox_SendOTP_MODE.SelectedIndex, ref OTPMode);
			this.LANRELIX_ISO15693.TYPESICCus_SetOTP_CONVTX(ReqFlag, UID, OTPMode, ref TxCmd, ref TxData, ref TxLen);
			ret = this.LANRELIX_ISO15693.PollingCmd(TxCmd, TxData, TxLen, ref RxCmd, ref RxData, ref RxLen);
			// A result outside these five codes adds no log line but is still returned to the
			// caller.
			switch (ret)
			{
			case 0:
				this.LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
				break;
			case 1:
				this.LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
				break;
			case -3:
				this.LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
				break;
			case -2:
				this.LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
				break;
			case -1:
				this.LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
				break;
			}
			this.LANRELIX_ISO15693.TextBoxLog.SelectionStart = this.LANRELIX_ISO15693.TextBoxLog.Text.Length;
			this.LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
			this.LANRELIX_ISO15693.TextBoxLog.Refresh();
			// Non-1 results return before the reply is read, so the response box stays cleared.
			if (ret != 1)
			{
				return ret;
			}
			else
			{
				string RespText = "";
				// Example: with RxLen 2 and RxData {0F, 12}, the box shows "Response> 0F - Resp
				// Err" and "Err Data> 12". With RxLen 1, only the status line appears.
				if (RxData[0] != 1)
				{
					RespText = RespText + "Response> " + Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
					if (RxLen > 1)
					{
						RespText = RespText + "Err Data> " + BitConverter.ToString(RxData, 1, RxLen - 1).Replace("-", "") + "\r\n";
					}
					ret = 0;
				}
				else
				{
					RespText = "Response> 01 - Resp OK\r\n";
					ret = 1;
				}
				this.richTextBox_Resp.Text = RespText;
				this.richTextBox_Resp.Refresh();
				return ret;
			}
		}

		public Form_ISO15693_SetOTP()
		{
			this.InitializeComponent();
			this.ComboBox_OptMode.SelectedIndex = 0;
			// The panel starts on the first lock choice, "Not Lock".
			this.Checkbox_SendOTP_MODE.SelectedIndex = 0;
			this.checkBox_LoadSavedUID.Checked = true;
		}

		private void checkBox13_CheckedChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// This disables the UID row rather than hiding it, and enables it only at index 1, Address
		/// Mode.
		/// </summary>
		private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.ComboBox_OptMode.SelectedIndex == 1)
			{
				this.label_UID.Enabled = true;
				this.Textbox_SendUID.Enabled = true;
			}
			else
			{
				this.label_UID.Enabled = false;
				this.Textbox_SendUID.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a borderless 260x510 form: the send group holds the flags, the UID box limited to
		/// 16 characters and the OTP mode group, and the response group sits below it.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox_Resp = new GroupBox();
			this.richTextBox_Resp = new RichTextBox();
			this.groupBox_Send = new GroupBox();
			this.groupBox2 = new GroupBox();
			this.checkBox_LoadSavedUID = new CheckBox();
			this.label1 = new Label();
			this.Checkbox_SendOTP_MODE = new ComboBox();
			this.Checkbox_LockOTP = new CheckBox();
			this.groupBox1 = new GroupBox();
			this.label20 = new Label();
			this.ComboBox_OptMode = new ComboBox();
			this.Checkbox_ProtoExtFlag = new CheckBox();
			this.Checkbox_Option_Flag = new CheckBox();
			this.Checkbox_RFU_Flag = new CheckBox();
			this.Textbox_SendUID = new TextBox();
			this.label_UID = new Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new Point(8, 248);
			this.groupBox_Resp.Margin = new Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new Padding(2);
			this.groupBox_Resp.Size = new Size(246, 256);
			this.groupBox_Resp.TabIndex = 67;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "SetOTP Cmd Response";
			this.richTextBox_Resp.Location = new Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new Size(224, 232);
			this.richTextBox_Resp.TabIndex = 4;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			this.groupBox_Send.Controls.Add(this.groupBox2);
			this.groupBox_Send.Controls.Add(this.groupBox1);
			this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
			this.groupBox_Send.Controls.Add(this.label_UID);
			this.groupBox_Send.Location = new Point(8, 8);
			this.groupBox_Send.Margin = new Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new Padding(2);
			this.groupBox_Send.Size = new Size(246, 232);
			this.groupBox_Send.TabIndex = 68;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "SetOTP Cmd ";
			this.groupBox2.Controls.Add(this.checkBox_LoadSavedUID);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.Checkbox_SendOTP_MODE);
			this.groupBox2.Controls.Add(this.Checkbox_LockOTP);
			this.groupBox2.Location = new Point(8, 152);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new Size(232, 64);
			this.groupBox2.TabIndex = 45;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "OTP Mode";
			this.checkBox_LoadSavedUID.AutoSize = true;
			this.checkBox_LoadSavedUID.ForeColor = Color.DarkOrange;
			this.checkBox_LoadSavedUID.Location = new Point(128, 8);
			this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
			this.checkBox_LoadSavedUID.Size = new Size(103, 17);
			this.checkBox_LoadSavedUID.TabIndex = 65;
			this.checkBox_LoadSavedUID.Text = "Load SavedUID";
			this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
			this.label1.AutoSize = true;
			this.label1.Location = new Point(8, 40);
			this.label1.Margin = new Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new Size(34, 13);
			this.label1.TabIndex = 19;
			this.label1.Text = "Mode";
			this.Checkbox_SendOTP_MODE.FormattingEnabled = true;
			this.Checkbox_SendOTP_MODE.Items.AddRange(new object[]
			{
				"Not Lock",
				"Lock Page 0 (Address   0 - 15)",
				"Lock Page 1 (Address 16 - 31)"
			});
			this.Checkbox_SendOTP_MODE.Location = new Point(56, 32);
			this.Checkbox_SendOTP_MODE.Margin = new Padding(2);
			this.Checkbox_SendOTP_MODE.Name = "Checkbox_SendOTP_MODE";
			this.Checkbox_SendOTP_MODE.Size = new Size(168, 21);
			this.Checkbox_SendOTP_MODE.TabIndex = 18;
			this.Checkbox_LockOTP.AutoSize = true;
			this.Checkbox_LockOTP.Location = new Point(8, 16);
			this.Checkbox_LockOTP.Margin = new Padding(2);
			this.Checkbox_LockOTP.Name = "Checkbox_LockOTP";
			this.Checkbox_LockOTP.Size = new Size(109, 17);
			this.Checkbox_LockOTP.TabIndex = 14;
			this.Checkbox_LockOTP.Text = "Check Lock OTP";
			this.Checkbox_LockOTP.UseVisualStyleBackColor = true;
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.ComboBox_OptMode);
			this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
			this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
			this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
			this.groupBox1.Location = new Point(8, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(232, 104);
			this.groupBox1.TabIndex = 44;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Non Inventory Mode";
			this.label20.AutoSize = true;
			this.label20.Location = new Point(8, 80);
			this.label20.Margin = new Padding(2, 0, 2, 0);
			this.label20.Name = "label20";
			this.label20.Size = new Size(83, 13);
			this.label20.TabIndex = 17;
			this.label20.Text = "Operation Mode";
			this.ComboBox_OptMode.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox_OptMode.FormattingEnabled = true;
			this.ComboBox_OptMode.Items.AddRange(new object[]
			{
				"Non Address Mode",
				"Address Mode",
				"Select Mode"
			});
			this.ComboBox_OptMode.Location = new Point(104, 80);
			this.ComboBox_OptMode.Margin = new Padding(2);
			this.ComboBox_OptMode.Name = "ComboBox_OptMode";
			this.ComboBox_OptMode.Size = new Size(120, 21);
			this.ComboBox_OptMode.TabIndex = 16;
			this.ComboBox_OptMode.SelectedIndexChanged += new EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
			this.Checkbox_ProtoExtFlag.AutoSize = true;
			this.Checkbox_ProtoExtFlag.Location = new Point(8, 60);
			this.Checkbox_ProtoExtFlag.Margin = new Padding(2);
			this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
			this.Checkbox_ProtoExtFlag.Size = new Size(137, 17);
			this.Checkbox_ProtoExtFlag.TabIndex = 15;
			this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
			this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
			this.Checkbox_Option_Flag.AutoSize = true;
			this.Checkbox_Option_Flag.Location = new Point(8, 38);
			this.Checkbox_Option_Flag.Margin = new Padding(2);
			this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
			this.Checkbox_Option_Flag.Size = new Size(80, 17);
			this.Checkbox_Option_Flag.TabIndex = 14;
			this.Checkbox_Option_Flag.Text = "Option Flag";
			this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
			this.Checkbox_Option_Flag.CheckedChanged += new EventHandler(this.checkBox13_CheckedChanged);
			this.Checkbox_RFU_Flag.AutoSize = true;
			this.Checkbox_RFU_Flag.Location = new Point(8, 16);
			this.Checkbox_RFU_Flag.Margin = new Padding(2);
			this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
			this.Checkbox_RFU_Flag.Size = new Size(71, 17);
			this.Checkbox_RFU_Flag.TabIndex = 13;
			this.Checkbox_RFU_Flag.Text = "RFU Flag";
			this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
			this.Textbox_SendUID.Location = new Point(112, 128);
			this.Textbox_SendUID.Margin = new Padding(2);
			this.Textbox_SendUID.MaxLength = 16;
			this.Textbox_SendUID.Name = "Textbox_SendUID";
			this.Textbox_SendUID.Size = new Size(120, 20);
			this.Textbox_SendUID.TabIndex = 43;
			this.label_UID.AutoSize = true;
			this.label_UID.Location = new Point(16, 128);
			this.label_UID.Margin = new Padding(2, 0, 2, 0);
			this.label_UID.Name = "label_UID";
			this.label_UID.Size = new Size(26, 13);
			this.label_UID.TabIndex = 42;
			this.label_UID.Text = "UID";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(260, 510);
			base.Controls.Add(this.groupBox_Resp);
			base.Controls.Add(this.groupBox_Send);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Name = "Form_ISO15693_SetOTP";
			this.Text = "Form_ISO15693_SetOTP";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
