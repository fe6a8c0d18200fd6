using System;
using System.Windows.Forms;
using System.Collections;


namespace WindowsApplication1
{
    public partial class Form_ISO15693 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 清除任何使用的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 元件設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.button_StartSendMultiCmd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Setup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_SpeedRX_RD = new System.Windows.Forms.ComboBox();
            this.comboBox_SpeedTX_RD = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button_Get_ConfigSpeed = new System.Windows.Forms.Button();
            this.button_Set_ConfigSpeed = new System.Windows.Forms.Button();
            this.comboBox_SpeedRX_WR = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_SpeedTX_WR = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label_Cmd_Type = new System.Windows.Forms.Label();
            this.button_StartSendSingleCmd = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkedListBox_ListCmd = new System.Windows.Forms.CheckedListBox();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.panel_ISO15693_cmd = new System.Windows.Forms.Panel();
            this.checkBox_EnableOnceCheck = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_StartSendMultiCmd
            // 
            this.button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
            this.button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2);
            this.button_StartSendMultiCmd.Name = "button_StartSendMultiCmd";
            this.button_StartSendMultiCmd.Size = new System.Drawing.Size(210, 44);
            this.button_StartSendMultiCmd.TabIndex = 0;
            this.button_StartSendMultiCmd.Text = "Start Send Multi Cmd";
            this.button_StartSendMultiCmd.UseVisualStyleBackColor = true;
            this.button_StartSendMultiCmd.Click += new System.EventHandler(this.button_StartSendMultiCmd_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.button_Setup);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(8, 56);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(464, 96);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Config Reader";
            // 
            // button_Setup
            // 
            this.button_Setup.Location = new System.Drawing.Point(8, 24);
            this.button_Setup.Name = "button_Setup";
            this.button_Setup.Size = new System.Drawing.Size(48, 64);
            this.button_Setup.TabIndex = 7;
            this.button_Setup.Text = "Setup";
            this.button_Setup.UseVisualStyleBackColor = true;
            this.button_Setup.Click += new System.EventHandler(this.button_Setup_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_RD);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_RD);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.button_Get_ConfigSpeed);
            this.groupBox2.Controls.Add(this.button_Set_ConfigSpeed);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_WR);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_WR);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Location = new System.Drawing.Point(56, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 72);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Speed TX,RX for Reader + Speed Rx for Tag add in  RequestFlag of every Cmd";
            // 
            // comboBox_SpeedRX_RD
            // 
            this.comboBox_SpeedRX_RD.Enabled = false;
            this.comboBox_SpeedRX_RD.FormattingEnabled = true;
            this.comboBox_SpeedRX_RD.Items.AddRange(new object[] {
            "1 Sub Low rate ( 6.62 kbits/s )",
            "1 Sub High rate( 26.48 kbits/s )",
            "1 Sub Ultra high rate ( 52.96 kbits/s )",
            "2 Sub Low rate( 6.67 kbits/s )",
            "2 Sub High rate( 26.69 kbits/s )"});
            this.comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
            this.comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_RD.Name = "comboBox_SpeedRX_RD";
            this.comboBox_SpeedRX_RD.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedRX_RD.TabIndex = 13;
            // 
            // comboBox_SpeedTX_RD
            // 
            this.comboBox_SpeedTX_RD.Enabled = false;
            this.comboBox_SpeedTX_RD.FormattingEnabled = true;
            this.comboBox_SpeedTX_RD.Items.AddRange(new object[] {
            "1 out of 256 ( 1.65 kbits/s )",
            "1 out of 4     ( 26.48 kbits/s )"});
            this.comboBox_SpeedTX_RD.Location = new System.Drawing.Point(32, 40);
            this.comboBox_SpeedTX_RD.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_RD.Name = "comboBox_SpeedTX_RD";
            this.comboBox_SpeedTX_RD.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedTX_RD.TabIndex = 12;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(176, 40);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "RX";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "TX";
            // 
            // button_Get_ConfigSpeed
            // 
            this.button_Get_ConfigSpeed.Location = new System.Drawing.Point(344, 40);
            this.button_Get_ConfigSpeed.Name = "button_Get_ConfigSpeed";
            this.button_Get_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
            this.button_Get_ConfigSpeed.TabIndex = 9;
            this.button_Get_ConfigSpeed.Text = "GET";
            this.button_Get_ConfigSpeed.UseVisualStyleBackColor = true;
            this.button_Get_ConfigSpeed.Click += new System.EventHandler(this.button_Get_ConfigSpeed_Click);
            // 
            // button_Set_ConfigSpeed
            // 
            this.button_Set_ConfigSpeed.Location = new System.Drawing.Point(344, 16);
            this.button_Set_ConfigSpeed.Name = "button_Set_ConfigSpeed";
            this.button_Set_ConfigSpeed.Size = new System.Drawing.Size(48, 24);
            this.button_Set_ConfigSpeed.TabIndex = 8;
            this.button_Set_ConfigSpeed.Text = "SET";
            this.button_Set_ConfigSpeed.UseVisualStyleBackColor = true;
            this.button_Set_ConfigSpeed.Click += new System.EventHandler(this.button_Set_ConfigSpeed_Click);
            // 
            // comboBox_SpeedRX_WR
            // 
            this.comboBox_SpeedRX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedRX_WR.FormattingEnabled = true;
            this.comboBox_SpeedRX_WR.Items.AddRange(new object[] {
            "1 Sub Low rate ( 6.62 kbits/s )",
            "1 Sub High rate( 26.48 kbits/s )",
            "1 Sub Ultra high rate ( 52.96 kbits/s )",
            "2 Sub Low rate( 6.67 kbits/s )",
            "2 Sub High rate( 26.69 kbits/s )"});
            this.comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
            this.comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_WR.Name = "comboBox_SpeedRX_WR";
            this.comboBox_SpeedRX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedRX_WR.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(176, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "RX";
            // 
            // comboBox_SpeedTX_WR
            // 
            this.comboBox_SpeedTX_WR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedTX_WR.FormattingEnabled = true;
            this.comboBox_SpeedTX_WR.Items.AddRange(new object[] {
            "1 out of 256 ( 1.65 kbits/s )",
            "1 out of 4     ( 26.48 kbits/s )"});
            this.comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
            this.comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_WR.Name = "comboBox_SpeedTX_WR";
            this.comboBox_SpeedTX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedTX_WR.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 16);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TX";
            // 
            // label_Cmd_Type
            // 
            this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
            this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Cmd_Type.Name = "label_Cmd_Type";
            this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
            this.label_Cmd_Type.TabIndex = 3;
            this.label_Cmd_Type.Text = "ISO15693 Standard Command";
            this.label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // button_StartSendSingleCmd
            // 
            this.button_StartSendSingleCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.button_StartSendSingleCmd.Location = new System.Drawing.Point(224, 8);
            this.button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2);
            this.button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
            this.button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
            this.button_StartSendSingleCmd.TabIndex = 4;
            this.button_StartSendSingleCmd.Text = "Send";
            this.button_StartSendSingleCmd.UseVisualStyleBackColor = true;
            this.button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.checkedListBox_ListCmd);
            this.groupBox8.Location = new System.Drawing.Point(8, 184);
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox8.Size = new System.Drawing.Size(210, 328);
            this.groupBox8.TabIndex = 22;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "List Cmd";
            // 
            // checkedListBox_ListCmd
            // 
            this.checkedListBox_ListCmd.FormattingEnabled = true;
            this.checkedListBox_ListCmd.Location = new System.Drawing.Point(8, 16);
            this.checkedListBox_ListCmd.Margin = new System.Windows.Forms.Padding(2);
            this.checkedListBox_ListCmd.Name = "checkedListBox_ListCmd";
            this.checkedListBox_ListCmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.checkedListBox_ListCmd.ScrollAlwaysVisible = true;
            this.checkedListBox_ListCmd.Size = new System.Drawing.Size(192, 304);
            this.checkedListBox_ListCmd.TabIndex = 22;
            // 
            // label_Cmd
            // 
            this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd.Location = new System.Drawing.Point(216, 184);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(264, 24);
            this.label_Cmd.TabIndex = 23;
            this.label_Cmd.Text = "None Command";
            this.label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel_ISO15693_cmd
            // 
            this.panel_ISO15693_cmd.Location = new System.Drawing.Point(216, 200);
            this.panel_ISO15693_cmd.Name = "panel_ISO15693_cmd";
            this.panel_ISO15693_cmd.Size = new System.Drawing.Size(264, 504);
            this.panel_ISO15693_cmd.TabIndex = 24;
            // 
            // checkBox_EnableOnceCheck
            // 
            this.checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
            this.checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
            this.checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
            this.checkBox_EnableOnceCheck.TabIndex = 25;
            this.checkBox_EnableOnceCheck.Text = "Enable Once Check";
            this.checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
            this.checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
            // 
            // Form_ISO15693
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 710);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
            this.Controls.Add(this.panel_ISO15693_cmd);
            this.Controls.Add(this.label_Cmd);
            this.Controls.Add(this.button_StartSendSingleCmd);
            this.Controls.Add(this.label_Cmd_Type);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_StartSendMultiCmd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ISO15693";
            this.Text = "Form_ISO15693";
            this.Load += new System.EventHandler(this.Form_ISO15693_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button_StartSendMultiCmd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.Button button_StartSendSingleCmd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.Panel panel_ISO15693_cmd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_WR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_WR;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.Button button_Get_ConfigSpeed;
        private System.Windows.Forms.Button button_Set_ConfigSpeed;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD;
        private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;
       
        private Form_blank vForm_blank = new Form_blank();
       
        private Form_ISO15693_Inventory1Slot vForm_ISO15693_Inventory1Slot = new Form_ISO15693_Inventory1Slot();
        private Form_ISO15693_Inventory16Slot vForm_ISO15693_Inventory16Slot = new Form_ISO15693_Inventory16Slot();
        private Form_ISO15693_StayQuiet vForm_ISO15693_StayQuiet = new Form_ISO15693_StayQuiet();
        private Form_ISO15693_ReadSingleBlock vForm_ISO15693_ReadSingleBlock = new Form_ISO15693_ReadSingleBlock();
        private Form_ISO15693_WriteSingleBlock vForm_ISO15693_WriteSingleBlock = new Form_ISO15693_WriteSingleBlock();
        private Form_ISO15693_LockBlock vForm_ISO15693_LockBlock = new Form_ISO15693_LockBlock();
        private Form_ISO15693_ReadMultipleBlocks vForm_ISO15693_ReadMultipleBlocks = new Form_ISO15693_ReadMultipleBlocks();
        private Form_ISO15693_WriteMultipleBlocks vForm_ISO15693_WriteMultipleBlocks = new Form_ISO15693_WriteMultipleBlocks();
        private Form_ISO15693_Select vForm_ISO15693_Select = new Form_ISO15693_Select();
        private Form_ISO15693_ResetToReady vForm_ISO15693_ResetToReady = new Form_ISO15693_ResetToReady();
        private Form_ISO15693_WriteAFI vForm_ISO15693_WriteAFI = new Form_ISO15693_WriteAFI();
        private Form_ISO15693_LockAFI vForm_ISO15693_LockAFI = new Form_ISO15693_LockAFI();
        private Form_ISO15693_WriteDSFID vForm_ISO15693_WriteDSFID = new Form_ISO15693_WriteDSFID();
        private Form_ISO15693_LockDSFID vForm_ISO15693_LockDSFID = new Form_ISO15693_LockDSFID();
        private Form_ISO15693_GetSystemInfomation vForm_ISO15693_GetSystemInfomation = new Form_ISO15693_GetSystemInfomation();
        private Form_ISO15693_GetMultipleBlockSecurityStatus vForm_ISO15693_GetMultipleBlockSecurityStatus = new Form_ISO15693_GetMultipleBlockSecurityStatus();

        private Form_ISO15693_SetEAS vForm_ISO15693_SetEAS = new Form_ISO15693_SetEAS();
        private Form_ISO15693_ResetEAS vForm_ISO15693_ResetEAS = new Form_ISO15693_ResetEAS();
        private Form_ISO15693_LockEAS vForm_ISO15693_LockEAS = new Form_ISO15693_LockEAS();
        private Form_ISO15693_EAS_Alarm vForm_ISO15693_EAS_Alarm = new Form_ISO15693_EAS_Alarm();
        private Form_ISO15693_Kill vForm_ISO15693_Kill = new Form_ISO15693_Kill();
        private Form_ISO15693_SetPassword vForm_ISO15693_SetPassword = new Form_ISO15693_SetPassword();
        private Form_ISO15693_WritePassword vForm_ISO15693_WritePassword = new Form_ISO15693_WritePassword();
        private Form_ISO15693_LockPassword vForm_ISO15693_LockPassword = new Form_ISO15693_LockPassword();
        private Form_ISO15693_SetPasswordMode vForm_ISO15693_SetPasswordMode = new Form_ISO15693_SetPasswordMode();
        private Form_ISO15693_LockPasswordMode vForm_ISO15693_LockPasswordMode = new Form_ISO15693_LockPasswordMode();
        private Form_ISO15693_GetPasswordMode vForm_ISO15693_GetPasswordMode = new Form_ISO15693_GetPasswordMode();
        private Form_ISO15693_SetOTP vForm_ISO15693_SetOTP = new Form_ISO15693_SetOTP();
        private Form_ISO15693_GetOTP vForm_ISO15693_GetOTP = new Form_ISO15693_GetOTP();
        private Form_ISO15693_WriteOTP_UID vForm_ISO15693_WriteOTP_UID = new Form_ISO15693_WriteOTP_UID();
        private Form_ISO15693_ReadOTP_UID vForm_ISO15693_ReadOTP_UID = new Form_ISO15693_ReadOTP_UID();
        private Form_ISO15693_TransparentWithCRC vForm_ISO15693_TransparentWithCRC = new Form_ISO15693_TransparentWithCRC();
        private Form_ISO15693_TransparentWithoutCRC vForm_ISO15693_TransparentWithoutCRC = new Form_ISO15693_TransparentWithoutCRC();
        private Form_ISO15693_SendEOF vForm_ISO15693_SendEOF = new Form_ISO15693_SendEOF();

        ArrayList Al_AstCmd = new ArrayList();
        internal ClassLANRELIX_ISO15693 LANRELIX_ISO15693;
        /// <summary>
        /// Form_ISO15693
        /// </summary>
        /// <param name="myLANRELIX_ISO15693">trace Main LANRELIX class via the passing parameter</param>
        internal Form_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            InitializeComponent();
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
            string CmdType1 = "ISO15693 Standard Command";
            string CmdType2 = "ISO15693 LANRELIX5600 Command";
            string CmdType3 = "ISO15693 Special Command";
            string CmdTypeBlank = "None Command";

            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "------Standard Command------", CmdTypeBlank, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "Inventory1Slot", "Inventory 1 slot Command", vForm_ISO15693_Inventory1Slot));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "Inventory16Slot", "Inventory 16 slot Command", vForm_ISO15693_Inventory16Slot));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "StayQuiet", "Stay Quiet Command", vForm_ISO15693_StayQuiet));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "ReadSingleBlock", "Read Single Blocks Command", vForm_ISO15693_ReadSingleBlock));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "WriteSingleBlock", "Write Single Blocks Command", vForm_ISO15693_WriteSingleBlock));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "LockBlock", "Lock Block Command", vForm_ISO15693_LockBlock));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "ReadMultipleBlocks", "Read Multiple Blocks Command", vForm_ISO15693_ReadMultipleBlocks));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "WriteMultipleBlocks", "Write Multiple Blocks Command", vForm_ISO15693_WriteMultipleBlocks));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "Select", "Select Command", vForm_ISO15693_Select));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "ResetToReady", "Reset to Ready Command", vForm_ISO15693_ResetToReady));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "WriteAFI", "Write AFI Command", vForm_ISO15693_WriteAFI));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "LockAFI", "Lock AFI Command", vForm_ISO15693_LockAFI));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "WriteDSFID", "Write DSFID Command", vForm_ISO15693_WriteDSFID));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "LockDSFID", "Lock DSFID Command", vForm_ISO15693_LockDSFID));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "GetSystemInformation", "Get System Information Command", vForm_ISO15693_GetSystemInfomation));
            Al_AstCmd.Add(new ClassAstCmd(CmdType1, "GetMultipleBlockSecurityStatus", "Get Multiple Block Security Status Cmd", vForm_ISO15693_GetMultipleBlockSecurityStatus));

            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "------Custom LANRELIX Command------", CmdTypeBlank, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "SetEAS", "Set EAS Command", vForm_ISO15693_SetEAS));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "ResetEAS", "Reset EAS Command", vForm_ISO15693_ResetEAS));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "LockEAS", "Lock EAS Command", vForm_ISO15693_LockEAS));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "EAS_Alarm", "EAS Alarm Command", vForm_ISO15693_EAS_Alarm));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "Kill", "Kill Command", vForm_ISO15693_Kill));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "LoadPassword", "Load Password Command", vForm_ISO15693_SetPassword));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "WritePassword", "Write Password Command", vForm_ISO15693_WritePassword));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "LockPassword", "Lock Password Command", vForm_ISO15693_LockPassword));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "SetPasswordMode", "Set Password Mode Command", vForm_ISO15693_SetPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "LockPasswordMode", "Lock Password Mode Command", vForm_ISO15693_LockPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "GetPasswordMode", "Get Password Mode Command", vForm_ISO15693_GetPasswordMode));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "SetOTP", "Set OTP Command", vForm_ISO15693_SetOTP));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "GetOTP", "Get OTP Command", vForm_ISO15693_GetOTP));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "WriteXUID", "Write XUID Command", vForm_ISO15693_WriteOTP_UID));
            Al_AstCmd.Add(new ClassAstCmd(CmdType2, "ReadXUID", "Read XUID Command", vForm_ISO15693_ReadOTP_UID));

            Al_AstCmd.Add(new ClassAstCmd(CmdType3, "-----Special Command------", CmdTypeBlank, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(CmdType3, "TransparentWithCRC", "TransparentWithCRC Command", vForm_ISO15693_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(CmdType3, "TransparentWithoutCRC", "TransparentWithoutCRC Command", vForm_ISO15693_TransparentWithoutCRC));
            Al_AstCmd.Add(new ClassAstCmd(CmdType3, "SendEOF", "SendEOF Command", vForm_ISO15693_SendEOF));

            foreach (Object AstCmd in Al_AstCmd)
            {
                checkedListBox_ListCmd.Items.Add(((ClassAstCmd)AstCmd).StringShortCmd);
                ((ClassAstCmd)AstCmd).FormCmd.TopLevel = false;

                System.Type Type_FormCmd = ((ClassAstCmd)AstCmd).FormCmd.GetType();
                System.Reflection.MethodInfo o_Method = Type_FormCmd.GetMethod("SetClassLANRELIX_ISO15693");
                if (o_Method != null)
                {
                    System.Reflection.ParameterInfo[] orgParameterInfos = o_Method.GetParameters();
                    
                    if (orgParameterInfos[0].ParameterType == typeof(ClassLANRELIX_ISO15693))
                        o_Method.Invoke(((ClassAstCmd)AstCmd).FormCmd, new object[] { myLANRELIX_ISO15693 });
                }

            }

            checkedListBox_ListCmd.SelectedIndex = 0;
            checkedListBox_ListCmd.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_ListCmd_SelectedIndexChanged);
            comboBox_SpeedTX_WR.SelectedIndex = 0;
            comboBox_SpeedRX_WR.SelectedIndex = 0;
        }

        private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int EntrySelIndex = checkedListBox_ListCmd.SelectedIndex;
            ClassAstCmd mAstCmd = (ClassAstCmd)Al_AstCmd[EntrySelIndex];
            label_Cmd.Text = mAstCmd.StringLongCmd;

            panel_ISO15693_cmd.Controls.Clear();

            panel_ISO15693_cmd.Controls.Add(mAstCmd.FormCmd);
            
            mAstCmd.FormCmd.Show();

            label_Cmd_Type.Text = mAstCmd.StringType;
        }

        private void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
        }

        
        private void button_StartSendMultiCmd_Click(object sender, System.EventArgs e)
        {

            int Entry_Num = checkedListBox_ListCmd.Items.Count;


            int getResult = 0;

            for (int i = 0; i < Entry_Num; i++)
            {
                if (checkedListBox_ListCmd.GetItemChecked(i) == true)
                {
                    checkedListBox_ListCmd.SelectedIndex = i;
                    checkedListBox_ListCmd.Refresh();
                    System.Type mType = ((ClassAstCmd)Al_AstCmd[i]).FormCmd.GetType();
                    System.Reflection.MethodInfo o_Method = mType.GetMethod("Run");
                    System.Reflection.ParameterInfo[] orgParameterInfos = o_Method.GetParameters();
                    object myInvokeObject = ((ClassAstCmd)Al_AstCmd[i]).FormCmd;
                    getResult = (int)o_Method.Invoke(myInvokeObject, null);
                    
                    if (getResult != 1)
                    {
                        return;
                    }
                }
            }
        }


        private void button_StartSendSingleCmd_Click(object sender, System.EventArgs e)
        {
            int getResult = 0;

            int ListCmdIndex = checkedListBox_ListCmd.SelectedIndex;
            System.Type mType = ((ClassAstCmd)Al_AstCmd[ListCmdIndex]).FormCmd.GetType();
            System.Reflection.MethodInfo o_Method = mType.GetMethod("Run");
            System.Reflection.ParameterInfo[] orgParameterInfos = o_Method.GetParameters();
            object myInvokeObject = ((ClassAstCmd)Al_AstCmd[ListCmdIndex]).FormCmd;
            getResult = (int)o_Method.Invoke(myInvokeObject, null);
        }

        private void button_Setup_Click(object sender, System.EventArgs e)
        {

            UInt16 CmdType = 0;
            Byte[] CmdData = new Byte[256];
            int CmdLen = 0;

            UInt16 AnswerType = 0;
            Byte[] AnswerData = new Byte[256];
            int AnswerLen = 0;

            int PollingCmdResult = 0;
            { System.Console.WriteLine("15693 Setup --------------------------------------------"); }
            LANRELIX_ISO15693.TYPECONFIG_Setup_CONVTX(ref CmdType, ref CmdData, ref CmdLen);
            PollingCmdResult = LANRELIX_ISO15693.PollingCmd(CmdType, CmdData, CmdLen, ref AnswerType, ref AnswerData, ref AnswerLen);
            switch (PollingCmdResult)
            {
                case 1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                    }
                case 0:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                    }
                case -1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                    }
                case -2:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                    }
                case -3:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
                    }
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            LANRELIX_ISO15693.ComboBox_RF_Power.SelectedIndex = 3;

        }

        private void button_Set_ConfigSpeed_Click(object sender, System.EventArgs e)
        {
            UInt16 CmdType = 0;
            Byte[] CmdData = new Byte[256];
            int CmdLen = 0;

            UInt16 AnswerType = 0;
            Byte[] AnswerData = new Byte[256];
            int AnswerLen = 0;

            int PollingCmdResult = 0;

            Byte RateTxRx = 0;
            LANRELIX_ISO15693.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_ISO15693.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex, (ClassLANRELIX_ISO15693.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex, ref RateTxRx);
            LANRELIX_ISO15693.TYPECONFIG_SetSpeed_CONVTX(RateTxRx,ref  CmdType, ref CmdData, ref CmdLen);
            PollingCmdResult = LANRELIX_ISO15693.PollingCmd(CmdType, CmdData, CmdLen, ref AnswerType, ref AnswerData, ref AnswerLen);
            switch (PollingCmdResult)
            {
                case 1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                    }
                case 0:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                    }
                case -1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                    }
                case -2:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                    }
                case -3:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
                    }
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

        }

        private void button_Get_ConfigSpeed_Click(object sender, System.EventArgs e)
        {
            UInt16 CmdType = 0;
            Byte[] CmdData = new Byte[256];
            int CmdLen = 0;

            UInt16 AnswerType = 0;
            Byte[] AnswerData = new Byte[256];
            int AnswerLen = 0;
            int PollingCmdResult = 0;

            ClassLANRELIX_ISO15693.SpeedTx myT;
            ClassLANRELIX_ISO15693.SpeedRx myR;
            LANRELIX_ISO15693.TYPECONFIG_GetSpeed_CONVTX(ref CmdType, ref CmdData, ref CmdLen);
            PollingCmdResult = LANRELIX_ISO15693.PollingCmd(CmdType, CmdData, CmdLen, ref AnswerType, ref AnswerData, ref AnswerLen);
            switch (PollingCmdResult)
            {
                case 1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n";
                        break;
                    }
                case 0:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n";
                        break;
                    }
                case -1:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n";
                        break;
                    }
                case -2:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                        break;
                    }
                case -3:
                    {
                        LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                        break;
                    }
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            if (PollingCmdResult == 1)
            {
                if (AnswerData[0] == 1)
                {
                    byte GetRateTxRx = 0;
                    PollingCmdResult = LANRELIX_ISO15693.TYPECONFIG_GetSpeed_CONVRX_OK(AnswerData, AnswerLen, ref GetRateTxRx);
                    if (PollingCmdResult == 1)
                    {

                        myT = ClassLANRELIX_ISO15693.SpeedTx.Spd_1Out256;
                        myR = ClassLANRELIX_ISO15693.SpeedRx.Spd_1SubLowRate;

                        LANRELIX_ISO15693.ASTFUNC_REVERT_SpeedTXRX(GetRateTxRx, ref myT, ref myR);

                        comboBox_SpeedTX_RD.SelectedIndex = (byte)myT;
                        comboBox_SpeedRX_RD.SelectedIndex = (byte)myR;
                    }
                }
            }
        }

        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                checkedListBox_ListCmd.CheckOnClick = true;
            else
                checkedListBox_ListCmd.CheckOnClick = false;
        }
        #endregion
    }
}
