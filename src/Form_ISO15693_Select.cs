/*
 * Provides a borderless panel that sends one Select request to an ISO 15693 reader through a
 * shared ClassLANRELIX_ISO15693 helper, which must first be set with SetClassLANRELIX_ISO15693.
 * Run reads the flag checkboxes, mode and UID, has the helper encode the flag byte and the frame,
 * and polls the reader. It then logs the transport result to the helper's shared log box and shows
 * the tag's status byte in the response box. The constructor fixes the operation mode at index 1,
 * Address Mode, and disables the combo, so Run always passes that mode.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Summary description for Form_ISO15693_Select.
    /// </summary>
    public class Form_ISO15693_Select : System.Windows.Forms.Form
    {

        /// <summary>
        /// Helper that builds frames, talks to the reader and holds the log and saved UID.
        /// SetClassLANRELIX_ISO15693 must be called before Run, which uses it without a null check.
        /// </summary>
        private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

        /// <summary>
        /// Keeps only a reference to the shared helper; Dispose in this form releases components
        /// and never the helper.
        /// </summary>
        public void SetClassLANRELIX_ISO15693(ClassLANRELIX_ISO15693 myLANRELIX_ISO15693)
        {
            LANRELIX_ISO15693 = myLANRELIX_ISO15693;
        }

        /// <summary>
        /// Designer-created controls; InitializeComponent sets their layout and items, and the
        /// constructor picks the starting selections.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox_Resp;
        private System.Windows.Forms.GroupBox groupBox_Send;
        private System.Windows.Forms.TextBox Textbox_SendUID;
        private System.Windows.Forms.Label label_UID;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// Locked at Address Mode by the constructor, so the user cannot change the mode that is
        /// sent.
        /// </summary>
        private System.Windows.Forms.ComboBox ComboBox_OptMode;
        private System.Windows.Forms.CheckBox Checkbox_ProtoExtFlag;
        private System.Windows.Forms.CheckBox Checkbox_Option_Flag;
        private System.Windows.Forms.CheckBox Checkbox_RFU_Flag;
        private System.Windows.Forms.RichTextBox richTextBox_Resp;
        private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form_ISO15693_Select()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Setting index 1 raises SelectedIndexChanged, which makes the UID label and box
            // visible; disabling the combo afterwards keeps that selection.
            ComboBox_OptMode.SelectedIndex = 1;
            ComboBox_OptMode.Enabled = false;
            checkBox_LoadSavedUID.Checked = true;
        }

        /// <summary>
        /// This form toggles Visible rather than Enabled; with the combo locked at index 1, the
        /// hide branch runs only if code changes the selection.
        /// </summary>
        private void ComboBox_OptMode_SelectedIndexChanged(object sender, System.EventArgs e)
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

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds non-visual components, so the check
            // avoids calling Dispose on null.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_Resp = new System.Windows.Forms.GroupBox();
            this.richTextBox_Resp = new System.Windows.Forms.RichTextBox();
            this.groupBox_Send = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.ComboBox_OptMode = new System.Windows.Forms.ComboBox();
            this.Checkbox_ProtoExtFlag = new System.Windows.Forms.CheckBox();
            this.Checkbox_Option_Flag = new System.Windows.Forms.CheckBox();
            this.Checkbox_RFU_Flag = new System.Windows.Forms.CheckBox();
            this.Textbox_SendUID = new System.Windows.Forms.TextBox();
            this.label_UID = new System.Windows.Forms.Label();
            this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
            this.groupBox_Resp.SuspendLayout();
            this.groupBox_Send.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Resp
            // 
            this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
            this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
            this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Name = "groupBox_Resp";
            this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
            this.groupBox_Resp.TabIndex = 27;
            this.groupBox_Resp.TabStop = false;
            this.groupBox_Resp.Text = "Select Cmd Response";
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
            this.groupBox_Send.TabIndex = 28;
            this.groupBox_Send.TabStop = false;
            this.groupBox_Send.Text = "Select Cmd ";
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
            this.groupBox1.TabIndex = 15;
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
            this.Textbox_SendUID.TabIndex = 10;
            // 
            // label_UID
            // 
            this.label_UID.AutoSize = true;
            this.label_UID.Location = new System.Drawing.Point(16, 128);
            this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label_UID.Name = "label_UID";
            this.label_UID.Size = new System.Drawing.Size(26, 13);
            this.label_UID.TabIndex = 9;
            this.label_UID.Text = "UID";
            // 
            // checkBox_LoadSavedUID
            // 
            this.checkBox_LoadSavedUID.AutoSize = true;
            this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(136, 152);
            this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
            this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
            this.checkBox_LoadSavedUID.TabIndex = 63;
            this.checkBox_LoadSavedUID.Text = "Load SavedUID";
            this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
            // 
            // Form_ISO15693_Select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 510);
            this.Controls.Add(this.groupBox_Resp);
            this.Controls.Add(this.groupBox_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form_ISO15693_Select";
            this.Text = "Form_ISO15693_Select";
            this.groupBox_Resp.ResumeLayout(false);
            this.groupBox_Send.ResumeLayout(false);
            this.groupBox_Send.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// Select cmd
        /// </summary>
        public int Run()
        {
            //var define
            UInt16 TxBuffLen = 0;
            // Fixed 256-byte buffers that the frame builder and PollingCmd receive by ref,
            // together with the length and count variables.
            Byte[] TxBuff = new Byte[256];
            int TxCnt = 0;
            UInt16 RxBuffLen = 0;
            Byte[] RxBuff = new Byte[256];
            int RxCnt = 0;
            int ret;
            byte ReqMode_SetFlag = 0;
            // Eight bytes, matching the 16-hex-digit MaxLength of Textbox_SendUID.
            Byte[] UID_Buff = new Byte[8];
            int UID_Len = 0;

            //clear resp text
            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            // With the box ticked, which is the default, each Run overwrites the typed UID with
            // the helper's SaveUID.
            if (true == checkBox_LoadSavedUID.Checked)
            {
                //load saved UID
                Textbox_SendUID.Text = LANRELIX_ISO15693.SaveUID;
            }

            string tempstr;
            //convert none inventory cmd flag to byte format
            LANRELIX_ISO15693.ASTFUNC_CONV_NoneInventoryMode(Checkbox_RFU_Flag.Checked, Checkbox_Option_Flag.Checked, Checkbox_ProtoExtFlag.Checked,
                (ClassLANRELIX_ISO15693.OperationMode)ComboBox_OptMode.SelectedIndex, ref ReqMode_SetFlag);

            //转換UID 格式
            ret = LANRELIX_ISO15693.ConvertHexStr2ByteArray(Textbox_SendUID.Text, ref UID_Buff, ref UID_Len);
            // A UID the helper cannot convert returns 0 for either failure code, 0 or -1, before
            // any frame is built, sent or logged.
            if (ret == 0)
            {
                return 0;
            }
            if (ret == -1)
            {
                return 0;
            }

            // Unlike LockPassword, the Select frame is built from only the flag byte and the UID.
            LANRELIX_ISO15693.TYPESTD_Select_CONVTX(ReqMode_SetFlag, UID_Buff,
                ref TxBuffLen, ref TxBuff, ref TxCnt);

            //send and read back
            ret = LANRELIX_ISO15693.PollingCmd(TxBuffLen, TxBuff, TxCnt, ref RxBuffLen, ref RxBuff, ref RxCnt);
            // Logs the transport outcome from PollingCmd; any other code adds no log line but
            // still reaches the scroll below.
            switch (ret)
            {
                case 1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0:
                    LANRELIX_ISO15693.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1:
                    LANRELIX_ISO15693.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2:
                    LANRELIX_ISO15693.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3:
                    LANRELIX_ISO15693.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            //scroll to end
            LANRELIX_ISO15693.TextBoxLog.SelectionStart = LANRELIX_ISO15693.TextBoxLog.Text.Length;
            // Scrolls the log to the newest line and repaints immediately instead of waiting for
            // the message loop.
            LANRELIX_ISO15693.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO15693.TextBoxLog.Refresh();

            //***************repaint dialog************

            if (ret != 1) return ret;

            // Reached only after PollingCmd returned 1; any other code was returned to the caller
            // above, with the response box left empty.
            tempstr = "";
            //judge if rx resp ok
            if (0x01 == RxBuff[0])
            {
                // A first response byte of 0x01 counts as success.
                tempstr = "Response> 01 - Resp OK\r\n";
                ret = 1;
            }
            else
            {
                // Shows the status byte as two uppercase hex digits; for example, 0x0A gives "a",
                // then "A", then "0A".
                tempstr = "Response> " + Convert.ToString(RxBuff[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                // The remaining RxCnt - 1 bytes are shown as one hex run; with RxCnt 2 and a
                // second byte 0x3C, the line reads "Err Data> 3C".
                if (RxCnt > 1)
                    tempstr += "Err Data> " + BitConverter.ToString(RxBuff, 1, RxCnt - 1).Replace("-", "") + "\r\n";
                ret = 0;
            }

            richTextBox_Resp.Text = tempstr;
            richTextBox_Resp.Refresh();

            // Returns 1 for status 0x01 and 0 for any other status byte; transport failures were
            // already returned with PollingCmd's own codes.
            return ret;
        }
    }
}
