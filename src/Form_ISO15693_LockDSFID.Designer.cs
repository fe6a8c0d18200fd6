using System;

namespace WindowsApplication1
{
    public class Form_ISO15693_LockDSFID : System.Windows.Forms.Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;

        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.groupBox_Send.TabIndex = 38;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "LockDSFID Cmd ";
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
            this.groupBox1.TabIndex = 24;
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
            this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
            this.Checkbox_Option_Flag.TabIndex = 14;
            this.Checkbox_Option_Flag.Text = "Option Flag";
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
            this.Textbox_SendUID.TabIndex = 23;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 22;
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
            this.groupBox_Resp.TabIndex = 37;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "LockDSFID Cmd Response";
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
            this.checkBox_LoadSavedUID.TabIndex = 56;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_LockDSFID
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_LockDSFID";
            this.Text = "Form_ISO15693_LockDSFID";
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }
        public int Run()
        {
                UInt16 U16SendBufLen = 0;
                byte[] bySendBuf = new byte[256];
                int iSendBufLength = 0;
                UInt16 U16RecvBufLen = 0;
                byte[] byRecvBuf = new byte[256];
                int iRecvBufLength = 0;

                int iRet;
                byte ADD = 0;
                byte[] TempKeyB = new byte[8];
                int KeyBLength = 0;
                string s;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            if (checkBox_LoadSavedUID.Checked)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

                LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref ADD);
                iRet = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref TempKeyB, ref KeyBLength);
                if (iRet == 0)
                {
                    return 0;
                }
                else if (iRet == -1)
                {
                    return 0;
                }
                LANRELIX_ISO15693.TYPESTD_LockDSFID_CONVTX(ADD, TempKeyB, ref U16SendBufLen, ref bySendBuf, ref iSendBufLength);
                iRet = LANRELIX_ISO15693.PollingCmd(U16SendBufLen, bySendBuf, iSendBufLength, ref U16RecvBufLen, ref byRecvBuf, ref iRecvBufLength);
                switch (iRet)
                {
                    case (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_OK:
                        {
                            LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_ISO15693.RET_FLAG.FUNC_FAIL:
                        {
                            LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_NODATA_RESPONSE:
                        {
                            LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_TX_DATAPACK_NOTCORRECT:
                        {
                            LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                            break;
                        }
                    case (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_RX_DATAPACK_NOTCORRECT:
                        {
                            LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                            break;
                        }
                    default:
                        break;
                }
                LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
                LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
                LANRELIX_ISO15693.TextBoxLog.Refresh();

                if (iRet == (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_OK)
                {
                    s = "";
                    if (byRecvBuf[0] == (int)ClassLANRELIX_ISO15693.AS3993_CONSTANTS.RSP_OK)
                    {
                        s = "Response> 01 - Resp OK\r\n";
                        iRet = (int)ClassLANRELIX_ISO15693.RET_FLAG.EXCHANGE_LANRELIX_OK;
                    }
                    else
                    {
                        s = "Response> " + byRecvBuf[0].ToString("X").PadLeft(2, '0') + " - Resp Err\r\n";
                        if (iRecvBufLength > 1)
                            s = s + "Err Data> " + BitConverter.ToString(byRecvBuf, 1, iRecvBufLength - 1).Replace("-", "") + "\r\n";
                        iRet = (int)ClassLANRELIX_ISO15693.RET_FLAG.FUNC_FAIL;
                    }
                    richTextBox_Resp.Text = s;
                    richTextBox_Resp.Refresh();
                    return iRet;
                }
                return iRet;
        }

        public Form_ISO15693_LockDSFID()
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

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
