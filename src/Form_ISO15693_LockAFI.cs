/*
 * Builds and sends a LockAFI command from a borderless form and shows the tag's reply. The host
 * first calls SetClassLANRELIX_ISO15693 to hand over the shared ISO15693 helper, then calls Run
 * for each send. Run turns the flag check boxes and the mode into one flag byte and parses the UID
 * text. The helper then frames and polls the command, and Run writes a status line to the helper's
 * log. Finally Run reads the first reply byte into the response box. The mode combo only decides
 * whether the UID field is visible.
 */
#region

using System;

using System.Windows.Forms;

#endregion

namespace WindowsApplication1
{
    public class Form_ISO15693_LockAFI : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container's components only when called from code, then lets the
        /// base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
            this.groupBox_Send.TabIndex = 34;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "LockAFI Cmd ";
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
            this.groupBox1.TabIndex = 21;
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
            this.Textbox_SendUID.TabIndex = 20;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 19;
            this.label_UID.Text = "UID";
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 33;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "LockAFI Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 54;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_LockAFI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_LockAFI";
            this.Text = "Form_ISO15693_LockAFI";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Define Function

                /// <summary>
                /// Setting index 0 raises SelectedIndexChanged, so the UID label and box start
                /// hidden; loading the saved UID starts switched on.
                /// </summary>
                public Form_ISO15693_LockAFI()
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        /// <summary>
        /// Must be called before Run, which uses this helper at every step and would throw on a
        /// null reference.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            ushort TxFrameLen = 0;
            byte[] TxFrameData = new byte[256];
            int TxFrameDataLen = 0;

            ushort RxFrameLen = 0;
            byte[] RxFrameData = new byte[256];
            int RxFrameDataLen = 0;

            int Result;

            byte OperationFlag = 0x00;
            byte[] TmpByteArray = new byte[8];
            int TmpByteArrayLen = 0;

            // Clears the previous reply and repaints at once, so stale output is not shown while
            // the blocking poll below runs.
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // Replaces whatever the user typed with the helper's saved UID.
            if (checkBox_LoadSavedUID.Checked == true)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;  

            // The cast relies on the combo items being listed in the same order as OperationMode's
            // numeric values.
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked
                                                        , Checkbox_Option_Flag.Checked
                                                        , Checkbox_ProtoExtFlag.Checked
                                                        , (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex
                                                        , ref OperationFlag);
            // The UID is parsed in every mode, even when its box is hidden. A result of 0 or -1
            // ends Run with 0 before anything is sent, and any other result carries on.
            Result = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref TmpByteArray, ref TmpByteArrayLen);
            if (Result == 0)
            {
                return 0;
            }
            else if (Result == -1)
            {
                return 0;
            }

            LANRELIX_ISO15693.TYPESTD_LockAFI_CONVTX(OperationFlag, TmpByteArray, ref TxFrameLen, ref TxFrameData, ref TxFrameDataLen);

            // Codes 1, 0, -1, -2 and -3 each add one log line; any other code logs nothing but
            // still ends Run below.
            Result = LANRELIX_ISO15693.PollingCmd(TxFrameLen, TxFrameData, TxFrameDataLen, ref RxFrameLen, ref RxFrameData, ref RxFrameDataLen);
            switch (Result)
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
            // Any polling code other than 1 is returned unchanged, so callers can receive negative
            // values as well as the 0 or 1 from the reply check.
            if (Result != 1) return Result;

            string ProcessData = "";
            // Only the first reply byte decides between OK and error; any later bytes of an OK
            // reply are not shown.
            if (RxFrameData[0] == 0x01)
            {
                ProcessData = "Response> 01 - Resp OK\r\n";
                Result = 1;
            }
            else
            {
                // Example: reply bytes 0F 10 with length 2 print "Response> 0F - Resp Err" and
                // "Err Data> 10"; with length 1 only the first line appears.
                ProcessData = "Response> " + Convert.ToString(RxFrameData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxFrameDataLen > 1) ProcessData += "Err Data> " + BitConverter.ToString(RxFrameData, 1, RxFrameDataLen - 1).Replace("-", "") + "\r\n";
                Result = 0;
            }
            richTextBox_Resp.Text = ProcessData;
            richTextBox_Resp.Refresh();

            return Result;
        }

        #endregion

        #region Variable

                private GroupBox groupBox_Send;
                private TextBox Textbox_SendUID;
                private Label label_UID;
                private GroupBox groupBox1;
                private Label label20;
                private ComboBox ComboBox_OptMode;
                private CheckBox Checkbox_ProtoExtFlag;
                private CheckBox Checkbox_Option_Flag;
                private CheckBox Checkbox_RFU_Flag;
                private GroupBox groupBox_Resp;
                private RichTextBox richTextBox_Resp;
                private CheckBox checkBox_LoadSavedUID;

        /// <summary>
        /// Helper set by SetClassLANRELIX_ISO15693; it supplies the saved UID, the framing, the
        /// polling and the log box.
        /// </summary>
        ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        #endregion

        /// <summary>
        /// Index 1 (Address Mode) is the only choice that shows the UID field.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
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
        }
    }
}
