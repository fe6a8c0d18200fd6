using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Load Password (command 0x0D35): sends the request mode, the UID, a password mode byte built
    /// by ASTFUNC_CONV_PasswordMode, a random number and a password. The last two are 4 bytes
    /// each, or 8 when the allocation is the 64-bit one (bits 0x0C). SetClassLANRELIX_ISO15693
    /// must be called before Run.
    /// </summary>
    public class Form_ISO15693_SetPassword : Form
    {
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox_EnableKill;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox_AccessPWD;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ComboBox_PA;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox ComboBox_SecMode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Textbox_Random;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Textbox_PWD;
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        public Form_ISO15693_SetPassword()
        {
            InitializeComponent();
            ComboBox_OptMode.SelectedIndex = 0;
            comboBox_AccessPWD.SelectedIndex = 0;
            ComboBox_PA.SelectedIndex = 0;
            ComboBox_SecMode.SelectedIndex = 0;
            checkBox_LoadSavedUID.Checked = true;
        }

        private static void Place(Control c, string name, string text, int x, int y, int w)
        {
            c.Name = name;
            c.Text = text;
            c.Location = new System.Drawing.Point(x, y);
            c.Size = new System.Drawing.Size(w, 21);
        }

        private void InitializeComponent()
        {
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox_EnableKill = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox_AccessPWD = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ComboBox_PA = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ComboBox_SecMode = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Textbox_Random = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Textbox_PWD = new System.Windows.Forms.TextBox();
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox_Resp.SuspendLayout();
            this.SuspendLayout();
            // groupBox1: request flags and operation mode
            Place(this.Checkbox_RFU_Flag, "Checkbox_RFU_Flag", "RFU Flag", 8, 16, 137);
            Place(this.Checkbox_Option_Flag, "Checkbox_Option_Flag", "Option Flag", 8, 38, 137);
            Place(this.Checkbox_ProtoExtFlag, "Checkbox_ProtoExtFlag", "Protocal Extension Flag", 8, 60, 150);
            Place(this.label20, "label20", "Operation Mode", 8, 80, 90);
            this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_OptMode.Items.AddRange(new object[] { "Non Address Mode", "Address Mode", "Select Mode" });
            Place(this.ComboBox_OptMode, "ComboBox_OptMode", "", 104, 80, 120);
            this.ComboBox_OptMode.SelectedIndexChanged += new System.EventHandler(this.ComboBox_OptMode_SelectedIndexChanged);
            this.groupBox1.Controls.AddRange(new Control[] { this.Checkbox_RFU_Flag, this.Checkbox_Option_Flag, this.Checkbox_ProtoExtFlag, this.label20, this.ComboBox_OptMode });
            this.groupBox1.Location = new System.Drawing.Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(232, 104);
            this.groupBox1.Text = "Non Inventory Mode";
            Place(this.label_UID, "label_UID", "UID", 16, 128, 40);
            this.Textbox_SendUID.MaxLength = 16;
            Place(this.Textbox_SendUID, "Textbox_SendUID", "", 112, 128, 120);
            // groupBox2: password mode
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            Place(this.checkBox_LoadSavedUID, "checkBox_LoadSavedUID", "Load SavedUID", 128, 0, 103);
            Place(this.checkBox_EnableKill, "checkBox_EnableKill", "Enable KILL Opt", 8, 16, 110);
            Place(this.label5, "label5", "Access Password", 8, 40, 95);
            this.comboBox_AccessPWD.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_AccessPWD.Items.AddRange(new object[] { "Password 0", "Password 1" });
            Place(this.comboBox_AccessPWD, "comboBox_AccessPWD", "", 104, 40, 80);
            Place(this.label1, "label1", "Password Allocation", 8, 64, 110);
            this.ComboBox_PA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_PA.Items.AddRange(new object[] {
            "Use PWD0 for Rd , PWD1 for Wr", "Use Password 0 ", "Use Password 1  ", "Use Pwd 64 bit (Pwd 0 + Pwd 1)"});
            Place(this.ComboBox_PA, "ComboBox_PA", "", 8, 80, 216);
            Place(this.label2, "label2", "Security Mode", 8, 104, 80);
            this.ComboBox_SecMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBox_SecMode.Items.AddRange(new object[] {
            "Normal   ", "Protected Read   ", "Protected Write   ", "Protected Read and Write "});
            Place(this.ComboBox_SecMode, "ComboBox_SecMode", "", 88, 104, 136);
            this.groupBox2.Controls.AddRange(new Control[] { this.checkBox_LoadSavedUID, this.checkBox_EnableKill, this.label5, this.comboBox_AccessPWD,
                this.label1, this.ComboBox_PA, this.label2, this.ComboBox_SecMode });
            this.groupBox2.Location = new System.Drawing.Point(8, 152);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(232, 136);
            this.groupBox2.Text = "PWD Mode";
            // random number and password, 8 or 16 hex digits
            Place(this.label3, "label3", "Random Num", 16, 296, 90);
            this.Textbox_Random.MaxLength = 16;
            Place(this.Textbox_Random, "Textbox_Random", "", 112, 296, 120);
            Place(this.label4, "label4", "Password", 16, 320, 90);
            this.Textbox_PWD.MaxLength = 16;
            Place(this.Textbox_PWD, "Textbox_PWD", "", 112, 320, 120);
            this.groupBox_Send.Controls.AddRange(new Control[] { this.groupBox1, this.label_UID, this.Textbox_SendUID, this.groupBox2,
                this.label3, this.Textbox_Random, this.label4, this.Textbox_PWD });
            this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
            this.groupBox_Send.Name = "groupBox_Send";
            this.groupBox_Send.Size = new System.Drawing.Size(246, 352);
            this.groupBox_Send.Text = "LoadPassword Cmd ";
            this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
            this.richTextBox_Resp.Name = "richTextBox_Resp";
            this.richTextBox_Resp.Size = new System.Drawing.Size(224, 112);
            this.richTextBox_Resp.WordWrap = false;
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 368);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 136);
            this.groupBox_Resp.Text = "LoadPassword Cmd Response";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Send);
            this.Controls.Add(this.groupBox_Resp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_SetPassword";
            this.Text = "Form_ISO15693_SetPassword";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Resp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        private void ComboBox_OptMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            label_UID.Enabled = (ComboBox_OptMode.SelectedIndex == 1);
            Textbox_SendUID.Enabled = (ComboBox_OptMode.SelectedIndex == 1);
        }

        public int Run()
        {
            ushort TX_DataPck_Len = 0;
            byte[] TX_Buf = new byte[256];
            int TX_Buf_Len = 0;
            ushort RX_DataPck_Len = 0;
            byte[] RX_Buf = new byte[256];
            int RX_Buf_Len = 0;

            int Status_CONVTxData = 0;
            byte RqFlag = 0;
            byte PWDMode = 0;
            byte[] UID_Buf = new byte[8];
            int UIDBytes_Len = 0;
            byte[] Random_Buf = new byte[8];
            int RandomBytes_Len = 0;
            byte[] Password_Buf = new byte[8];
            int PasswordBytes_Len = 0;

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            if (checkBox_LoadSavedUID.Checked) Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;

            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked, (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref RqFlag);
            LANRELIX_ISO15693.ASTFUNC_CONV_PasswordMode(checkBox_EnableKill.Checked,
                (ClassLANRELIX_ISO15693.AccessPWD)comboBox_AccessPWD.SelectedIndex,
                (ClassLANRELIX_ISO15693.PasswordAllocation)ComboBox_PA.SelectedIndex,
                (ClassLANRELIX_ISO15693.SecurityMode)ComboBox_SecMode.SelectedIndex,
                ref PWDMode);

            // Status 0 (not hex) or -1 (odd length) ends Run with 0 before anything is sent.
            Status_CONVTxData = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID_Buf, ref UIDBytes_Len);
            if (Status_CONVTxData != 1) return 0;
            Status_CONVTxData = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_Random.Text, ref Random_Buf, ref RandomBytes_Len);
            if (Status_CONVTxData != 1) return 0;
            Status_CONVTxData = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_PWD.Text, ref Password_Buf, ref PasswordBytes_Len);
            if (Status_CONVTxData != 1) return 0;

            LANRELIX_ISO15693.TYPESICCus_SetPassword_CONVTX(RqFlag, UID_Buf, PWDMode, Random_Buf, Password_Buf,
                ref TX_DataPck_Len, ref TX_Buf, ref TX_Buf_Len);

            int rt_status;
            rt_status = LANRELIX_ISO15693.PollingCmd(TX_DataPck_Len, TX_Buf, TX_Buf_Len, ref RX_DataPck_Len, ref RX_Buf, ref RX_Buf_Len);
            switch (rt_status)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += ("Complete Communicate!\r\n");
                    break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += ("Can not Communicate!\r\n");
                    break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += ("No RX response!\r\n");
                    break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += ("\r\nTX Data Pck not correct!\r\n");
                    break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += ("RX Data Pck not correct!\r\n");
                    break;
                default:
                    break;
            }
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();
            if (rt_status != 1) return rt_status;

            string rt;
            if (RX_Buf[0] == 0x01)
            {
                rt = "Response> 01 - Resp OK\r\n";
                rt_status = 1;
            }
            else
            {
                rt = "Response> " + Convert.ToString(RX_Buf[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                if (RX_Buf_Len > 1) rt += "Err Data> " + BitConverter.ToString(RX_Buf, 1, RX_Buf_Len - 1).Replace("-", "") + "\r\n";
                rt_status = 0;
            }
            richTextBox_Resp.Text = rt;
            richTextBox_Resp.Refresh();
            return rt_status;
        }
    }
}
