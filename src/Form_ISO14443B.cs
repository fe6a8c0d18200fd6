/*
 * Hosts the ISO14443B command page: a checked list of commands, each bound to its own child form
 * that is shown inside a panel, plus buttons that configure the reader and its TX/RX speeds. The
 * constructor builds Al_AstCmd and fills the list from it in the same loop, so list row i always
 * maps to Al_AstCmd[i]. The send buttons call each command form's public parameterless Run method
 * through reflection. The Setup, SET and GET buttons each build a frame through the shared
 * ClassLANRELIX_ISO14443B object, send it with PollingCmd and append a status line to that
 * object's TextBoxLog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form_ISO14443B.
    /// </summary>
    public class Form_ISO14443B : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reader object passed into the constructor; it supplies the frame builders, PollingCmd,
        /// the log text box and the RF power combo box used by the handlers below.
        /// </summary>
        internal ClassLANRELIX_ISO14443B     LANRELIX_ISO14443B;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        private System.Windows.Forms.Button button_StartSendSingleCmd;
        private System.Windows.Forms.Button button_StartSendMultiCmd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
        private System.Windows.Forms.Panel panel_ISO14443B_cmd;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Display-only box (disabled in the designer) that GET fills with the reader's reported TX
        /// speed; comboBox_SpeedRX_RD plays the same role for RX.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button_Get_ConfigSpeed;
        private System.Windows.Forms.Button button_Set_ConfigSpeed;
        /// <summary>
        /// SET sends this box's SelectedIndex cast straight to SpeedRx, and comboBox_SpeedTX_WR's
        /// index cast to SpeedTx, so the item order here must match those enums' values.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_WR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_WR;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Changes only how checkedListBox_ListCmd reacts to clicks; see its CheckedChanged
        /// handler.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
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
			this.button_StartSendSingleCmd = new System.Windows.Forms.Button();
			this.button_StartSendMultiCmd = new System.Windows.Forms.Button();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.checkedListBox_ListCmd = new System.Windows.Forms.CheckedListBox();
			this.panel_ISO14443B_cmd = new System.Windows.Forms.Panel();
			this.label_Cmd = new System.Windows.Forms.Label();
			this.label_Cmd_Type = new System.Windows.Forms.Label();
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
			this.checkBox_EnableOnceCheck = new System.Windows.Forms.CheckBox();
			this.groupBox8.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_StartSendSingleCmd
			// 
			this.button_StartSendSingleCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.button_StartSendSingleCmd.Location = new System.Drawing.Point(224, 8);
			this.button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
			this.button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
			this.button_StartSendSingleCmd.TabIndex = 6;
			this.button_StartSendSingleCmd.Text = "Send";
			this.button_StartSendSingleCmd.UseVisualStyleBackColor = true;
			this.button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
			// 
			// button_StartSendMultiCmd
			// 
			this.button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
			this.button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.button_StartSendMultiCmd.Name = "button_StartSendMultiCmd";
			this.button_StartSendMultiCmd.Size = new System.Drawing.Size(210, 44);
			this.button_StartSendMultiCmd.TabIndex = 5;
			this.button_StartSendMultiCmd.Text = "Start Send Multi Cmd";
			this.button_StartSendMultiCmd.UseVisualStyleBackColor = true;
			this.button_StartSendMultiCmd.Click += new System.EventHandler(this.button_StartSendMultiCmd_Click);
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.checkedListBox_ListCmd);
			this.groupBox8.Location = new System.Drawing.Point(8, 184);
			this.groupBox8.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox8.Size = new System.Drawing.Size(210, 328);
			this.groupBox8.TabIndex = 23;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "List Cmd";
			// 
			// checkedListBox_ListCmd
			// 
			this.checkedListBox_ListCmd.FormattingEnabled = true;
			this.checkedListBox_ListCmd.Location = new System.Drawing.Point(8, 16);
			this.checkedListBox_ListCmd.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.checkedListBox_ListCmd.Name = "checkedListBox_ListCmd";
			this.checkedListBox_ListCmd.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.checkedListBox_ListCmd.ScrollAlwaysVisible = true;
			this.checkedListBox_ListCmd.Size = new System.Drawing.Size(192, 304);
			this.checkedListBox_ListCmd.TabIndex = 22;
			// 
			// panel_ISO14443B_cmd
			// 
			this.panel_ISO14443B_cmd.Location = new System.Drawing.Point(216, 200);
			this.panel_ISO14443B_cmd.Name = "panel_ISO14443B_cmd";
			this.panel_ISO14443B_cmd.Size = new System.Drawing.Size(264, 504);
			this.panel_ISO14443B_cmd.TabIndex = 30;
			// 
			// label_Cmd
			// 
			this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label_Cmd.Location = new System.Drawing.Point(216, 184);
			this.label_Cmd.Name = "label_Cmd";
			this.label_Cmd.Size = new System.Drawing.Size(264, 24);
			this.label_Cmd.TabIndex = 29;
			this.label_Cmd.Text = "None Command";
			this.label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label_Cmd_Type
			// 
			this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(222)));
			this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
			this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_Cmd_Type.Name = "label_Cmd_Type";
			this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
			this.label_Cmd_Type.TabIndex = 28;
			this.label_Cmd_Type.Text = "ISO14443B Standard Command";
			this.label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.button_Setup);
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Location = new System.Drawing.Point(8, 56);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.groupBox1.Size = new System.Drawing.Size(464, 96);
			this.groupBox1.TabIndex = 31;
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
			this.groupBox2.Text = "Speed TX,RX for Reader";
			// 
			// comboBox_SpeedRX_RD
			// 
			this.comboBox_SpeedRX_RD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedRX_RD.Enabled = false;
			this.comboBox_SpeedRX_RD.FormattingEnabled = true;
			this.comboBox_SpeedRX_RD.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
			this.comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.comboBox_SpeedRX_RD.Name = "comboBox_SpeedRX_RD";
			this.comboBox_SpeedRX_RD.Size = new System.Drawing.Size(144, 21);
			this.comboBox_SpeedRX_RD.TabIndex = 13;
			// 
			// comboBox_SpeedTX_RD
			// 
			this.comboBox_SpeedTX_RD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SpeedTX_RD.Enabled = false;
			this.comboBox_SpeedTX_RD.FormattingEnabled = true;
			this.comboBox_SpeedTX_RD.Items.AddRange(new object[] {
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedTX_RD.Location = new System.Drawing.Point(32, 40);
			this.comboBox_SpeedTX_RD.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
			this.comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
			this.comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
			this.comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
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
			// checkBox_EnableOnceCheck
			// 
			this.checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
			this.checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
			this.checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
			this.checkBox_EnableOnceCheck.TabIndex = 32;
			this.checkBox_EnableOnceCheck.Text = "Enable Once Check";
			this.checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
            this.checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
			// 
			// Form_ISO14443B
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(505, 711);
			this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel_ISO14443B_cmd);
			this.Controls.Add(this.label_Cmd);
			this.Controls.Add(this.label_Cmd_Type);
			this.Controls.Add(this.button_StartSendSingleCmd);
			this.Controls.Add(this.button_StartSendMultiCmd);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
			this.Name = "Form_ISO14443B";
			this.Text = "Form_ISO14443B";
			this.groupBox8.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Each command form is created once and then reused, so it keeps its field values when the
        /// user switches rows; both separator rows share this one blank form.
        /// </summary>
        Form_blank                      vForm_blank = new Form_blank();
        Form_ISO14443B_Request          vForm_ISO14443B_Request = new Form_ISO14443B_Request();
        Form_ISO14443B_WakeUp           vForm_ISO14443B_WakeUp = new Form_ISO14443B_WakeUp();
        Form_ISO14443B_ATTRIB           vForm_ISO14443B_ATTRIB = new Form_ISO14443B_ATTRIB();
        Form_ISO14443B_Halt             vForm_ISO14443B_Halt = new Form_ISO14443B_Halt();
        Form_ISO14443B_Deselect         vForm_ISO14443B_Deselect = new Form_ISO14443B_Deselect();
        Form_ISO14443B_TransparentWithCRC vForm_ISO14443B_TransparentWithCRC = new Form_ISO14443B_TransparentWithCRC();
        Form_ISO14443B_TransparentWithoutCRC vForm_ISO14443B_TransparentWithoutCRC = new Form_ISO14443B_TransparentWithoutCRC();



        /// <summary>
        /// Holds ClassAstCmd entries in list order; the row index from checkedListBox_ListCmd is
        /// used directly as an index into this list.
        /// </summary>
        ArrayList Al_AstCmd = new ArrayList();

        internal Form_ISO14443B(ClassLANRELIX_ISO14443B myLANRELIX_ISO14443B)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            LANRELIX_ISO14443B = myLANRELIX_ISO14443B;

            // These strings go into every entry and are later shown in label_Cmd_Type and
            // label_Cmd when a row is selected.
            string                      StringSTD_CMD = "ISO14443B Standard Command";
            string                      StringSP_CMD = "ISO14443B Special Command";
            string                      StringNone = "None Command";

            // Separator row; selecting it shows the blank form and the "None Command" text.
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "------Standard Command------", StringNone, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "B_Request", "B_Request Command", vForm_ISO14443B_Request));
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "B_WakeUp", "B_WakeUp Command", vForm_ISO14443B_WakeUp));
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "B_ATTRIB", "B_ATTRIB Command", vForm_ISO14443B_ATTRIB));
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "B_Halt", "B_Halt Command", vForm_ISO14443B_Halt));
            Al_AstCmd.Add(new ClassAstCmd(StringSTD_CMD, "B_Deselect", "B_Deselect Command", vForm_ISO14443B_Deselect));
            
            // Second separator, starting the special-command group.
            Al_AstCmd.Add(new ClassAstCmd(StringSP_CMD, "-----Special Command------", StringNone, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StringSP_CMD, "B_TransparentWithCRC", "B_TransparentWithCRC Command", vForm_ISO14443B_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(StringSP_CMD, "B_TransparentWithoutCRC", "B_TransparentWithoutCRC Command", vForm_ISO14443B_TransparentWithoutCRC));
            

            // Each command form is made a child form so it can be hosted inside the panel, and
            // receives the shared reader object through reflection. Only forms with a public
            // SetClassLANRELIX_ISO14443B whose first parameter is ClassLANRELIX_ISO14443B get it;
            // any other form is left without it.
            foreach (object each in Al_AstCmd)
            {
                //--------- Add Cmd Text to list ----
                checkedListBox_ListCmd.Items.Add(((ClassAstCmd)each).StringShortCmd);


                ((ClassAstCmd)each).FormCmd.TopLevel = false;
                //------------- Move the class ClassLANRELIX_ISO14443B to FormCmd_ISO14443X ---------

                Type t = ((ClassAstCmd)each).FormCmd.GetType();
                // GetMethod with only a name finds public methods alone and returns null when none
                // exists, which the next check handles.
                MethodInfo funcSetClassLANRELIX_ISO14443B = t.GetMethod("SetClassLANRELIX_ISO14443B");

                if (funcSetClassLANRELIX_ISO14443B != null)
                {
                    ParameterInfo[] pi = funcSetClassLANRELIX_ISO14443B.GetParameters();

                    // Only the first parameter's type is compared before the call.
                    if (pi[0].ParameterType == typeof(ClassLANRELIX_ISO14443B))
                    {
                        object o = ((ClassAstCmd)each).FormCmd;
                        // Passes the constructor argument itself, so every command form shares one
                        // reader object with this page.
                        funcSetClassLANRELIX_ISO14443B.Invoke(o, new object[] { myLANRELIX_ISO14443B });
                    }
                }
            }

            // Row 0 is selected before the handler is attached, so no form is loaded at startup;
            // the panel stays empty and label_Cmd keeps its designer text until the user picks a
            // row.
            checkedListBox_ListCmd.SelectedIndex = 0;
            checkedListBox_ListCmd.SelectedIndexChanged += new System.EventHandler(checkedListBox_ListCmd_SelectedIndexChanged);

            // Giving both write boxes a default of 106 KBits/s means SET never casts an index of
            // -1 to the speed enums.
            comboBox_SpeedTX_WR.SelectedIndex = 0;
            comboBox_SpeedRX_WR.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the command form for the selected row: it sets both labels from the entry and
        /// swaps the form inside the panel.
        /// </summary>
        private void checkedListBox_ListCmd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int ListCmdIndex = checkedListBox_ListCmd.SelectedIndex;

            ClassAstCmd myClassAstCmd = (ClassAstCmd)Al_AstCmd[ListCmdIndex];
            label_Cmd.Text = myClassAstCmd.StringLongCmd;

            // Clearing takes the previous form off the panel without disposing it, so that form
            // can be shown again later with its state intact.
            panel_ISO14443B_cmd.Controls.Clear();
            panel_ISO14443B_cmd.Controls.Add(myClassAstCmd.FormCmd);
            // A form with TopLevel false stays hidden after it is added to a panel until Show is
            // called.
            myClassAstCmd.FormCmd.Show();

            //---------- Set Label_Cmd_Type String ---------
            label_Cmd_Type.Text = myClassAstCmd.StringType;
        }

        private void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
            label_Cmd_Type.Text = "ISO14443B Standard Command";
        }
        #region Soure_Code_Of_Button
        /// <summary>
        /// Runs every checked row in list order, top to bottom. Unchecked rows are skipped; a
        /// checked separator row is still run through its form.
        /// </summary>
        private void button_StartSendMultiCmd_Click(object sender, System.EventArgs e)
        {
            int tmpListCount = checkedListBox_ListCmd.Items.Count;
            int j = 0;
            int ReturnValue = 0;

            for (j = 0; j < tmpListCount; j++)
            {
                if (checkedListBox_ListCmd.GetItemChecked(j) == true)
                {
                    // Selecting the row raises SelectedIndexChanged, so the form being run is
                    // shown in the panel. Refresh repaints the list before the blocking Run call.
                    checkedListBox_ListCmd.SelectedIndex = j;
                    checkedListBox_ListCmd.Refresh();

                    Type t = ((ClassAstCmd)Al_AstCmd[j]).FormCmd.GetType();
                    // Every form that can be checked must expose a public method named Run that
                    // takes no arguments and returns int, because the result is unboxed to int.
                    MethodInfo TestMethod = t.GetMethod("Run");

                    ParameterInfo[] pi = TestMethod.GetParameters();

                    object o = ((ClassAstCmd)Al_AstCmd[j]).FormCmd;
                    ReturnValue = (int)TestMethod.Invoke(o, null);
                    //------------- no Parameters ----------------

                    if (ReturnValue != 1)
                    {
                        // The run stops at the first result other than 1. For example, with rows
                        // 1, 3 and 5 checked, if row 3 returns 0 then row 5 is never run.
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Runs only the currently selected row's form, with the same reflection call and the same
        /// Run requirements as the multi-command button.
        /// </summary>
        private void button_StartSendSingleCmd_Click(object sender, System.EventArgs e)
        {
            int ReturnValue = 0;

            int ListCmdIndex = checkedListBox_ListCmd.SelectedIndex;
            Type t = ((ClassAstCmd)Al_AstCmd[ListCmdIndex]).FormCmd.GetType();
            MethodInfo TestMethod = t.GetMethod("Run");

            ParameterInfo[] pi = TestMethod.GetParameters();

            object o = ((ClassAstCmd)Al_AstCmd[ListCmdIndex]).FormCmd;
            ReturnValue = (int)TestMethod.Invoke(o, null);
            //------------- no Parameters ----------------
        }
        /// <summary>
        /// Sends the reader setup frame, logs the outcome, then sets the shared RF power selection.
        /// </summary>
        private void button_Setup_Click(object sender, System.EventArgs e)
        {
            ushort uTX_Len = 0;
            // The TX and RX buffers are 0x100 (256) bytes. The TYPECONFIG builder fills uTX_Len,
            // the data bytes and iTX_Index, and PollingCmd fills the three RX arguments.
            byte[] bTX_Data = new byte[0x100];
            int iTX_Index = 0;
            ushort uRX_OK_Len = 0;
            byte[] bRX_OK_Data = new byte[0x100];
            int iRX_OK_Len = 0;
            int ReturnValue;

            LANRELIX_ISO14443B.TYPECONFIG_Setup_CONVTX(ref uTX_Len, ref bTX_Data, ref iTX_Index);
            ReturnValue = LANRELIX_ISO14443B.PollingCmd(uTX_Len, bTX_Data, iTX_Index, ref uRX_OK_Len, ref bRX_OK_Data, ref iRX_OK_Len);

            // Only these five codes write a log line; any other return value adds nothing to the
            // log.
            switch (ReturnValue)
            {
                case (int)ClassLANRELIX_ISO14443B.Err.Err_OK:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_Com:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_NoResp:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_TX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            // Moving the caret to the end and scrolling keeps the newest line visible. Refresh
            // repaints the log while this handler is still running on the UI thread.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // Index 3 of the shared RF power box is chosen after every Setup click, whatever
            // result the switch above reported.
            LANRELIX_ISO14443B.ComboBox_RF_Power.SelectedIndex = 3;
        }
        /// <summary>
        /// Sends the TX/RX speeds chosen in the two write boxes; the reader's reply data is not
        /// examined.
        /// </summary>
        private void button_Set_ConfigSpeed_Click(object sender, System.EventArgs e)
        {
            ushort uTX_Len = 0;
            byte[] bTX_Data = new byte[0x100];
            int iTX_Index = 0;
            ushort uRX_OK_Len = 0;
            byte[] bRX_OK_Data = new byte[0x100];
            int iRX_OK_Len = 0;
            int ReturnValue;
            byte Speed_TX_RX = 0;

            // Combines the two enum values into the single byte Speed_TX_RX that the SetSpeed
            // frame builder takes.
            LANRELIX_ISO14443B.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_ISO14443B.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex, (ClassLANRELIX_ISO14443B.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex, ref Speed_TX_RX);
            LANRELIX_ISO14443B.TYPECONFIG_SetSpeed_CONVTX(Speed_TX_RX, ref uTX_Len, ref bTX_Data, ref iTX_Index);
            ReturnValue = LANRELIX_ISO14443B.PollingCmd(uTX_Len, bTX_Data, iTX_Index, ref uRX_OK_Len, ref bRX_OK_Data, ref iRX_OK_Len);

            switch (ReturnValue)
            {
                case (int)ClassLANRELIX_ISO14443B.Err.Err_OK:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_Com:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_NoResp:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_TX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();
        }
        /// <summary>
        /// Asks the reader for its speeds and, on a valid reply, shows them in the disabled read
        /// boxes.
        /// </summary>
        private void button_Get_ConfigSpeed_Click(object sender, System.EventArgs e)
        {
            ushort uTX_Len = 0;
            byte[] bTX_Data = new byte[0x100];
            int iTX_Index = 0;
            ushort uRX_OK_Len = 0;
            byte[] bRX_OK_Data = new byte[0x100];
            int iRX_OK_Len = 0;
            int ReturnValue;
            byte Speed_TX_RX = 0;
            ClassLANRELIX_ISO14443B.SpeedTx outSpeedTx;
            ClassLANRELIX_ISO14443B.SpeedRx outSpeedRx;
            // These values must be assigned before they can be passed by ref; they are overwritten
            // only when the reply decodes successfully.
            outSpeedTx = ClassLANRELIX_ISO14443B.SpeedTx.Spd_106Kb;
            outSpeedRx = ClassLANRELIX_ISO14443B.SpeedRx.Spd_106Kb;

            LANRELIX_ISO14443B.TYPECONFIG_GetSpeed_CONVTX(ref uTX_Len, ref bTX_Data, ref iTX_Index);
            ReturnValue = LANRELIX_ISO14443B.PollingCmd(uTX_Len, bTX_Data, iTX_Index, ref uRX_OK_Len, ref bRX_OK_Data, ref iRX_OK_Len);

            switch (ReturnValue)
            {
                case (int)ClassLANRELIX_ISO14443B.Err.Err_OK:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_Com:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_NoResp:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_TX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n";
                    break;
                case (int)ClassLANRELIX_ISO14443B.Err.Err_RX_DataPck:
                    LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n";
                    break;
            }

            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // The reply is decoded only when PollingCmd returned 1; any other result leaves the
            // read boxes unchanged after logging.
            if (ReturnValue != 1) return;

            // The first reply byte must equal 0x01 before the speed byte is extracted.
            if (bRX_OK_Data[0] == 0x01)
            {
                ReturnValue = LANRELIX_ISO14443B.TYPECONFIG_GetSpeed_CONVRX_OK(bRX_OK_Data, iRX_OK_Len, ref Speed_TX_RX);

                if (ReturnValue == 1)
                {
                    // The byte is split back into the two enums, which are then used directly as
                    // indices into the read boxes, whose items follow the same order as the write
                    // boxes.
                    LANRELIX_ISO14443B.ASTFUNC_REVERT_SpeedTXRX(Speed_TX_RX, ref outSpeedTx, ref outSpeedRx);

                    comboBox_SpeedTX_RD.SelectedIndex = (int)outSpeedTx;
                    comboBox_SpeedRX_RD.SelectedIndex = (int)outSpeedRx;
                }
            }
        }
        #endregion Soure_Code_Of_Button
        #region Soure_Code_Of_NoneButton

        /// <summary>
        /// With CheckOnClick true, a single click both selects a row and toggles its check mark;
        /// with it false, the first click only selects and a second click toggles.
        /// </summary>
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
                checkedListBox_ListCmd.CheckOnClick = true;
            else
                checkedListBox_ListCmd.CheckOnClick = false;
        }

        #endregion Soure_Code_Of_NoneButton
    }
}
