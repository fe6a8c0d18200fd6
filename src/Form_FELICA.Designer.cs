using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

namespace WindowsApplication1
{
    public class Form_FELICA : System.Windows.Forms.Form
    {
        Form_blank vForm_blank = new Form_blank();

        Form_FELICA_Polling vForm_FELICA_Polling = new Form_FELICA_Polling();
        Form_FELICA_TransparentWithCRC vForm_FELICA_TransparentWithCRC = new Form_FELICA_TransparentWithCRC();

        // Instance var
        ArrayList Al_AstCmd = new ArrayList();

        internal Form_FELICA(ClassLANRELIX_FELICA myLANRELIX_FELICA)
        {
            InitializeComponent();

            //* AST_LANRELIX lib file
            LANRELIX_FELICA = myLANRELIX_FELICA;

            // Init var.
            string AstCmdType_Felica_Normal_Stamdard = ("Felica Command");
            string AstCmdType_Felica_Special = ("Felica Special Command");
            string AstCmdLongName_None = ("None Command");

            // Create Ast Command.
            Al_AstCmd.Add(new ClassAstCmd(AstCmdType_Felica_Normal_Stamdard, "---------Command---------", AstCmdLongName_None, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(AstCmdType_Felica_Normal_Stamdard, "C_Polling", "C_Polling Command", vForm_FELICA_Polling));

            Al_AstCmd.Add(new ClassAstCmd(AstCmdType_Felica_Special, "-----Special Command------", AstCmdLongName_None, vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(AstCmdType_Felica_Special, "C_TransparentWithCRC", "C_TransparentWithCRC Command", vForm_FELICA_TransparentWithCRC));
           
            // Add Command to List.
            foreach (var value in Al_AstCmd)
            {
                // Add to listbox
                checkedListBox_ListCmd.Items.Add(((ClassAstCmd)value).StringShortCmd);

                // Set top Level
                ((ClassAstCmd)value).FormCmd.TopLevel = false;

                // Finding Function "SetClassLANRELIX_FELICA"
                Type x = ((ClassAstCmd)value).FormCmd.GetType();

                // Finding function name
                MethodInfo getFunction = x.GetMethod("SetClassLANRELIX_FELICA");

                // If SetClassLANRELIX_FELICA Function found
                if (getFunction != null)
                {
                    // Finding function paramiter
                    ParameterInfo[] xx = getFunction.GetParameters();

                    // Is function type correct!
                    if (xx[0].ParameterType == typeof(ClassLANRELIX_FELICA))
                    {
                        // Get Result by function.
                        object ooo = ((ClassAstCmd)value).FormCmd;
                        object[] aaa = new Object[1] { myLANRELIX_FELICA };
                        getFunction.Invoke(ooo, aaa);
                    }
                }
            }
            checkedListBox_ListCmd.SelectedIndex = 0;
            checkedListBox_ListCmd.SelectedIndexChanged += new System.EventHandler(this.checkedListBox_ListCmd_SelectedIndexChanged);


            comboBox_SpeedTX_WR.SelectedIndex = 0;
            comboBox_SpeedRX_WR.SelectedIndex = 0;

        }


        void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Get Selected index.
            int selectIndex_ListCmd = checkedListBox_ListCmd.SelectedIndex;

            // Set Cmd long name.
            ClassAstCmd myClassAstCmd = (ClassAstCmd)Al_AstCmd[selectIndex_ListCmd];
            label_Cmd.Text = myClassAstCmd.StringLongCmd;

            // Clear panel_Felica_cmd.
            panel_Felica_cmd.Controls.Clear();

            // Add Cmd Form.
            panel_Felica_cmd.Controls.Add(myClassAstCmd.FormCmd);

            // Show Cmd Form.
            myClassAstCmd.FormCmd.Show();

            // Set Cmd Type.
            label_Cmd_Type.Text = myClassAstCmd.StringType;
        }

        void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
            label_Cmd_Type.Text = "Felica Command";
        }


        private void button_StartSendMultiCmd_Click(object sender, EventArgs e)
        {
            // Get Count for Cmd.
            int CountListCmd = checkedListBox_ListCmd.Items.Count;
            int i = 0, xx = 0;

            // for beginning.
            for (i = 0; i < CountListCmd; i++)
            {
                // if checked then do.
                if (checkedListBox_ListCmd.GetItemChecked(i))
                {
                    // Update selected index.
                    checkedListBox_ListCmd.SelectedIndex = i;

                    // Update checkedListBox_ListCmd.
                    checkedListBox_ListCmd.Refresh();



                    // Finding Function "Run"
                    Type x = ((ClassAstCmd)Al_AstCmd[i]).FormCmd.GetType();

                    // Finding function name
                    MethodInfo getFunction = x.GetMethod("Run");

                    // Finding function paramiter
                    ParameterInfo[] xx1 = getFunction.GetParameters();

                    // Get Result by function.
                    object ooo = ((ClassAstCmd)Al_AstCmd[i]).FormCmd;
                    xx = (int)getFunction.Invoke(ooo, null);


                    // Stop when Not Communicate!
                    if (xx != 1)
                    {
                        return;
                    }
                }
            }

            return;
        }


        private void button_StartSendSingleCmd_Click(object sender, EventArgs e)
        {
            // Result of Cmd.
            int a = 0;

                // Get Selected Cmd index.
                int nowSelectedCmd = checkedListBox_ListCmd.SelectedIndex;

                // Finding Function "Run"
                Type x = ((ClassAstCmd)Al_AstCmd[nowSelectedCmd]).FormCmd.GetType();

                // Finding function name
                MethodInfo getFunction = x.GetMethod("Run");

                // Finding function paramiter
                ParameterInfo[] xx1 = getFunction.GetParameters();

                // Get Result by function.
                object ooo = ((ClassAstCmd)Al_AstCmd[nowSelectedCmd]).FormCmd;
                a = (int)getFunction.Invoke(ooo, null);

            return;
        }


        private void button_Setup_Click(object sender, EventArgs e)
        {
            // CONVTX Pckg.
            ushort tx_length = 0;
            byte[] tx_buff = new byte[256];
            int tx_pckLenInBytes = 0;

            // CONVRX Pckg.
            ushort rx_length = 0;
            byte[] rx_buff = new byte[256];
            int rx_pckLenInBytes = 0;

            // Return Value
            int rtnVal = 0;


            // 1. Config for Cmd.
            LANRELIX_FELICA.TYPECONFIG_Setup_CONVTX(ref tx_length, ref tx_buff, ref tx_pckLenInBytes);

            // 3. Send CONVCMD.
            rtnVal = LANRELIX_FELICA.PollingCmd(tx_length, tx_buff, tx_pckLenInBytes, ref rx_length, ref rx_buff, ref rx_pckLenInBytes);

            // 4. get result for Buffer
            switch (rtnVal)
            {
                case 1:
                    LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_FELICA.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_FELICA.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
                default:
                    break;
            }
            // 5 : Update UI.
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();

            LANRELIX_FELICA.ComboBox_RF_Power.SelectedIndex = 3;
        }


        private void button_Set_ConfigSpeed_Click(object sender, EventArgs e)
        {
            // CONVTX Pckg.
            ushort tx_length = 0;
            byte[] tx_buff = new byte[256];
            int tx_pckLenInBytes = 0;

            // CONVRX Pckg.
            ushort rx_length = 0;
            byte[] rx_buff = new byte[256];
            int rx_pckLenInBytes = 0;

            // Return Value
            int rtnVal = 0;


            // Speed.
            byte spd = 0;

            LANRELIX_FELICA.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_FELICA.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex, (ClassLANRELIX_FELICA.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex, ref spd);

            // 1. Config for Cmd.
            LANRELIX_FELICA.TYPECONFIG_SetSpeed_CONVTX(spd, ref tx_length, ref tx_buff, ref tx_pckLenInBytes);

            // 4. Send CONVCMD.
            rtnVal = LANRELIX_FELICA.PollingCmd(tx_length, tx_buff, tx_pckLenInBytes, ref rx_length, ref rx_buff, ref rx_pckLenInBytes);

            // 5. get result for Buffer
            switch (rtnVal)
            {
                case 1:
                    LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_FELICA.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_FELICA.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
                default:
                    break;
            }
            // Update UI.
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();
        }

        private void button_Get_ConfigSpeed_Click(object sender, EventArgs e)
        {
            // CONVTX Pckg.
            ushort tx_length = 0;
            byte[] tx_buff = new byte[256];
            int tx_pckLenInBytes = 0;

            // CONVRX Pckg.
            ushort rx_length = 0;
            byte[] rx_buff = new byte[256];
            int rx_pckLenInBytes = 0;

            // Return Value
            int rtnVal = 0;

            // 1. Config for Cmd.
            LANRELIX_FELICA.TYPECONFIG_GetSpeed_CONVTX(ref tx_length, ref tx_buff, ref tx_pckLenInBytes);

            // 4. Send CONVCMD.
            rtnVal = LANRELIX_FELICA.PollingCmd(tx_length, tx_buff, tx_pckLenInBytes, ref rx_length, ref rx_buff, ref rx_pckLenInBytes);

            // 5. get result for Buffer
            switch (rtnVal)
            {
                case 1:
                    LANRELIX_FELICA.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_FELICA.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_FELICA.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_FELICA.TextBoxLog.Text += "\r\n" + "TX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_FELICA.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
                default:
                    break;
            }
            // Update UI.
            LANRELIX_FELICA.TextBoxLog.SelectionStart = LANRELIX_FELICA.TextBoxLog.Text.Length;
            LANRELIX_FELICA.TextBoxLog.ScrollToCaret();
            LANRELIX_FELICA.TextBoxLog.Refresh();

            // get result.
            byte spd = 0;

            // Tx Spd.
            ClassLANRELIX_FELICA.SpeedTx clsSpeedTx;
            // Rx Spd.
            ClassLANRELIX_FELICA.SpeedRx clsSpeedRx;

            // Get Result.
            if (rtnVal != 1) return;
            if (rx_buff[0] == 1)
            {
                // OK, get spd.
                spd = 0;
                rtnVal = LANRELIX_FELICA.TYPECONFIG_GetSpeed_CONVRX_OK(rx_buff, rx_pckLenInBytes, ref spd);

                if (rtnVal == 1)
                {
                    clsSpeedTx = ClassLANRELIX_FELICA.SpeedTx.Spd_212Kb;
                    clsSpeedRx = ClassLANRELIX_FELICA.SpeedRx.Spd_212Kb;


                    // Convert spd.
                    LANRELIX_FELICA.ASTFUNC_REVERT_SpeedTXRX(spd, ref clsSpeedTx, ref clsSpeedRx);

                    // Set Spd UI.
                    comboBox_SpeedTX_RD.SelectedIndex = (byte)clsSpeedTx;
                    comboBox_SpeedRX_RD.SelectedIndex = (byte)clsSpeedRx;
                }
                else
                {
                    return;
                }

            }
            else
            {
                return;
            }


        }
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked) checkedListBox_ListCmd.CheckOnClick = true;
            else checkedListBox_ListCmd.CheckOnClick = false;
        }

        private void comboBox_SpeedTX_WR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SpeedTX_WR.SelectedIndex == 0)
            {
                comboBox_SpeedRX_WR.SelectedIndex = 0;
            }
            else
            {
                comboBox_SpeedRX_WR.SelectedIndex = 1;
            }
        }

        private void comboBox_SpeedRX_WR_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SpeedRX_WR.SelectedIndex == 0)
            {
                comboBox_SpeedTX_WR.SelectedIndex = 0;
            }
            else
            {
                comboBox_SpeedTX_WR.SelectedIndex = 1;
            }
        }








        #region Windows Form Designer generated code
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
            this.panel_Felica_cmd = new System.Windows.Forms.Panel();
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
            this.button_StartSendSingleCmd.Margin = new System.Windows.Forms.Padding(2);
            this.button_StartSendSingleCmd.Name = "button_StartSendSingleCmd";
            this.button_StartSendSingleCmd.Size = new System.Drawing.Size(248, 44);
            this.button_StartSendSingleCmd.TabIndex = 6;
            this.button_StartSendSingleCmd.Text = "Send";
            this.button_StartSendSingleCmd.UseVisualStyleBackColor = true;
            this.button_StartSendSingleCmd.Click += new System.EventHandler(this.button_StartSendSingleCmd_Click);
            // 
            // button_StartSendMultiCmd
            // 
            this.button_StartSendMultiCmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_StartSendMultiCmd.Location = new System.Drawing.Point(8, 8);
            this.button_StartSendMultiCmd.Margin = new System.Windows.Forms.Padding(2);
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
            this.groupBox8.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox8.Size = new System.Drawing.Size(210, 328);
            this.groupBox8.TabIndex = 23;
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
            // panel_Felica_cmd
            // 
            this.panel_Felica_cmd.Location = new System.Drawing.Point(216, 200);
            this.panel_Felica_cmd.Name = "panel_Felica_cmd";
            this.panel_Felica_cmd.Size = new System.Drawing.Size(264, 504);
            this.panel_Felica_cmd.TabIndex = 30;
            // 
            // label_Cmd
            // 
            this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd.Location = new System.Drawing.Point(216, 184);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(264, 24);
            this.label_Cmd.TabIndex = 29;
            this.label_Cmd.Text = "None Command";
            this.label_Cmd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label_Cmd_Type
            // 
            this.label_Cmd_Type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd_Type.Location = new System.Drawing.Point(232, 160);
            this.label_Cmd_Type.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_Cmd_Type.Name = "label_Cmd_Type";
            this.label_Cmd_Type.Size = new System.Drawing.Size(232, 20);
            this.label_Cmd_Type.TabIndex = 28;
            this.label_Cmd_Type.Text = "Felica Command";
            this.label_Cmd_Type.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            "212 KBits/s"});
            this.comboBox_SpeedRX_RD.Location = new System.Drawing.Point(200, 40);
            this.comboBox_SpeedRX_RD.Margin = new System.Windows.Forms.Padding(2);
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
            "212 KBits/s"});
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
            "212 KBits/s"});
            this.comboBox_SpeedRX_WR.Location = new System.Drawing.Point(200, 16);
            this.comboBox_SpeedRX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedRX_WR.Name = "comboBox_SpeedRX_WR";
            this.comboBox_SpeedRX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedRX_WR.TabIndex = 7;
            this.comboBox_SpeedRX_WR.SelectedIndexChanged += new System.EventHandler(this.comboBox_SpeedRX_WR_SelectedIndexChanged);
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
            "212 KBits/s"});
            this.comboBox_SpeedTX_WR.Location = new System.Drawing.Point(32, 16);
            this.comboBox_SpeedTX_WR.Margin = new System.Windows.Forms.Padding(2);
            this.comboBox_SpeedTX_WR.Name = "comboBox_SpeedTX_WR";
            this.comboBox_SpeedTX_WR.Size = new System.Drawing.Size(144, 21);
            this.comboBox_SpeedTX_WR.TabIndex = 5;
            this.comboBox_SpeedTX_WR.SelectedIndexChanged += new System.EventHandler(this.comboBox_SpeedTX_WR_SelectedIndexChanged);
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
            // Form_FELICA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 711);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel_Felica_cmd);
            this.Controls.Add(this.label_Cmd);
            this.Controls.Add(this.label_Cmd_Type);
            this.Controls.Add(this.button_StartSendSingleCmd);
            this.Controls.Add(this.button_StartSendMultiCmd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form_FELICA";
            this.Text = "Form_ISO14443B";
            this.groupBox8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }


        internal ClassLANRELIX_FELICA LANRELIX_FELICA;

        #endregion

        #region Windows Form Designer generated code -- REMOVETHIS--


        private System.ComponentModel.IContainer components = null;



        private System.Windows.Forms.Button button_StartSendSingleCmd;
        private System.Windows.Forms.Button button_StartSendMultiCmd;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
        private System.Windows.Forms.Panel panel_Felica_cmd;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_WR;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_WR;
        private System.Windows.Forms.Button button_Set_ConfigSpeed;
        private System.Windows.Forms.Button button_Get_ConfigSpeed;
        private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox comboBox_SpeedRX_RD;
        private System.Windows.Forms.ComboBox comboBox_SpeedTX_RD;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;


        #endregion
    }
}
