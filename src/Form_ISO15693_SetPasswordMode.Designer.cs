namespace WindowsApplication1
{
    using System;
    using System.Windows.Forms;

    public class Form_ISO15693_SetPasswordMode : Form
    {
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboBox_SecMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox_PA;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.ComboBox comboBox_AccessPWD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_EnableKill;

        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.checkBox_EnableKill = new System.Windows.Forms.CheckBox();
            this.comboBox_AccessPWD = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBox_SecMode = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_PA = new System.Windows.Forms.ComboBox();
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
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 312);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 192);
            this.groupBox_Resp.TabIndex = 59;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "SetPasswordMode Cmd Response";
            // 
            // richTextBox_Resp
            // 
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 168);
            this.richTextBox_Resp.TabIndex = 4;
            this.richTextBox_Resp.Text = "";
            this.richTextBox_Resp.WordWrap = false;
            // 
            // groupBox_Send
            // 
            this.groupBox_Send.Controls.Add(this.groupBox2);
            this.groupBox_Send.Controls.Add(this.groupBox1);
            this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
            this.groupBox_Send.Controls.Add(this.label_UID);
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Send.Size = new System.Drawing.Size(246, 296);
            this.groupBox_Send.TabIndex = 60;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "SetPasswordMode Cmd ";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox_LoadSavedUID);
            this.groupBox2.Controls.Add(this.checkBox_EnableKill);
            this.groupBox2.Controls.Add(this.comboBox_AccessPWD);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.ComboBox_SecMode);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.ComboBox_PA);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Location = new System.Drawing.Point(8, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 136);
            this.groupBox2.TabIndex = 36;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PWD Mode";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(128, 0);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 67;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // checkBox_EnableKill
            // 
            this.checkBox_EnableKill.AutoSize = true;
            this.checkBox_EnableKill.Location = new System.Drawing.Point(8, 16);
            this.checkBox_EnableKill.Name = "checkBox_EnableKill";
            this.checkBox_EnableKill.Size = new System.Drawing.Size(104, 17);
            this.checkBox_EnableKill.TabIndex = 27;
            this.checkBox_EnableKill.Text = "Enable KILL Opt";
            this.checkBox_EnableKill.UseVisualStyleBackColor = true;
            // 
            // comboBox_AccessPWD
            // 
            this.comboBox_AccessPWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AccessPWD.FormattingEnabled = true;
            this.comboBox_AccessPWD.Items.AddRange(new object[] {
            "Password 0",
            "Password 1"});
            this.comboBox_AccessPWD.Location = new System.Drawing.Point(104, 40);
            this.comboBox_AccessPWD.Name = "comboBox_AccessPWD";
            this.comboBox_AccessPWD.Size = new System.Drawing.Size(80, 21);
            this.comboBox_AccessPWD.TabIndex = 25;
            this.comboBox_AccessPWD.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Access Password";
            this.label5.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 104);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Security Mode";
            // 
            // ComboBox_SecMode
            // 
            this.ComboBox_SecMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SecMode.FormattingEnabled = true;
            this.ComboBox_SecMode.Items.AddRange(new object[] {
            "Normal   ",
            "Protected Read   ",
            "Protected Write   ",
            "Protected Read and Write "});
            this.ComboBox_SecMode.Location = new System.Drawing.Point(88, 104);
            this.ComboBox_SecMode.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_SecMode.Name = "ComboBox_SecMode";
            this.ComboBox_SecMode.Size = new System.Drawing.Size(136, 21);
            this.ComboBox_SecMode.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Password Allocation";
            // 
            // ComboBox_PA
            // 
            this.ComboBox_PA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_PA.FormattingEnabled = true;
            this.ComboBox_PA.Items.AddRange(new object[] {
            "Use PWD0 for Rd , PWD1 for Wr",
            "Use Password 0 ",
            "Use Password 1  ",
            "Use Pwd 64 bit (Pwd 0 + Pwd 1)"});
            this.ComboBox_PA.Location = new System.Drawing.Point(8, 80);
            this.ComboBox_PA.Margin = new System.Windows.Forms.Padding(2);
            this.ComboBox_PA.Name = "ComboBox_PA";
            this.ComboBox_PA.Size = new System.Drawing.Size(216, 21);
            this.ComboBox_PA.TabIndex = 18;
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(184, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 32);
            this.label3.TabIndex = 26;
            this.label3.Text = "<-  No      Use";
            this.label3.Visible = false;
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
            this.groupBox1.TabIndex = 35;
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
            this.Textbox_SendUID.TabIndex = 34;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 33;
            this.label_UID.Text = "UID";
            // 
            // Form_ISO15693_SetPasswordMode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_SetPasswordMode";
            this.Text = "Form_ISO15693_SetPasswordMode";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            this.LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        public int Run()
        {
            UInt16 TxSize = 0;
            byte[] TxData = new byte[256];
            int TxDataPtr = 0;
            UInt16 RxSize = 0;
            byte[] RxData = new byte[256];
            int RxDataPtr = 0;

            int iret;
            byte HF_ReqFlag = 0;
            byte[] UID = new byte[8];
            int UIDLen = 0;
            byte HF_SetPassword = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();
            string strRespErrStatus;

            if (checkBox_LoadSavedUID.Checked)
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID; ;
           
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(
            Checkbox_RFU_Flag.Checked,
            Checkbox_Option_Flag.Checked,
            Checkbox_ProtoExtFlag.Checked,
            (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex,
            ref HF_ReqFlag);

            //UID
            iret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID, ref UIDLen);
            if (iret == 0)
            {
                return 0;
            }
            if (iret == -1)    // UID no value
            {
                return 0;
            }

            LANRELIX_ISO15693.ASTFUNC_CONV_PasswordMode(
            checkBox_EnableKill.Checked,
            (ClassLANRELIX_ISO15693.AccessPWD)comboBox_AccessPWD.SelectedIndex,
            (ClassLANRELIX_ISO15693.PasswordAllocation)ComboBox_PA.SelectedIndex,
            (ClassLANRELIX_ISO15693.SecurityMode)ComboBox_SecMode.SelectedIndex,
            ref HF_SetPassword);

            LANRELIX_ISO15693.TYPESICCus_SetPasswordMode_CONVTX(HF_ReqFlag, UID, HF_SetPassword, ref TxSize, ref TxData, ref TxDataPtr);
            iret = LANRELIX_ISO15693.PollingCmd(TxSize, TxData, TxDataPtr, ref RxSize, ref RxData, ref RxDataPtr);
            switch (iret)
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
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (iret != 1) return iret;

            strRespErrStatus = "";
            if (RxData[0] == 1)
            {
                strRespErrStatus = "Response> 01 - Resp OK\r\n";
                iret = 1;
            }
            else
            {
                strRespErrStatus = "Response> " + Convert.ToString(RxData[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RxDataPtr > 1) strRespErrStatus = strRespErrStatus + "Err Data> " + BitConverter.ToString(RxData, 1, (int)RxDataPtr - 1).Replace("-", "") + "\r\n";
                iret = 0;
            }
            richTextBox_Resp.Text = strRespErrStatus;
            richTextBox_Resp.Refresh();

            return iret;
        }
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ComboBox_OptMode.SelectedIndex == 1)   // Address mode
            {
                label_UID.Enabled = true;
                Textbox_SendUID.Enabled = true;

            }
            else // non-address
            {
                label_UID.Enabled = false;
                Textbox_SendUID.Enabled = false;
            }
        }


        public Form_ISO15693_SetPasswordMode()     
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            ComboBox_PA.SelectedIndex = 0;
            ComboBox_SecMode.SelectedIndex = 0;
            comboBox_AccessPWD.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

      
    }
}
