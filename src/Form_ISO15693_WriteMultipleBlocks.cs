/*
 * Builds a write-multiple-blocks request for a tag through a shared ClassLANRELIX_ISO15693 object
 * and shows the reply. A host first hands in that object with SetClassLANRELIX_ISO15693 and then
 * calls Run. Run reads the flag checkboxes, the mode list, the UID, the block address, the block
 * count, the block size and the data text, and converts them to bytes. It then has the shared
 * object frame and poll the command, and writes the outcome to the shared log box and to this
 * form's response box. The mode list also decides whether the UID field is visible.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO15693_WriteMultipleBlocks.
	/// </summary>
	public class Form_ISO15693_WriteMultipleBlocks : System.Windows.Forms.Form
	{
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_BlockSize;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Textbox_NumOfBlock;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox Textbox_BlockAddr;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.TextBox Textbox_SendDataMultiBlock;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;


		/// <summary>
		/// Supplied by SetClassLANRELIX_ISO15693; Run dereferences it, so it must be set before Run
		/// is called.
		/// </summary>
		ClassLANRELIX_ISO15693	LANRELIX_ISO15693;


		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.Textbox_SendDataMultiBlock = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Textbox_BlockSize = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Textbox_NumOfBlock = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Textbox_BlockAddr = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 344);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 160);
            this.groupBox_Resp.TabIndex = 25;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "WriteMultipleBlocks Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 136);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.label5);
            this.groupBox_Send.Controls.Add(this.Textbox_SendDataMultiBlock);
            this.groupBox_Send.Controls.Add(this.label4);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockSize);
            this.groupBox_Send.Controls.Add(this.label2);
            this.groupBox_Send.Controls.Add(this.Textbox_NumOfBlock);
            this.groupBox_Send.Controls.Add(this.label1);
            this.groupBox_Send.Controls.Add(this.Textbox_BlockAddr);
            this.groupBox_Send.Controls.Add(this.label3);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 328);
            this.groupBox_Send.TabIndex = 26;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "WriteMultipleBlocks Cmd ";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 70;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(152, 179);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(22, 13);
            this.label5.TabIndex = 39;
            this.label5.Text = "+ 1";
            // 
            // Textbox_SendDataMultiBlock
            // 
            this.Textbox_SendDataMultiBlock.Location = new System.Drawing.Point(112, 224);
            this.Textbox_SendDataMultiBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendDataMultiBlock.MaxLength = 256;
            this.Textbox_SendDataMultiBlock.Multiline = true;
            this.Textbox_SendDataMultiBlock.Name = "Textbox_SendDataMultiBlock";
            this.Textbox_SendDataMultiBlock.Size = new System.Drawing.Size(120, 96);
            this.Textbox_SendDataMultiBlock.TabIndex = 38;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 224);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 37;
            this.label4.Text = "Data Multi Block";
            // 
            // Textbox_BlockSize
            // 
            this.Textbox_BlockSize.Location = new System.Drawing.Point(112, 200);
            this.Textbox_BlockSize.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockSize.MaxLength = 2;
            this.Textbox_BlockSize.Name = "Textbox_BlockSize";
            this.Textbox_BlockSize.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockSize.TabIndex = 36;
            this.Textbox_BlockSize.Text = "4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 200);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 35;
            this.label2.Text = "BlockSize";
            // 
            // Textbox_NumOfBlock
            // 
            this.Textbox_NumOfBlock.Location = new System.Drawing.Point(112, 176);
            this.Textbox_NumOfBlock.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_NumOfBlock.MaxLength = 2;
            this.Textbox_NumOfBlock.Name = "Textbox_NumOfBlock";
            this.Textbox_NumOfBlock.Size = new System.Drawing.Size(35, 20);
            this.Textbox_NumOfBlock.TabIndex = 34;
            this.Textbox_NumOfBlock.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 176);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(78, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Num Of Blocks";
            // 
            // Textbox_BlockAddr
            // 
            this.Textbox_BlockAddr.Location = new System.Drawing.Point(112, 152);
            this.Textbox_BlockAddr.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_BlockAddr.MaxLength = 2;
            this.Textbox_BlockAddr.Name = "Textbox_BlockAddr";
            this.Textbox_BlockAddr.Size = new System.Drawing.Size(35, 20);
            this.Textbox_BlockAddr.TabIndex = 32;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 152);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "Block Address";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.ComboBox_OptMode);
            this.groupBox1.Controls.Add(this.Checkbox_ProtoExtFlag);
            this.groupBox1.Controls.Add(this.Checkbox_Option_Flag);
            this.groupBox1.Controls.Add(this.Checkbox_RFU_Flag);
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.TabIndex = 30;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Non Inventory Mode";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(8, 80);
            this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 17;
            this.label20.Text = "Operation Mode";
            // 
            // ComboBox_OptMode
            // 
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.FormattingEnabled = true;
            this.ComboBox_OptMode.Items.AddRange(new object[] {
            "Non Address Mode",
            "Address Mode",
            "Select Mode"});
            this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
            this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_OptMode.Name = "ComboBox_OptMode";
            this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
            this.ComboBox_OptMode.TabIndex = 16;
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            // 
            // Checkbox_ProtoExtFlag
            // 
            this.Checkbox_ProtoExtFlag.AutoSize = true;
            this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
            this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
            this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
            this.Checkbox_ProtoExtFlag.TabIndex = 15;
            this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
            this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_Option_Flag
            // 
            this.Checkbox_Option_Flag.AutoSize = true;
            this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
            this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(83, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag ";
            this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
            // 
            // Checkbox_RFU_Flag
            // 
            this.Checkbox_RFU_Flag.AutoSize = true;
            this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
            this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
            this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
            this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
            this.Checkbox_RFU_Flag.TabIndex = 13;
            this.Checkbox_RFU_Flag.Text = "RFU Flag";
            this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;
            // 
            // Textbox_SendUID
            // 
            this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
            this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
            this.Textbox_SendUID.MaxLength = 16;
            this.Textbox_SendUID.Name = "Textbox_SendUID";
            this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
            this.Textbox_SendUID.TabIndex = 29;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 28;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_WriteMultipleBlocks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_WriteMultipleBlocks";
            this.Text = "Form_ISO15693_WriteMultipleBlocks";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

		public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
		{
			LANRELIX_ISO15693 = myLANRELIX_ISO15693;
		}

		/// <summary>
		/// Returns 1 when the tag answers with status 1. Returns 0 when a conversion step reports
		/// failure or the tag reports an error status. When communication itself fails it passes
		/// the PollingCmd result through unchanged.
		/// </summary>
		public int Run()
		{
			UInt16 SendDataLen = 0;
			Byte[]	TxData = new Byte[256];
			Int32	TxDataLen = 0;

			UInt16 RxDataLen = 0;
			Byte[]	RxData = new Byte[256];
			Int32	RxDataPage = 0;

			Int32	Ret;
			Byte	RQ_Flag = 0;
			Byte[]	UIDData = new Byte[8];
			Int32	UID_len = 0;
			Byte	BlockAddr = 0;
            Byte    NumOfBlocks = 0;
			Byte	BlockSize = 0;

            int     DataLen;
            Byte[]  sendData;
            string  temp;
                
			richTextBox_Resp.Text = "";
			richTextBox_Resp.Refresh();

            // Load Process
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

			// RequestFlags
			LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
				Checkbox_RFU_Flag.Checked,
				Checkbox_Option_Flag.Checked,
				Checkbox_ProtoExtFlag.Checked,
				(ClassLANRELIX_ISO15693.OperationMode) ComboBox_OptMode.SelectedIndex,
				ref RQ_Flag);

			// UID
			Ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text,ref UIDData, ref UID_len);
			// A UID conversion result of 0 or -1 ends Run with 0 before anything is sent. The UID
			// text is parsed in every operation mode, even when its field is hidden.
			if(Ret==0)
				{
					return(0);
				}
			if(Ret==-1)
				{
					return(0);
				}
				
			// BlockAddress
            Ret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockAddr.Text.PadLeft(2, '0'), ref BlockAddr);
            // Padding to two characters turns a one-character entry such as 5 into 05 before
            // conversion; any result other than 1 stops Run with 0.
            if (Ret != 1)
            {
                return (0);
            }

            // NumOfBlocks
            Ret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_NumOfBlock.Text.PadLeft(2, '0'), ref NumOfBlocks);
            if (Ret != 1)
            {
                return (0);
            }

            // BlockSize
            Ret = LANRELIX_ISO15693.ConvertHexStr2Byte(Textbox_BlockSize.Text.PadLeft(2, '0'), ref BlockSize);
            if (Ret != 1)
            {
                return (0);
            }

            // DataMultiBlock
            DataLen = (NumOfBlocks + 1) * BlockSize;
            sendData = new Byte[DataLen];
            temp = "";
            temp = Textbox_SendDataMultiBlock.Text;
            // Each byte takes two characters of text, so input beyond DataLen * 2 characters is
            // cut off. In the 8-byte example only the first 16 characters are kept, and shorter
            // text passes unchanged.
            if (temp.Length > (DataLen * 2)) 
                temp = temp.Substring(0, DataLen * 2);

            // String to Bytes
            Ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(
                temp,
                ref sendData, ref DataLen);
            if (Ret == 0)
            {
                return (0);
            }
            if (Ret == -1)
            {
                return (0);
            }

			// CONVTX
			LANRELIX_ISO15693.TYPESTD_WriteMultipleBlocks_CONVTX(RQ_Flag,
				UIDData, 
				BlockAddr, NumOfBlocks, BlockSize, 
				sendData,
				ref SendDataLen, ref TxData, ref TxDataLen);

			// TxData and TxDataLen come from the CONVTX call above, so that call must run first.
			// RxDataPage is then used below as the number of reply bytes in RxData.
			Ret = LANRELIX_ISO15693.PollingCmd(SendDataLen, TxData, TxDataLen, 
				ref RxDataLen, ref RxData, ref RxDataPage);

			// Process the Outcome Param
			switch(Ret)
			{
				case 1:
					LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
					break;
				case 0:
					LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
					break;
				case -1:
					LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
					break;
				case -2:
					LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
					break;
				case -3:
					LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
					break;
				default:
					break;
			}
			// Moving the caret to the end and scrolling keeps the newest log line in view.
			LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
			LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO15693.TextBoxLog.Refresh();

			// OUTDATA
			if( Ret!=1 )
				return Ret;

            string Str;
            Str =   "";
			// The first reply byte is the status, and 1 means success. Any other value is shown as
			// two-digit uppercase hex, for example 15 as 0F, followed by the remaining RxDataPage
			// - 1 bytes when there are any.
			if( RxData[0]==1 )
			{
                Str = "Response> 01 - Resp OK" + "\r\n";
				Ret = 1;
			}
			else
			{
                Str = "Response> " + Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err" + "\r\n";
				
				if(RxDataPage > 1)
                    Str += "Err Data> " + BitConverter.ToString(RxData, 1, RxDataPage - 1).Replace("-", "") + "\r\n";
				Ret = 0;
			}

            richTextBox_Resp.Text = Str;
            richTextBox_Resp.Refresh();

			return(Ret);
		}

		public Form_ISO15693_WriteMultipleBlocks()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Setting index 0 raises SelectedIndexChanged, which hides the UID row until Address
			// Mode is picked. Loading the saved UID is on by default.
			ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked  = true;
        }
	
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only index 1, Address Mode, shows the UID label and box.
            if (ComboBox_OptMode.SelectedIndex == 1)
            {
                label_UID.Visible = true;
                Textbox_SendUID.Visible = true;
            }
            else
            {
                label_UID.Visible = false;
                Textbox_SendUID.Visible = false;
            }
        }	}
}
