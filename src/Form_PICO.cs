/*
 * Provides a console for choosing and sending reader and tag commands through one shared
 * ClassLANRELIX_PICO object. The constructor builds a list of command entries. Each entry pairs a
 * type label, a short name, a long description and a child form. The list box and Al_AstCmd share
 * indexes, and selecting an item embeds that entry's form in a panel. Send and Start Send Multi
 * Cmd call each chosen form's public Run through reflection, so the forms need only that method
 * name and no common base type. The Setup, SET and GET buttons build a frame with a TYPECONFIG_
 * method, send it with PollingCmd and log the result code, while LANRELIX_PICO.SetMode, SetM0 and
 * SetM1 carry the chosen mode and speed variant between them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace WindowsApplication1
{
    /// <summary>
    /// Can only be built through the internal constructor taking a ClassLANRELIX_PICO, because
    /// every handler dereferences that object.
    /// </summary>
    public class Form_PICO : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button button_StartSendMultiCmd;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.Button button_StartSendSingleCmd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.Button button_Get_ConfigSpeed;
        private System.Windows.Forms.Button button_Set_ConfigSpeed;
        private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The four boxes ending in _RD_ (32, 34, 40, 41) are disabled and filled only by the GET
        /// handler to show the speed the reader reports; the other four choose the speed that SET
        /// sends.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD_56;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_56;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD_56;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_56;
        private System.Windows.Forms.RadioButton Rdi_ISO14443;
        private System.Windows.Forms.RadioButton Rdi_ISO15693;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_43B;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_43B;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD_43B;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD_43B;
        private System.Windows.Forms.Panel panel_PICO_cmd;

        /// <summary>
        /// Reader object shared with this form and with every command form that exposes
        /// SetClassLANRELIX_PICO; its SetMode, SetM0 and SetM1 are written here and its TextBoxLog
        /// receives all status lines.
        /// </summary>
        internal ClassLANRELIX_PICO LANRELIX_PICO;

        /// <summary>
        /// Each command form is created once and reused, so a form keeps whatever the user typed
        /// into it when another command is selected and then reselected.
        /// </summary>
        Form_blank vForm_blank = new Form_blank();
        Form_PICO_ActAll vForm_PICO_ActAll = new Form_PICO_ActAll();
        Form_PICO_Identify vForm_PICO_Identify = new Form_PICO_Identify();
        Form_PICO_SelectASNB vForm_PICO_SelectASNB = new Form_PICO_SelectASNB();
        Form_PICO_SelectSNB vForm_PICO_SelectSNB = new Form_PICO_SelectSNB();
        Form_PICO_Halt vForm_PICO_Halt = new Form_PICO_Halt();
        Form_PICO_Read vForm_PICO_Read = new Form_PICO_Read();
        Form_PICO_Read4 vForm_PICO_Read4 = new Form_PICO_Read4();
        Form_PICO_Update vForm_PICO_Update = new Form_PICO_Update();
        Form_PICO_Detect vForm_PICO_Detect = new Form_PICO_Detect();
        Form_PICO_Act vForm_PICO_Act = new Form_PICO_Act();
        Form_PICO_TransparentWithCRC vForm_PICO_TransparentWithCRC = new Form_PICO_TransparentWithCRC();
        Form_PICO_TransparentWithoutCRC vForm_PICO_TransparentWithoutCRC = new Form_PICO_TransparentWithoutCRC();


        /// <summary>
        /// Holds ClassAstCmd entries in exactly the order their short names are added to
        /// checkedListBox_ListCmd; every handler indexes this list with the list box index, so the
        /// two must never be reordered separately.
        /// </summary>
        ArrayList Al_AstCmd = new ArrayList();

        /// <summary>
        /// InitializeComponent never assigns components, so the null check skips it here and only
        /// base.Dispose runs, which releases the child controls.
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

        /// <summary>
        /// Lays out the controls and wires the handlers. The ISO15693 and ISO14443B box pairs sit
        /// at the same positions, at y 18 for the user boxes and y 42 for the reader-reported ones,
        /// and only one pair of each is meant to be visible at a time. The form has no border or
        /// control box.
        /// </summary>
        private void InitializeComponent()
        {
            this.button_StartSendMultiCmd = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.button_Setup = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBox_SpeedTX_RD_43B = new System.Windows.Forms.ComboBox();
            this.comboBox_SpeedTX_43B = new System.Windows.Forms.ComboBox();
            this.comboBox_SpeedRX_RD_43B = new System.Windows.Forms.ComboBox();
            this.comboBox_SpeedRX_43B = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Rdi_ISO14443 = new System.Windows.Forms.RadioButton();
            this.comboBox_SpeedRX_RD_56 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_SpeedTX_RD_56 = new System.Windows.Forms.ComboBox();
            this.Rdi_ISO15693 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_SpeedTX_56 = new System.Windows.Forms.ComboBox();
            this.button_Get_ConfigSpeed = new System.Windows.Forms.Button();
            this.comboBox_SpeedRX_56 = new System.Windows.Forms.ComboBox();
            this.button_Set_ConfigSpeed = new System.Windows.Forms.Button();
            this.label_Cmd_Type = new System.Windows.Forms.Label();
            this.button_StartSendSingleCmd = new System.Windows.Forms.Button();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.checkedListBox_ListCmd = new System.Windows.Forms.CheckedListBox();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.checkBox_EnableOnceCheck = new System.Windows.Forms.CheckBox();
            this.panel_PICO_cmd = new System.Windows.Forms.Panel();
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
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_RD_43B);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_43B);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_RD_43B);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_43B);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.Rdi_ISO14443);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_RD_56);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_RD_56);
            this.groupBox2.Controls.Add(this.Rdi_ISO15693);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox_SpeedTX_56);
            this.groupBox2.Controls.Add(this.button_Get_ConfigSpeed);
            this.groupBox2.Controls.Add(this.comboBox_SpeedRX_56);
            this.groupBox2.Controls.Add(this.button_Set_ConfigSpeed);
            this.groupBox2.Location = new System.Drawing.Point(56, 16);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(400, 72);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Speed TX,RX for Reader + Speed Rx for Tag add in  RequestFlag of every Cmd";
            // 
            // comboBox_SpeedTX_RD_43B
            // 
            this.comboBox_SpeedTX_RD_43B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedTX_RD_43B.Enabled = false;
            this.comboBox_SpeedTX_RD_43B.FormattingEnabled = true;
            this.comboBox_SpeedTX_RD_43B.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
            this.comboBox_SpeedTX_RD_43B.Location = new System.Drawing.Point(123, 42);
            this.comboBox_SpeedTX_RD_43B.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_RD_43B.Name = "comboBox_SpeedTX_RD_43B";
            this.comboBox_SpeedTX_RD_43B.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedTX_RD_43B.TabIndex = 28;
            // 
            // comboBox_SpeedTX_43B
            // 
            this.comboBox_SpeedTX_43B.FormattingEnabled = true;
            this.comboBox_SpeedTX_43B.Location = new System.Drawing.Point(124, 18);
            this.comboBox_SpeedTX_43B.Name = "comboBox_SpeedTX_43B";
            this.comboBox_SpeedTX_43B.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedTX_43B.TabIndex = 26;
            // 
            // comboBox_SpeedRX_RD_43B
            // 
            this.comboBox_SpeedRX_RD_43B.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedRX_RD_43B.Enabled = false;
            this.comboBox_SpeedRX_RD_43B.FormattingEnabled = true;
            this.comboBox_SpeedRX_RD_43B.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
            this.comboBox_SpeedRX_RD_43B.Location = new System.Drawing.Point(245, 42);
            this.comboBox_SpeedRX_RD_43B.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_RD_43B.Name = "comboBox_SpeedRX_RD_43B";
            this.comboBox_SpeedRX_RD_43B.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedRX_RD_43B.TabIndex = 26;
            // 
            // comboBox_SpeedRX_43B
            // 
            this.comboBox_SpeedRX_43B.FormattingEnabled = true;
            this.comboBox_SpeedRX_43B.Location = new System.Drawing.Point(245, 18);
            this.comboBox_SpeedRX_43B.Name = "comboBox_SpeedRX_43B";
            this.comboBox_SpeedRX_43B.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedRX_43B.TabIndex = 27;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(221, 46);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "RX";
            // 
            // Rdi_ISO14443
            // 
            this.Rdi_ISO14443.AutoSize = true;
            this.Rdi_ISO14443.Location = new System.Drawing.Point(7, 46);
            this.Rdi_ISO14443.Name = "Rdi_ISO14443";
            this.Rdi_ISO14443.Size = new System.Drawing.Size(80, 17);
            this.Rdi_ISO14443.TabIndex = 11;
            this.Rdi_ISO14443.TabStop = true;
            this.Rdi_ISO14443.Text = "ISO14443B";
            this.Rdi_ISO14443.UseVisualStyleBackColor = true;
            this.Rdi_ISO14443.CheckedChanged += new System.EventHandler(this.Rdi_ISO14443_CheckedChanged);
            // 
            // comboBox_SpeedRX_RD_56
            // 
            this.comboBox_SpeedRX_RD_56.Enabled = false;
            this.comboBox_SpeedRX_RD_56.FormattingEnabled = true;
            this.comboBox_SpeedRX_RD_56.Items.AddRange(new object[] {
            "1 Sub Low rate ",
            "1 Sub High rate",
            "1 Sub Ultra high rate",
            "2 Sub Low rate",
            "2 Sub High rate"});
            this.comboBox_SpeedRX_RD_56.Location = new System.Drawing.Point(245, 42);
            this.comboBox_SpeedRX_RD_56.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_RD_56.Name = "comboBox_SpeedRX_RD_56";
            this.comboBox_SpeedRX_RD_56.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedRX_RD_56.TabIndex = 13;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(98, 48);
            this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "TX";
            // 
            // comboBox_SpeedTX_RD_56
            // 
            this.comboBox_SpeedTX_RD_56.Enabled = false;
            this.comboBox_SpeedTX_RD_56.FormattingEnabled = true;
            this.comboBox_SpeedTX_RD_56.Items.AddRange(new object[] {
            "1 out of 256 ",
            "1 out of 4     "});
            this.comboBox_SpeedTX_RD_56.Location = new System.Drawing.Point(123, 42);
            this.comboBox_SpeedTX_RD_56.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_RD_56.Name = "comboBox_SpeedTX_RD_56";
            this.comboBox_SpeedTX_RD_56.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedTX_RD_56.TabIndex = 12;
            // 
            // Rdi_ISO15693
            // 
            this.Rdi_ISO15693.AutoSize = true;
            this.Rdi_ISO15693.Location = new System.Drawing.Point(7, 20);
            this.Rdi_ISO15693.Name = "Rdi_ISO15693";
            this.Rdi_ISO15693.Size = new System.Drawing.Size(73, 17);
            this.Rdi_ISO15693.TabIndex = 10;
            this.Rdi_ISO15693.TabStop = true;
            this.Rdi_ISO15693.Text = "ISO15693";
            this.Rdi_ISO15693.UseVisualStyleBackColor = true;
            this.Rdi_ISO15693.CheckedChanged += new System.EventHandler(this.Rdi_ISO15693_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(98, 21);
            this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(21, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "TX";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(221, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "RX";
            // 
            // comboBox_SpeedTX_56
            // 
            this.comboBox_SpeedTX_56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedTX_56.FormattingEnabled = true;
            this.comboBox_SpeedTX_56.Location = new System.Drawing.Point(123, 18);
            this.comboBox_SpeedTX_56.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_56.Name = "comboBox_SpeedTX_56";
            this.comboBox_SpeedTX_56.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedTX_56.TabIndex = 0;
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
            // comboBox_SpeedRX_56
            // 
            this.comboBox_SpeedRX_56.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SpeedRX_56.FormattingEnabled = true;
            this.comboBox_SpeedRX_56.Location = new System.Drawing.Point(245, 18);
            this.comboBox_SpeedRX_56.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_56.Name = "comboBox_SpeedRX_56";
            this.comboBox_SpeedRX_56.Size = new System.Drawing.Size(94, 21);
            this.comboBox_SpeedRX_56.TabIndex = 1;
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
            // label_Cmd_Type
            // 
            this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
            this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Cmd_Type.Name = "label_Cmd_Type";
            this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
            this.label_Cmd_Type.TabIndex = 3;
            this.label_Cmd_Type.Text = "PICO Standard Command";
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
            this.checkedListBox_ListCmd.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_ListCmd_SelectedIndexChanged_1);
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
            // panel_PICO_cmd
            // 
            this.panel_PICO_cmd.Location = new System.Drawing.Point(223, 200);
            this.panel_PICO_cmd.Name = "panel_PICO_cmd";
            this.panel_PICO_cmd.Size = new System.Drawing.Size(264, 504);
            this.panel_PICO_cmd.TabIndex = 31;
            // 
            // Form_PICO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(501, 710);
            this.ControlBox = false;
            this.Controls.Add(this.panel_PICO_cmd);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
            this.Controls.Add(this.label_Cmd);
            this.Controls.Add(this.button_StartSendSingleCmd);
            this.Controls.Add(this.label_Cmd_Type);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button_StartSendMultiCmd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PICO";
            this.Text = "Form_PICO";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        internal Form_PICO(ClassLANRELIX_PICO myLANRELIX_PICO)
        {
            InitializeComponent();
            LANRELIX_PICO = myLANRELIX_PICO;

            // Leaves SetMode at "ISO15693" and shows the ISO15693 speed boxes as the starting
            // state.
            Rdi_ISO15693.Checked = true;

            // The TX box gets one item and the RX box gets two, so SET can only match TX index 0
            // with RX index 0 or 1.
            comboBox_SpeedTX_56.Items.Add("1 out of 4");

            comboBox_SpeedRX_56.Items.Add("1 Sub Hight Rate");
            comboBox_SpeedRX_56.Items.Add("2 Sub Hight Rate");

            // Index 0 in both boxes makes a SET press with no user change take the first branch, 1
            // out of 4 with 1 sub high rate.
            comboBox_SpeedTX_56.SelectedIndex = 0;
            comboBox_SpeedRX_56.SelectedIndex = 0;

            // The ISO14443B boxes follow the same pattern: one TX choice, and two RX choices where
            // index 1 selects 424 KBits/s.
            comboBox_SpeedTX_43B.Items.Add("106 KBits/s");
            comboBox_SpeedRX_43B.Items.Add("106 KBits/s");
            comboBox_SpeedRX_43B.Items.Add("424 KBits/s");

            comboBox_SpeedTX_43B.SelectedIndex = 0;
            comboBox_SpeedRX_43B.SelectedIndex = 0;

            // These strings become the type label shown above the panel and the long text of the
            // separator entries.
            string PICOStandard = "PICO Standard Command";
            string PICOSpecial = "ISOPICO Special Command";
            string PICONone = "None Command";


            //PICO Command
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "------Standard Command------", PICONone, vForm_blank));

            // With both separators the list has 14 entries: index 0 separator, 1 to 10 standard
            // commands, 11 separator, 12 and 13 the transparent commands. Both separators share
            // the single vForm_blank instance.
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "ACTALL", "Active All Command", vForm_PICO_ActAll));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "IDENTIFY", "Identify Command", vForm_PICO_Identify));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "SELECT ASNB", "Select Anti serial number Command", vForm_PICO_SelectASNB));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "SELECT SNB", "Select serial number Command", vForm_PICO_SelectSNB));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "HALT", "Halt Command", vForm_PICO_Halt));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "READ", "Read Command", vForm_PICO_Read));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "READ4", "Read4 Command", vForm_PICO_Read4));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "UPDATE", "Update Command", vForm_PICO_Update));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "DETECT", "Detect Command", vForm_PICO_Detect));
            Al_AstCmd.Add(new ClassAstCmd(PICOStandard, "ACT", "Active Command", vForm_PICO_Act));

            //specail Command
            Al_AstCmd.Add(new ClassAstCmd(PICOSpecial, "-----Special Command------", PICONone, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(PICOSpecial, "TransparentWithCRC", "TransparentWithCRC Command", vForm_PICO_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(PICOSpecial, "TransparentWithoutCRC", "TransparentWithoutCRC Command", vForm_PICO_TransparentWithoutCRC));

            // Every form has TopLevel set to false, because a top-level Form cannot be added to
            // panel_PICO_cmd.Controls in the selection handler.
            foreach (ClassAstCmd a in Al_AstCmd)
            {
                //Add For List
                checkedListBox_ListCmd.Items.Add(a.StringShortCmd);

                // Set Create Form
                a.FormCmd.TopLevel = false;

                // Get type of Form
                Type objectType = a.FormCmd.GetType();
                // The setter is optional. Forms without a public SetClassLANRELIX_PICO get no
                // reader object. Forms that have it must take ClassLANRELIX_PICO as their first
                // parameter.
                MethodInfo method = objectType.GetMethod("SetClassLANRELIX_PICO");

                // Check Ok
                if (method != null)
                {
                    // Indexing parameters[0] assumes the method takes at least one parameter. A
                    // parameterless SetClassLANRELIX_PICO would throw here.
                    ParameterInfo[] parameters = method.GetParameters();

                    // check method first parameter   
                    if (parameters[0].ParameterType == typeof(ClassLANRELIX_PICO))
                    {
                        // Set variable
                        method.Invoke(a.FormCmd, new object[] { myLANRELIX_PICO });
                    }

                };

            }

            // Raises SelectedIndexChanged, which embeds the blank form and sets both labels. It
            // has to come after the loop so that the entries exist and their forms are no longer
            // top-level.
            checkedListBox_ListCmd.SelectedIndex = 0;



        }

        /// <summary>
        /// Walks every list item in order and runs each checked one. For example, with items 1 and
        /// 3 checked, ACTALL runs and then SELECT ASNB, one after the other on the UI thread.
        /// </summary>
        private void button_StartSendMultiCmd_Click(object sender, EventArgs e)
        {
            int iListCount = checkedListBox_ListCmd.Items.Count;
            int i;
            int TypeCmdRun = 0;

            for (i = 0; i < iListCount; i++)
            {
                if (checkedListBox_ListCmd.GetItemChecked(i))
                {
                    // Selecting the item raises the selection handler, which embeds that command's
                    // form. Refresh repaints it before Run blocks the UI thread.
                    checkedListBox_ListCmd.SelectedIndex = i;
                    checkedListBox_ListCmd.Refresh();

                    Type objectType = ((ClassAstCmd)Al_AstCmd[i]).FormCmd.GetType();

                    // Each checked form, separators included, must expose a public Run that boxes
                    // an Int32 result, because the return value is unboxed with an Int32 cast.
                    MethodInfo method = objectType.GetMethod("Run");
                    ParameterInfo[] parameters = method.GetParameters();

                    TypeCmdRun = (Int32)(method.Invoke(((ClassAstCmd)Al_AstCmd[i]).FormCmd, null));


                }

            }

        }


        /// <summary>
        /// Runs only the currently selected entry. On a separator this invokes Run on the blank
        /// form, so that form needs Run as well.
        /// </summary>
        private void button_StartSendSingleCmd_Click(object sender, EventArgs e)
        {
            int TypeCmdRun = 0;
            int index = checkedListBox_ListCmd.SelectedIndex;

            Type objectType = ((ClassAstCmd)Al_AstCmd[index]).FormCmd.GetType();

            MethodInfo method = objectType.GetMethod("Run");
            ParameterInfo[] parameters = method.GetParameters();

            TypeCmdRun = (Int32)(method.Invoke(((ClassAstCmd)Al_AstCmd[index]).FormCmd, null));

        }


        /// <summary>
        /// Applies a fixed startup configuration. It sets the mode from the radio buttons, sends
        /// the setup frame, then sends a set-speed frame with the default speed for that mode. The
        /// first command's result is only logged, and the speed command follows either way.
        /// </summary>
        private void button_Setup_Click(object sender, EventArgs e)
        {
            ushort TX_Length = 0;
            byte[] TX_Data = new byte[256];
            int vmode = 0;
            ushort RX_Length = 0;
            byte[] RX_Data = new byte[256];
            int RX_TX_Count = 0;
            int result_Polling;
            byte speed = 0;

            if (Rdi_ISO15693.Checked)
            {
                LANRELIX_PICO.SetMode = "ISO15693";
            }
            else
            {
                LANRELIX_PICO.SetMode = "ISO14443B";
            }


            Console.WriteLine("PICO Setup --------------------------------------------");
            // The CONVTX methods fill TX_Length, TX_Data and vmode by ref. PollingCmd sends that
            // frame and fills RX_Length, RX_Data and RX_TX_Count.
            LANRELIX_PICO.TYPECONFIG_Setup_CONVTX(ref TX_Length, ref TX_Data, ref vmode);
            result_Polling = LANRELIX_PICO.PollingCmd(TX_Length, TX_Data, vmode, ref RX_Length, ref RX_Data, ref RX_TX_Count);
            // Result codes: 1 success, 0 no communication, -1 no response, -2 bad TX packet, -3
            // bad RX packet. Any other value adds nothing to the log.
            switch (result_Polling)
            {
                case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break; //Complete Communicate!
                case 0: LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break; // Can not Communicate
                case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;  // No RX response
                case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;  // TX Data Pck not correct
                case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;  // RX Data Pck not correct
            }
            // Moving the caret to the end and scrolling keeps the newest line visible. Refresh
            // repaints now, because the handler still holds the UI thread.
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            // Selects item 3 of the reader object's RF power box. The same assignment follows the
            // speed command.
            LANRELIX_PICO.ComboBox_RF_Power.SelectedIndex = 3;


            // These speeds do not read the combo boxes. They equal index 0 of each mode's user
            // boxes: 1 out of 4 with 1 sub high rate, or 106 with 106 KBits/s.
            if (LANRELIX_PICO.SetMode.Equals("ISO15693"))
            {
                LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_56(ClassLANRELIX_PICO.SpeedTx_56.Spd_1Out4, ClassLANRELIX_PICO.SpeedRx_56.Spd_1SubHighRate, ref speed);
            }
            else
            {
                if (LANRELIX_PICO.SetMode.Equals("ISO14443B"))
                {
                    LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_43B(ClassLANRELIX_PICO.SpeedTx_43B.Spd_106Kb, ClassLANRELIX_PICO.SpeedRx_43B.Spd_106Kb, ref speed);
                }
            }

            LANRELIX_PICO.TYPECONFIG_SetSpeed_CONVTX(speed, ref TX_Length, ref TX_Data, ref vmode);
            result_Polling = LANRELIX_PICO.PollingCmd(TX_Length, TX_Data, vmode, ref RX_Length, ref RX_Data, ref RX_TX_Count);
            switch (result_Polling)
            {
                case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break; //Complete Communicate!
                case 0: LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break; // Can not Communicate
                case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;  // No RX response
                case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;  // TX Data Pck not correct
                case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;  // RX Data Pck not correct
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();
            LANRELIX_PICO.ComboBox_RF_Power.SelectedIndex = 3;

            // On any failed speed command SetM0 and SetM1 keep their previous values.
            if (result_Polling != 1) // error
            {
                return;
            }


            // A first reply byte of 0x01 marks success. Only then are SetM0 and SetM1 reset to 0,
            // the pair SET also uses for the index 0 speeds.
            if (RX_Data[0] == 0x01) // set reader pass
            {


                    LANRELIX_PICO.SetM0 = 0;
                    LANRELIX_PICO.SetM1 = 0;


            }

        }
        /// <summary>
        /// Maps the visible speed boxes to a speed byte and the SetM0/SetM1 pair, then sends it.
        /// For ISO15693, RX index 1 gives SetM0 1, SetM1 0. For ISO14443B, RX index 1 gives SetM0
        /// 0, SetM1 1. Index 0 in either mode gives 0, 0.
        /// </summary>
        private void button_Set_ConfigSpeed_Click(object sender, EventArgs e)
        {
            ushort TX_Length = 0;
            byte[] TX_Data = new byte[256];
            int vmode = 0;
            ushort RX_Length = 0;
            byte[] RX_Data = new byte[256];
            int RX_TX_Count = 0;
            int result_Polling;
            byte speed = 0;

            // Reads SetMode rather than the radio buttons, so SET uses whatever mode the radio
            // handlers or Setup last wrote.
            if (LANRELIX_PICO.SetMode.Equals("ISO15693"))
            {
                // If neither index pair matches, speed stays 0, SetM0 and SetM1 are left alone,
                // and the frame is still built with speed 0.
                if ((comboBox_SpeedTX_56.SelectedIndex == 0) && (comboBox_SpeedRX_56.SelectedIndex == 0))
                {
                    LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_56(ClassLANRELIX_PICO.SpeedTx_56.Spd_1Out4, ClassLANRELIX_PICO.SpeedRx_56.Spd_1SubHighRate, ref speed);
                    LANRELIX_PICO.SetM0 = 0;
                    LANRELIX_PICO.SetM1 = 0;

                }
                else if ((comboBox_SpeedTX_56.SelectedIndex == 0) && (comboBox_SpeedRX_56.SelectedIndex == 1))
                {
                    LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_56(ClassLANRELIX_PICO.SpeedTx_56.Spd_1Out4, ClassLANRELIX_PICO.SpeedRx_56.Spd_2SubHighRate, ref speed);
                    LANRELIX_PICO.SetM0 = 1;
                    LANRELIX_PICO.SetM1 = 0;

                }

                LANRELIX_PICO.TYPECONFIG_SetSpeed_CONVTX(speed, ref TX_Length, ref TX_Data, ref vmode);
            }
            else
            {

                // When SetMode is neither string, no frame is built, and PollingCmd below receives
                // the initial TX_Length of 0.
                if (LANRELIX_PICO.SetMode.Equals("ISO14443B"))
                {
                    if ((comboBox_SpeedTX_43B.SelectedIndex == 0) && (comboBox_SpeedRX_43B.SelectedIndex == 0))
                    {
                        LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_43B(ClassLANRELIX_PICO.SpeedTx_43B.Spd_106Kb, ClassLANRELIX_PICO.SpeedRx_43B.Spd_106Kb, ref speed);
                        LANRELIX_PICO.SetM0 = 0;
                        LANRELIX_PICO.SetM1 = 0;

                    }
                    else if ((comboBox_SpeedTX_43B.SelectedIndex == 0) && (comboBox_SpeedRX_43B.SelectedIndex == 1))
                    {
                        LANRELIX_PICO.ASTFUNC_CONV_SpeedTXRX_43B(ClassLANRELIX_PICO.SpeedTx_43B.Spd_106Kb, ClassLANRELIX_PICO.SpeedRx_43B.Spd_424Kb, ref speed);
                        LANRELIX_PICO.SetM0 = 0;
                        LANRELIX_PICO.SetM1 = 1;

                    }

                    LANRELIX_PICO.TYPECONFIG_SetSpeed_CONVTX(speed, ref TX_Length, ref TX_Data, ref vmode);
                }
            }

            // One send covers both mode branches. The FSK step below depends on its result being
            // 1.
            result_Polling = LANRELIX_PICO.PollingCmd(TX_Length, TX_Data, vmode, ref RX_Length, ref RX_Data, ref RX_TX_Count);
            switch (result_Polling)
            {
                case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break; //Complete Communicate!
                case 0: LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break; // Can not Communicate
                case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;  // No RX response
                case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;  // TX Data Pck not correct
                case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;  // RX Data Pck not correct
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            if (result_Polling != 1) // error
            {
                return;
            }

            // The extra FSK register command is sent only after a successful speed set, and only
            // when the ISO15693 boxes show TX index 0 with RX index 1, the two-subcarrier choice.
            // The condition reads the ISO15693 boxes only while the mode is ISO15693.
            if (LANRELIX_PICO.SetMode.Equals("ISO15693") && (comboBox_SpeedTX_56.SelectedIndex == 0) && (comboBox_SpeedRX_56.SelectedIndex == 1))
            {
                // Reuses the same TX and RX buffers, so the speed command's reply is overwritten
                // here.
                LANRELIX_PICO.TYPECONFIG_SetRegiFSK_CONVTX(ref TX_Length, ref TX_Data, ref vmode);
                result_Polling = LANRELIX_PICO.PollingCmd(TX_Length, TX_Data, vmode, ref RX_Length, ref RX_Data, ref RX_TX_Count);
                switch (result_Polling)
                {
                    case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break; //Complete Communicate!
                    case 0: LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break; // Can not Communicate
                    case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;  // No RX response
                    case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;  // TX Data Pck not correct
                    case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;  // RX Data Pck not correct
                }
                LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
                LANRELIX_PICO.TextBoxLog.ScrollToCaret();
                LANRELIX_PICO.TextBoxLog.Refresh();
            }
        }

        /// <summary>
        /// Asks the reader for its current speed byte and, on success, decodes it into the disabled
        /// reader-side boxes for the current mode.
        /// </summary>
        private void button_Get_ConfigSpeed_Click(object sender, EventArgs e)
        {
            ushort TX_Length = 0;
            byte[] TX_Data = new byte[256];
            int vmode = 0;
            ushort RX_Length = 0;
            byte[] RX_Data = new byte[256];
            int RX_TX_Count = 0;
            int result_Polling;

            LANRELIX_PICO.TYPECONFIG_GetSpeed_CONVTX(ref TX_Length, ref TX_Data, ref vmode);
            result_Polling = LANRELIX_PICO.PollingCmd(TX_Length, TX_Data, vmode, ref RX_Length, ref RX_Data, ref RX_TX_Count);
            switch (result_Polling)
            {
                case 1: LANRELIX_PICO.TextBoxLog.Text += "Complete Communicate!\r\n"; break; //Complete Communicate!
                case 0: LANRELIX_PICO.TextBoxLog.Text += "Can not Communicate!\r\n"; break; // Can not Communicate
                case -1: LANRELIX_PICO.TextBoxLog.Text += "No RX response!\r\n"; break;  // No RX response
                case -2: LANRELIX_PICO.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;  // TX Data Pck not correct
                case -3: LANRELIX_PICO.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;  // RX Data Pck not correct
            }
            LANRELIX_PICO.TextBoxLog.SelectionStart = LANRELIX_PICO.TextBoxLog.Text.Length;
            LANRELIX_PICO.TextBoxLog.ScrollToCaret();
            LANRELIX_PICO.TextBoxLog.Refresh();

            if (result_Polling != 1) // error
            {
                return;
            }

            // RX_Data[0] equal to 0x01 is the reader's pass flag. Decoding is attempted only then.
            if (RX_Data[0] == 0x01) // Get config  pass
            {
                byte speed = 0;
                // result_Polling is reused for the decode result, where 1 means a speed byte was
                // extracted into speed.
                result_Polling = LANRELIX_PICO.TYPECONFIG_GetSpeed_CONVRX_OK(RX_Data, RX_TX_Count, ref speed);

                if (result_Polling == 1)
                {

                    // Any mode other than ISO15693, including ISO14443B, takes the else branch.
                    // Only the pair matching the mode is shown, since both pairs occupy the same
                    // spot.
                    if (LANRELIX_PICO.SetMode.Equals("ISO15693"))
                    {

                        comboBox_SpeedTX_RD_56.Visible = true;
                        comboBox_SpeedRX_RD_56.Visible = true;

                        comboBox_SpeedTX_RD_43B.Visible = false;
                        comboBox_SpeedRX_RD_43B.Visible = false;

                        // The starting values are needed because both variables are passed by ref.
                        // ASTFUNC_REVERT_SpeedTXRX_56 writes the decoded pair into them.
                        ClassLANRELIX_PICO.SpeedTx_56 RDSpeedTX_56 = ClassLANRELIX_PICO.SpeedTx_56.Spd_1Out256;
                        ClassLANRELIX_PICO.SpeedRx_56 RDSpeedRX_56 = ClassLANRELIX_PICO.SpeedRx_56.Spd_1SubLowRate;

                        LANRELIX_PICO.ASTFUNC_REVERT_SpeedTXRX_56(speed, ref RDSpeedTX_56, ref RDSpeedRX_56);

                        // The enum's numeric value is used as the item index. SpeedTx_56 and
                        // SpeedRx_56 must therefore list their members in the same order as the
                        // items in these boxes, or the wrong text, or an out-of-range exception,
                        // results.
                        comboBox_SpeedTX_RD_56.SelectedIndex = (byte)RDSpeedTX_56;
                        comboBox_SpeedRX_RD_56.SelectedIndex = (byte)RDSpeedRX_56;


                    }
                    else
                    {

                        comboBox_SpeedTX_RD_56.Visible = false;
                        comboBox_SpeedRX_RD_56.Visible = false;

                        comboBox_SpeedTX_RD_43B.Visible = true;
                        comboBox_SpeedRX_RD_43B.Visible = true;

                        ClassLANRELIX_PICO.SpeedTx_43B RDSpeedTX_43B = ClassLANRELIX_PICO.SpeedTx_43B.Spd_106Kb;
                        ClassLANRELIX_PICO.SpeedRx_43B RDSpeedRX_43B = ClassLANRELIX_PICO.SpeedRx_43B.Spd_106Kb;

                        LANRELIX_PICO.ASTFUNC_REVERT_SpeedTXRX_43B(speed, ref RDSpeedTX_43B, ref RDSpeedRX_43B);
                        // The same index rule applies here: SpeedTx_43B and SpeedRx_43B must
                        // follow the order 106, 212, 424, 848 KBits/s.
                        comboBox_SpeedTX_RD_43B.SelectedIndex = (byte)RDSpeedTX_43B;
                        comboBox_SpeedRX_RD_43B.SelectedIndex = (byte)RDSpeedRX_43B;


                    }
                }



            }

        }

        /// <summary>
        /// With CheckOnClick true, one click both selects and checks an item. With it false, the
        /// first click only selects and a further click toggles the check.
        /// </summary>
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {

            if (((CheckBox)sender).Checked)
                this.checkedListBox_ListCmd.CheckOnClick = true;
            else
                this.checkedListBox_ListCmd.CheckOnClick = false;
        }

        /// <summary>
        /// Runs whenever this button's checked state changes, in either direction, and does not
        /// read Checked. It shows the ISO15693 user boxes and writes SetMode.
        /// </summary>
        private void Rdi_ISO15693_CheckedChanged(object sender, EventArgs e)
        {

            comboBox_SpeedTX_56.Visible = true;
            comboBox_SpeedRX_56.Visible = true;
            comboBox_SpeedTX_43B.Visible = false;
            comboBox_SpeedRX_43B.Visible = false;

            LANRELIX_PICO.SetMode = "ISO15693";

        }

        /// <summary>
        /// The ISO14443B counterpart also runs on both check and uncheck, showing the ISO14443B
        /// boxes and writing SetMode "ISO14443B".
        /// </summary>
        private void Rdi_ISO14443_CheckedChanged(object sender, EventArgs e)
        {
            comboBox_SpeedTX_56.Visible = false;
            comboBox_SpeedRX_56.Visible = false;
            comboBox_SpeedTX_43B.Visible = true;
            comboBox_SpeedRX_43B.Visible = true;

            LANRELIX_PICO.SetMode = "ISO14443B";
        }

        /// <summary>
        /// Looks up the entry at the new index and swaps its form into the panel. Controls.Clear
        /// removes the previous form without disposing it, so it can be shown again later.
        /// </summary>
        private void checkedListBox_ListCmd_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            int index = checkedListBox_ListCmd.SelectedIndex;
            ClassAstCmd tmpAstCmd = ((ClassAstCmd)Al_AstCmd[index]);

            label_Cmd.Text = tmpAstCmd.StringLongCmd;

            panel_PICO_cmd.Controls.Clear();
            panel_PICO_cmd.Controls.Add(tmpAstCmd.FormCmd);
            tmpAstCmd.FormCmd.Show();

            label_Cmd_Type.Text = tmpAstCmd.StringType;

        }


    }
}
