/*
 * Builds a 16-byte sector trailer block from Key A, Key B and four access-condition mode
 * selections, shows it as hex and sends it as a block write through a shared
 * ClassLANRELIX_ISO14443A instance. That instance must be handed in through
 * SetClassLANRELIX_ISO14443A before Run is called; the detail handlers do nothing while it is
 * null. Run parses the inputs, lets the helper build the trailer and the TX packet, polls the
 * reader, logs the outcome to the helper's TextBoxLog and shows the first response byte in
 * richTextBox_Resp. The combo boxes and the List All Detail button only fill textBox_Detail with
 * access-condition descriptions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Form_ISO14443A_WriteSectorTrailerBlock 的摘要描述。
	/// </summary>
	public class Form_ISO14443A_WriteSectorTrailerBlock : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox Textbox_BlockNum;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox Textbox_SendBlockData;
		private System.Windows.Forms.GroupBox groupBox_Resp;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.GroupBox groupBox_Send;
		/// <summary>
		/// Null until SetClassLANRELIX_ISO14443A runs; used for parsing, conversion, polling and
		/// logging.
		/// </summary>
		private ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
		private System.Windows.Forms.GroupBox groupBox_AccessCondition;
		private System.Windows.Forms.TextBox Textbox_KeyB;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox Textbox_KeyA;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox_SectorTrailer;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox comboBox_DataBlock2Mode;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox comboBox_DataBlock1Mode;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox comboBox_DataBlock0Mode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox textBox_Detail;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button button_ListAllDetail;
		private System.Windows.Forms.CheckBox checkBox_OriginalDetail;
		/// <summary>
		/// The SelectedIndex assignments below raise SelectedIndexChanged, but the helper is still
		/// null then, so textBox_Detail stays empty until the helper is set and a selection
		/// changes.
		/// </summary>
		public Form_ISO14443A_WriteSectorTrailerBlock()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			// 
			// Default Setting
			// 
			comboBox_SectorTrailer.SelectedIndex = 1;
			comboBox_DataBlock0Mode.SelectedIndex = 0;
			comboBox_DataBlock1Mode.SelectedIndex = 0;
			comboBox_DataBlock2Mode.SelectedIndex = 0;
			checkBox_OriginalDetail.Checked = true;
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			this.label13 = new System.Windows.Forms.Label();
			this.Textbox_BlockNum = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.Textbox_SendBlockData = new System.Windows.Forms.TextBox();
			this.groupBox_Resp = new System.Windows.Forms.GroupBox();
			this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox_AccessCondition = new System.Windows.Forms.GroupBox();
			this.checkBox_OriginalDetail = new System.Windows.Forms.CheckBox();
			this.button_ListAllDetail = new System.Windows.Forms.Button();
			this.textBox_Detail = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.comboBox_DataBlock2Mode = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.comboBox_DataBlock1Mode = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.comboBox_DataBlock0Mode = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.comboBox_SectorTrailer = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Textbox_KeyB = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.Textbox_KeyA = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox_Resp.SuspendLayout();
			this.groupBox_Send.SuspendLayout();
			this.groupBox_AccessCondition.SuspendLayout();
			this.SuspendLayout();
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(16, 384);
			this.label13.Margin = new System.Windows.Forms.Padding(2,0,2,0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 13);
			this.label13.TabIndex = 29;
			this.label13.Text = "Block Data";
			// 
			// Textbox_BlockNum
			// 
			this.Textbox_BlockNum.Location = new System.Drawing.Point(112, 368);
			this.Textbox_BlockNum.Margin = new System.Windows.Forms.Padding(2,2,2,2);
			this.Textbox_BlockNum.MaxLength = 2;
			this.Textbox_BlockNum.Name = "Textbox_BlockNum";
			this.Textbox_BlockNum.Size = new System.Drawing.Size(35, 20);
			this.Textbox_BlockNum.TabIndex = 28;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(16, 368);
			this.label3.Margin = new System.Windows.Forms.Padding(2,0,2,0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(59, 13);
			this.label3.TabIndex = 27;
			this.label3.Text = "Block Num";
			// 
			// Textbox_SendBlockData
			// 
			this.Textbox_SendBlockData.Location = new System.Drawing.Point(16, 400);
			this.Textbox_SendBlockData.Margin = new System.Windows.Forms.Padding(2,2,2,2);
			this.Textbox_SendBlockData.MaxLength = 32;
			this.Textbox_SendBlockData.Multiline = true;
			this.Textbox_SendBlockData.Name = "Textbox_SendBlockData";
			this.Textbox_SendBlockData.ReadOnly = true;
			this.Textbox_SendBlockData.Size = new System.Drawing.Size(224, 24);
			this.Textbox_SendBlockData.TabIndex = 30;
			// 
			// groupBox_Resp
			// 
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(7, 440);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2,2,2,2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2,2,2,2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 63);
			this.groupBox_Resp.TabIndex = 79;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "A_WriteSectorTrailerBlock Cmd Response";
			// 
			// richTextBox_Resp
			// 
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 40);
			this.richTextBox_Resp.TabIndex = 4;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			// 
			// groupBox_Send
			// 
			this.groupBox_Send.Controls.Add(this.label13);
			this.groupBox_Send.Controls.Add(this.label9);
			this.groupBox_Send.Controls.Add(this.groupBox_AccessCondition);
			this.groupBox_Send.Controls.Add(this.Textbox_KeyB);
			this.groupBox_Send.Controls.Add(this.label2);
			this.groupBox_Send.Controls.Add(this.Textbox_KeyA);
			this.groupBox_Send.Controls.Add(this.label1);
			this.groupBox_Send.Controls.Add(this.Textbox_SendBlockData);
			this.groupBox_Send.Controls.Add(this.Textbox_BlockNum);
			this.groupBox_Send.Controls.Add(this.label3);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2,2,2,2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2,2,2,2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 432);
			this.groupBox_Send.TabIndex = 80;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "A_WriteSectorTrailerBlock Cmd ";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(8, 352);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(232, 13);
			this.label9.TabIndex = 36;
			this.label9.Text = "------------------ Convert To Block Data ------------------";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox_AccessCondition
			// 
			this.groupBox_AccessCondition.Controls.Add(this.checkBox_OriginalDetail);
			this.groupBox_AccessCondition.Controls.Add(this.button_ListAllDetail);
			this.groupBox_AccessCondition.Controls.Add(this.textBox_Detail);
			this.groupBox_AccessCondition.Controls.Add(this.label8);
			this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock2Mode);
			this.groupBox_AccessCondition.Controls.Add(this.label7);
			this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock1Mode);
			this.groupBox_AccessCondition.Controls.Add(this.label6);
			this.groupBox_AccessCondition.Controls.Add(this.comboBox_DataBlock0Mode);
			this.groupBox_AccessCondition.Controls.Add(this.label5);
			this.groupBox_AccessCondition.Controls.Add(this.comboBox_SectorTrailer);
			this.groupBox_AccessCondition.Controls.Add(this.label4);
			this.groupBox_AccessCondition.Location = new System.Drawing.Point(8, 64);
			this.groupBox_AccessCondition.Name = "groupBox_AccessCondition";
			this.groupBox_AccessCondition.Size = new System.Drawing.Size(232, 288);
			this.groupBox_AccessCondition.TabIndex = 35;
			this.groupBox_AccessCondition.TabStop = false;
			this.groupBox_AccessCondition.Text = "Access Condition";
			// 
			// checkBox_OriginalDetail
			// 
			this.checkBox_OriginalDetail.AutoSize = true;
			this.checkBox_OriginalDetail.Location = new System.Drawing.Point(72, 112);
			this.checkBox_OriginalDetail.Name = "checkBox_OriginalDetail";
			this.checkBox_OriginalDetail.Size = new System.Drawing.Size(61, 17);
			this.checkBox_OriginalDetail.TabIndex = 11;
			this.checkBox_OriginalDetail.Text = "Original";
			this.checkBox_OriginalDetail.UseVisualStyleBackColor = true;
			// 
			// button_ListAllDetail
			// 
			this.button_ListAllDetail.Location = new System.Drawing.Point(136, 112);
			this.button_ListAllDetail.Name = "button_ListAllDetail";
			this.button_ListAllDetail.Size = new System.Drawing.Size(80, 24);
			this.button_ListAllDetail.TabIndex = 10;
			this.button_ListAllDetail.Text = "List All Detail";
			this.button_ListAllDetail.UseVisualStyleBackColor = true;
			this.button_ListAllDetail.Click += new System.EventHandler(this.button_ListAllDetail_Click);
			// 
			// textBox_Detail
			// 
			this.textBox_Detail.Font = new System.Drawing.Font("Lucida Console", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_Detail.Location = new System.Drawing.Point(8, 136);
			this.textBox_Detail.Multiline = true;
			this.textBox_Detail.Name = "textBox_Detail";
			this.textBox_Detail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox_Detail.Size = new System.Drawing.Size(216, 144);
			this.textBox_Detail.TabIndex = 9;
			this.textBox_Detail.WordWrap = false;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 112);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(34, 13);
			this.label8.TabIndex = 8;
			this.label8.Text = "Detail";
			// 
			// comboBox_DataBlock2Mode
			// 
			this.comboBox_DataBlock2Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBlock2Mode.FormattingEnabled = true;
			this.comboBox_DataBlock2Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
			this.comboBox_DataBlock2Mode.Location = new System.Drawing.Point(168, 88);
			this.comboBox_DataBlock2Mode.Name = "comboBox_DataBlock2Mode";
			this.comboBox_DataBlock2Mode.Size = new System.Drawing.Size(48, 21);
			this.comboBox_DataBlock2Mode.TabIndex = 6;
			this.comboBox_DataBlock2Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock2Mode_SelectedIndexChanged);
			this.comboBox_DataBlock2Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock2Mode_SelectedIndexChanged);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(8, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(84, 13);
			this.label7.TabIndex = 7;
			this.label7.Text = "For DataBlock 2";
			// 
			// comboBox_DataBlock1Mode
			// 
			this.comboBox_DataBlock1Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBlock1Mode.FormattingEnabled = true;
			this.comboBox_DataBlock1Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
			this.comboBox_DataBlock1Mode.Location = new System.Drawing.Point(168, 64);
			this.comboBox_DataBlock1Mode.Name = "comboBox_DataBlock1Mode";
			this.comboBox_DataBlock1Mode.Size = new System.Drawing.Size(48, 21);
			this.comboBox_DataBlock1Mode.TabIndex = 4;
			this.comboBox_DataBlock1Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock1Mode_SelectedIndexChanged);
			this.comboBox_DataBlock1Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock1Mode_SelectedIndexChanged);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 64);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(84, 13);
			this.label6.TabIndex = 5;
			this.label6.Text = "For DataBlock 1";
			// 
			// comboBox_DataBlock0Mode
			// 
			this.comboBox_DataBlock0Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataBlock0Mode.FormattingEnabled = true;
			this.comboBox_DataBlock0Mode.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
			this.comboBox_DataBlock0Mode.Location = new System.Drawing.Point(168, 40);
			this.comboBox_DataBlock0Mode.Name = "comboBox_DataBlock0Mode";
			this.comboBox_DataBlock0Mode.Size = new System.Drawing.Size(48, 21);
			this.comboBox_DataBlock0Mode.TabIndex = 2;
			this.comboBox_DataBlock0Mode.SelectedIndexChanged += new System.EventHandler(this.comboBox_DataBlock0Mode_SelectedIndexChanged);
			this.comboBox_DataBlock0Mode.DropDown += new System.EventHandler(this.comboBox_DataBlock0Mode_SelectedIndexChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 40);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(84, 13);
			this.label5.TabIndex = 3;
			this.label5.Text = "For DataBlock 0";
			// 
			// comboBox_SectorTrailer
			// 
			this.comboBox_SectorTrailer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SectorTrailer.FormattingEnabled = true;
			this.comboBox_SectorTrailer.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7"});
			this.comboBox_SectorTrailer.Location = new System.Drawing.Point(168, 16);
			this.comboBox_SectorTrailer.Name = "comboBox_SectorTrailer";
			this.comboBox_SectorTrailer.Size = new System.Drawing.Size(48, 21);
			this.comboBox_SectorTrailer.TabIndex = 0;
			this.comboBox_SectorTrailer.SelectedIndexChanged += new System.EventHandler(this.comboBox_SectorTrailer_SelectedIndexChanged);
			this.comboBox_SectorTrailer.DropDown += new System.EventHandler(this.comboBox_SectorTrailer_SelectedIndexChanged);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(8, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(153, 13);
			this.label4.TabIndex = 1;
			this.label4.Text = "For Sector Trailer (DataBlock3)";
			// 
			// Textbox_KeyB
			// 
			this.Textbox_KeyB.Location = new System.Drawing.Point(112, 40);
			this.Textbox_KeyB.MaxLength = 12;
			this.Textbox_KeyB.Name = "Textbox_KeyB";
			this.Textbox_KeyB.Size = new System.Drawing.Size(96, 20);
			this.Textbox_KeyB.TabIndex = 34;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(35, 13);
			this.label2.TabIndex = 33;
			this.label2.Text = "Key B";
			// 
			// Textbox_KeyA
			// 
			this.Textbox_KeyA.Location = new System.Drawing.Point(112, 16);
			this.Textbox_KeyA.MaxLength = 12;
			this.Textbox_KeyA.Name = "Textbox_KeyA";
			this.Textbox_KeyA.Size = new System.Drawing.Size(96, 20);
			this.Textbox_KeyA.TabIndex = 32;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 31;
			this.label1.Text = "Key A";
			// 
			// Form_ISO14443A_WriteSectorTrailerBlock
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Resp);
			this.Controls.Add(this.groupBox_Send);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO14443A_WriteSectorTrailerBlock";
			this.Text = "Form_ISO14443A_WriteSectorTrailerBlock";
			this.groupBox_Resp.ResumeLayout(false);
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.groupBox_AccessCondition.ResumeLayout(false);
			this.groupBox_AccessCondition.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Call this before Run, which uses the field without a null check.
		/// </summary>
		public void SetClassLANRELIX_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			LANRELIX_ISO14443A = myLANRELIX_ISO14443A;
		}

		// ---------------------------------------------------------------------
		public int Run()
		{
			// Buffers and lengths are filled by ref by the helper; RX_DataPck_Length1 is later
			// used as the count of response bytes. Run returns 0 on bad input or an error
			// response, 1 on success, or the polling code when polling fails.
			UInt16 TX_DataPck_Length = 0;
			byte [] TX_DataPck = new byte[256];
			int TX_DataPck_Length1 = 0;
			UInt16 RX_DataPck_Length = 0;
			byte [] RX_DataPck = new byte[256];
			int RX_DataPck_Length1 = 0;
			int ParsingResult;

			// ------------------- 參數設定 ------------------- 
			byte Input_BlockNum = 0;
			// The trailer block is 16 bytes, each key is 6 bytes (12 hex characters, matching the
			// text boxes' MaxLength), and AccCondArray is filled with 4 bytes by the helper.
			byte[] DataBlockSend = new byte[16];
			byte[] KeyAValue = new byte[6];
			int KeyAValue_Length=0;
			byte[] KeyBValue = new byte[6];
			int KeyBValue_Length=0;
			byte[] AccCondArray = new byte[4];
			// Stays 0 and is passed unchanged as the fifth argument.
			byte DataBlockMode = 0;

			// ------------------ 執行前整理 ------------------ 
			richTextBox_Resp.Text = "";
			// Refresh repaints at once, so the old response is cleared before the blocking poll.
			richTextBox_Resp.Refresh();

			// Refreshes the detail text for the current selections; null sender and args are fine
			// because the handler ignores them.
			button_ListAllDetail_Click(null,null);

			// ------------- 檢查填入的參數是否合法 ------------- 
			ParsingResult = LANRELIX_ISO14443A.ConvertHexStr2Byte(Textbox_BlockNum.Text.PadLeft(2,'0'),ref Input_BlockNum);
			// Left-padding means "5" is parsed as "05" and empty text as "00"; on a parse failure
			// Run returns 0 before anything is built or sent.
			if(ParsingResult!=1){return 0;}

			// Short keys are zero-padded on the left, so "FFFF" becomes "00000000FFFF".
			ParsingResult = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_KeyA.Text.PadLeft(12,'0'),ref KeyAValue,ref KeyAValue_Length);
			if(ParsingResult!=1){return 0;}

			ParsingResult = LANRELIX_ISO14443A.ConvertHexStr2ByteArray(Textbox_KeyB.Text.PadLeft(12,'0'),ref KeyBValue,ref KeyBValue_Length);
			if(ParsingResult!=1){return 0;}

			// ---------------- 產生要送的資料區塊 ---------------- 
			LANRELIX_ISO14443A.ASTFUNC_CONV_AccessCondition((byte)comboBox_SectorTrailer.SelectedIndex, (byte)comboBox_DataBlock0Mode.SelectedIndex, (byte)comboBox_DataBlock1Mode.SelectedIndex, (byte)comboBox_DataBlock2Mode.SelectedIndex, DataBlockMode, ref AccCondArray);
			// Combines the keys and the 4 access bytes into DataBlockSend.
			LANRELIX_ISO14443A.ASTFUNC_CONV_SectorTrailer(KeyAValue, AccCondArray, KeyBValue, ref DataBlockSend);

			// 16 bytes give 32 hex digits with the dashes removed, which fits the box's MaxLength
			// of 32.
			Textbox_SendBlockData.Text = BitConverter.ToString(DataBlockSend, 0, 16).Replace("-","");

			// ------------------- 處理TX資料 ------------------- 
			LANRELIX_ISO14443A.TYPEMIFARE_A_WriteBlock_CONVTX(Input_BlockNum, DataBlockSend, ref TX_DataPck_Length, ref TX_DataPck, ref TX_DataPck_Length1);

			// ------------------- 執行Polling ------------------- 
			ParsingResult = LANRELIX_ISO14443A.PollingCmd(TX_DataPck_Length,TX_DataPck,TX_DataPck_Length1,ref RX_DataPck_Length,ref RX_DataPck,ref RX_DataPck_Length1);

			// Each known polling code appends one log line; any other code appends nothing.
			if(ParsingResult==1)
			{
				LANRELIX_ISO14443A.TextBoxLog.Text=LANRELIX_ISO14443A.TextBoxLog.Text+"Complete Communicate!\r\n";
			}
			else if(ParsingResult==0)
			{
				LANRELIX_ISO14443A.TextBoxLog.Text=LANRELIX_ISO14443A.TextBoxLog.Text+"Can not Communicate!\r\n";
			}
			else if(ParsingResult==-1)
			{
				LANRELIX_ISO14443A.TextBoxLog.Text=LANRELIX_ISO14443A.TextBoxLog.Text+"No RX response!\r\n";
			}
			else if(ParsingResult==-2)
			{
				LANRELIX_ISO14443A.TextBoxLog.Text=LANRELIX_ISO14443A.TextBoxLog.Text+"\r\nTX Data Pck not correct!\r\n";
			}
			else if(ParsingResult==-3)
			{
				LANRELIX_ISO14443A.TextBoxLog.Text=LANRELIX_ISO14443A.TextBoxLog.Text+"RX Data Pck not correct!\r\n";
			}

			// 最後一行顯示
			LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
			// Moving the caret to the end and scrolling keeps the newest log line in view.
			LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
			LANRELIX_ISO14443A.TextBoxLog.Refresh();
			// ---------------- 解析封包 ---------------- 
			if(ParsingResult!=1){return ParsingResult;}

			// Only reached when polling returned 1.
			string TempStr="";

			// ---------------- Command 0x01 -  A_WriteSectorTrailerBlock ---------------- 
			if(RX_DataPck[0]==0x01)
			{
				// A first response byte of 0x01 is treated as success.
				TempStr = "Response> 01 - Resp OK\r\n";
				ParsingResult = 1;
			}
			else
			{
				// The status byte is shown as two uppercase hex digits, so 0x0A appears as "0A";
				// with RX_DataPck_Length1 of 3, bytes 1 and 2 follow as error data.
				TempStr = "Response> "+Convert.ToString(RX_DataPck[0],16).ToUpper().PadLeft(2,'0')+" - Resp Err\r\n";
				if(RX_DataPck_Length1>1){TempStr = TempStr + "Err Data> "+ BitConverter.ToString(RX_DataPck, 1, RX_DataPck_Length1-1).Replace("-","") +"\r\n";}	
				ParsingResult = 0;
			}
			richTextBox_Resp.Text = TempStr;
			richTextBox_Resp.Refresh();
			// -------------------- 收尾 -------------------- 
			return ParsingResult;
		}

		// ---------------------------------------------------------------------
		private void comboBox_SectorTrailer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string AccCondStr = "";
			// Also wired to DropDown, so opening the list refreshes the detail too; the Original
			// check box is passed through to choose the description style.
			if(LANRELIX_ISO14443A==null){return;}

			AccCondStr=LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode((byte)comboBox_SectorTrailer.SelectedIndex, checkBox_OriginalDetail.Checked);

			textBox_Detail.Text = AccCondStr;
		}

		private void comboBox_DataBlock0Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string AccCondStr = "";
			if(LANRELIX_ISO14443A==null){return;}

			// The first argument selects data block 0 and the second its mode 0 to 7.
			AccCondStr=LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, (byte)comboBox_DataBlock0Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			textBox_Detail.Text = AccCondStr;
		}

		private void comboBox_DataBlock1Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string AccCondStr = "";
			if(LANRELIX_ISO14443A==null){return;}

			// Same as the block 0 handler, for data block 1.
			AccCondStr=LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, (byte)comboBox_DataBlock1Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			textBox_Detail.Text = AccCondStr;
		}

		private void comboBox_DataBlock2Mode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string AccCondStr = "";
			if(LANRELIX_ISO14443A==null){return;}

			// Same as the block 0 handler, for data block 2.
			AccCondStr=LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, (byte)comboBox_DataBlock2Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			textBox_Detail.Text = AccCondStr;
		}

		/// <summary>
		/// Concatenates the sector trailer description, a dashed separator, then blocks 0, 1 and 2
		/// separated by blank lines; Run calls this too.
		/// </summary>
		private void button_ListAllDetail_Click(object sender, System.EventArgs e)
		{
			string AccCondStr = "";
			if(LANRELIX_ISO14443A==null){return;}

			// SectorTrailer
			AccCondStr += LANRELIX_ISO14443A.Announce_AccCondForSectorTrailerMode((byte)comboBox_SectorTrailer.SelectedIndex, checkBox_OriginalDetail.Checked);

			AccCondStr += "------------------------------------------\r\n";

			// DataBlock0
			AccCondStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(0, (byte)comboBox_DataBlock0Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			AccCondStr += "\r\n";

			// DataBlock1
			AccCondStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(1, (byte)comboBox_DataBlock1Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			AccCondStr += "\r\n";

			// DataBlock2
			AccCondStr += LANRELIX_ISO14443A.Announce_AccCondForDataBlockMode(2, (byte)comboBox_DataBlock2Mode.SelectedIndex, checkBox_OriginalDetail.Checked);

			textBox_Detail.Text = AccCondStr;
		}
	}
}
