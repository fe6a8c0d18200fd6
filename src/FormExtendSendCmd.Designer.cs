namespace WindowsApplication1
{
    partial class FormExtendSendCmd
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.button_SendPck_24 = new System.Windows.Forms.Button();
            this.label_TX24 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_24 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_24 = new System.Windows.Forms.TextBox();
            this.button_SendPck_23 = new System.Windows.Forms.Button();
            this.label_TX23 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_23 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_23 = new System.Windows.Forms.TextBox();
            this.button_Zoom = new System.Windows.Forms.Button();
            this.button_SendPck_22 = new System.Windows.Forms.Button();
            this.label_TX22 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_22 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_22 = new System.Windows.Forms.TextBox();
            this.button_SendPck_21 = new System.Windows.Forms.Button();
            this.label_TX21 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_21 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_21 = new System.Windows.Forms.TextBox();
            this.button_SendPck_20 = new System.Windows.Forms.Button();
            this.label_TX20 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_20 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_20 = new System.Windows.Forms.TextBox();
            this.button_SendPck_19 = new System.Windows.Forms.Button();
            this.label_TX19 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_19 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_19 = new System.Windows.Forms.TextBox();
            this.button_SendPck_18 = new System.Windows.Forms.Button();
            this.label_TX18 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_18 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_18 = new System.Windows.Forms.TextBox();
            this.button_SendPck_17 = new System.Windows.Forms.Button();
            this.label_TX17 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_17 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_17 = new System.Windows.Forms.TextBox();
            this.button_SendPck_16 = new System.Windows.Forms.Button();
            this.label_TX16 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_16 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_16 = new System.Windows.Forms.TextBox();
            this.button_SendPck_15 = new System.Windows.Forms.Button();
            this.label_TX15 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_15 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_15 = new System.Windows.Forms.TextBox();
            this.button_SendPck_14 = new System.Windows.Forms.Button();
            this.label_TX14 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_14 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_14 = new System.Windows.Forms.TextBox();
            this.button_SendPck_13 = new System.Windows.Forms.Button();
            this.label_TX13 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_13 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_13 = new System.Windows.Forms.TextBox();
            this.button_SendPck_12 = new System.Windows.Forms.Button();
            this.label_TX12 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_12 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_12 = new System.Windows.Forms.TextBox();
            this.button_SendPck_11 = new System.Windows.Forms.Button();
            this.label_TX11 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_11 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_11 = new System.Windows.Forms.TextBox();
            this.button_SendPck_10 = new System.Windows.Forms.Button();
            this.label_TX10 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_10 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_10 = new System.Windows.Forms.TextBox();
            this.button_SendPck_9 = new System.Windows.Forms.Button();
            this.label_TX9 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_9 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_9 = new System.Windows.Forms.TextBox();
            this.button_SendPck_8 = new System.Windows.Forms.Button();
            this.label_TX8 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_8 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_8 = new System.Windows.Forms.TextBox();
            this.button_SendPck_7 = new System.Windows.Forms.Button();
            this.label_TX7 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_7 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_7 = new System.Windows.Forms.TextBox();
            this.button_SendPck_6 = new System.Windows.Forms.Button();
            this.label_TX6 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_6 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_6 = new System.Windows.Forms.TextBox();
            this.button_SendPck_5 = new System.Windows.Forms.Button();
            this.label_TX5 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_5 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_5 = new System.Windows.Forms.TextBox();
            this.button_SendPck_4 = new System.Windows.Forms.Button();
            this.label_TX4 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_4 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_4 = new System.Windows.Forms.TextBox();
            this.button_SendPck_3 = new System.Windows.Forms.Button();
            this.label_TX3 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_3 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_3 = new System.Windows.Forms.TextBox();
            this.button_SendPck_2 = new System.Windows.Forms.Button();
            this.label_TX2 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_2 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_2 = new System.Windows.Forms.TextBox();
            this.button_SendPck_1 = new System.Windows.Forms.Button();
            this.label_TX1 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_1 = new System.Windows.Forms.TextBox();
            this.textBox_TXDataPck_1 = new System.Windows.Forms.TextBox();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.textBox_Note24 = new System.Windows.Forms.TextBox();
            this.textBox_Note23 = new System.Windows.Forms.TextBox();
            this.textBox_Note22 = new System.Windows.Forms.TextBox();
            this.textBox_Note21 = new System.Windows.Forms.TextBox();
            this.textBox_Note20 = new System.Windows.Forms.TextBox();
            this.textBox_Note19 = new System.Windows.Forms.TextBox();
            this.textBox_Note18 = new System.Windows.Forms.TextBox();
            this.textBox_Note17 = new System.Windows.Forms.TextBox();
            this.textBox_Note16 = new System.Windows.Forms.TextBox();
            this.textBox_Note15 = new System.Windows.Forms.TextBox();
            this.textBox_Note14 = new System.Windows.Forms.TextBox();
            this.textBox_Note13 = new System.Windows.Forms.TextBox();
            this.textBox_Note12 = new System.Windows.Forms.TextBox();
            this.textBox_Note11 = new System.Windows.Forms.TextBox();
            this.textBox_Note10 = new System.Windows.Forms.TextBox();
            this.textBox_Note9 = new System.Windows.Forms.TextBox();
            this.textBox_Note8 = new System.Windows.Forms.TextBox();
            this.textBox_Note7 = new System.Windows.Forms.TextBox();
            this.textBox_Note6 = new System.Windows.Forms.TextBox();
            this.textBox_Note5 = new System.Windows.Forms.TextBox();
            this.textBox_Note4 = new System.Windows.Forms.TextBox();
            this.textBox_Note3 = new System.Windows.Forms.TextBox();
            this.textBox_Note2 = new System.Windows.Forms.TextBox();
            this.textBox_Note1 = new System.Windows.Forms.TextBox();
            this.label_Note = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_24);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX24);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_24);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_24);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_23);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX23);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_23);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_23);
            this.splitContainer1.Panel1.Controls.Add(this.button_Zoom);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_22);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX22);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_22);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_22);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_21);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX21);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_21);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_21);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_20);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX20);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_20);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_20);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_19);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX19);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_19);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_19);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_18);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX18);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_18);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_18);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_17);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX17);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_17);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_17);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_16);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX16);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_16);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_16);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_15);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX15);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_15);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_15);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_14);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX14);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_14);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_14);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_13);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX13);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_13);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_13);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_12);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX12);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_12);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_12);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_11);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX11);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_11);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_11);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_10);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX10);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_10);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_10);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_9);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX9);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_9);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_9);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_8);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX8);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_8);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_8);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_7);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX7);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_7);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_7);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_6);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX6);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_6);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_6);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_5);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX5);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_5);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_5);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_4);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX4);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_4);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_4);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_3);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX3);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_3);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_3);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_2);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX2);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_2);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_2);
            this.splitContainer1.Panel1.Controls.Add(this.button_SendPck_1);
            this.splitContainer1.Panel1.Controls.Add(this.label_TX1);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXCmd_1);
            this.splitContainer1.Panel1.Controls.Add(this.textBox_TXDataPck_1);
            this.splitContainer1.Panel1.Controls.Add(this.label_Cmd);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note24);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note23);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note22);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note21);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note20);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note19);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note18);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note17);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note16);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note15);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note14);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note13);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note12);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note11);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note10);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note9);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note8);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note7);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note6);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note5);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note4);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note3);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note2);
            this.splitContainer1.Panel2.Controls.Add(this.textBox_Note1);
            this.splitContainer1.Panel2.Controls.Add(this.label_Note);
            this.splitContainer1.Size = new System.Drawing.Size(633, 604);
            this.splitContainer1.SplitterDistance = 349;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 91;
            // 
            // button_SendPck_24
            // 
            this.button_SendPck_24.Location = new System.Drawing.Point(280, 574);
            this.button_SendPck_24.Name = "button_SendPck_24";
            this.button_SendPck_24.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_24.TabIndex = 216;
            this.button_SendPck_24.Text = "Send";
            this.button_SendPck_24.UseVisualStyleBackColor = true;
            this.button_SendPck_24.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX24
            // 
            this.label_TX24.AutoSize = true;
            this.label_TX24.Location = new System.Drawing.Point(8, 577);
            this.label_TX24.Name = "label_TX24";
            this.label_TX24.Size = new System.Drawing.Size(36, 13);
            this.label_TX24.TabIndex = 215;
            this.label_TX24.Text = "TX 24";
            // 
            // textBox_TXCmd_24
            // 
            this.textBox_TXCmd_24.Location = new System.Drawing.Point(48, 576);
            this.textBox_TXCmd_24.MaxLength = 4;
            this.textBox_TXCmd_24.Name = "textBox_TXCmd_24";
            this.textBox_TXCmd_24.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_24.TabIndex = 214;
            // 
            // textBox_TXDataPck_24
            // 
            this.textBox_TXDataPck_24.Location = new System.Drawing.Point(96, 576);
            this.textBox_TXDataPck_24.Name = "textBox_TXDataPck_24";
            this.textBox_TXDataPck_24.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_24.TabIndex = 213;
            // 
            // button_SendPck_23
            // 
            this.button_SendPck_23.Location = new System.Drawing.Point(280, 550);
            this.button_SendPck_23.Name = "button_SendPck_23";
            this.button_SendPck_23.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_23.TabIndex = 212;
            this.button_SendPck_23.Text = "Send";
            this.button_SendPck_23.UseVisualStyleBackColor = true;
            this.button_SendPck_23.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX23
            // 
            this.label_TX23.AutoSize = true;
            this.label_TX23.Location = new System.Drawing.Point(8, 553);
            this.label_TX23.Name = "label_TX23";
            this.label_TX23.Size = new System.Drawing.Size(36, 13);
            this.label_TX23.TabIndex = 211;
            this.label_TX23.Text = "TX 23";
            // 
            // textBox_TXCmd_23
            // 
            this.textBox_TXCmd_23.Location = new System.Drawing.Point(48, 552);
            this.textBox_TXCmd_23.MaxLength = 4;
            this.textBox_TXCmd_23.Name = "textBox_TXCmd_23";
            this.textBox_TXCmd_23.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_23.TabIndex = 210;
            // 
            // textBox_TXDataPck_23
            // 
            this.textBox_TXDataPck_23.Location = new System.Drawing.Point(96, 552);
            this.textBox_TXDataPck_23.Name = "textBox_TXDataPck_23";
            this.textBox_TXDataPck_23.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_23.TabIndex = 209;
            // 
            // button_Zoom
            // 
            this.button_Zoom.FlatAppearance.BorderSize = 0;
            this.button_Zoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.button_Zoom.Location = new System.Drawing.Point(8, 1);
            this.button_Zoom.Margin = new System.Windows.Forms.Padding(0);
            this.button_Zoom.Name = "button_Zoom";
            this.button_Zoom.Size = new System.Drawing.Size(32, 20);
            this.button_Zoom.TabIndex = 208;
            this.button_Zoom.Text = "<";
            this.button_Zoom.UseVisualStyleBackColor = true;
            this.button_Zoom.Visible = false;
            this.button_Zoom.Click += new System.EventHandler(this.buttonZoom_Click);
            // 
            // button_SendPck_22
            // 
            this.button_SendPck_22.Location = new System.Drawing.Point(280, 524);
            this.button_SendPck_22.Name = "button_SendPck_22";
            this.button_SendPck_22.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_22.TabIndex = 207;
            this.button_SendPck_22.Text = "Send";
            this.button_SendPck_22.UseVisualStyleBackColor = true;
            this.button_SendPck_22.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX22
            // 
            this.label_TX22.AutoSize = true;
            this.label_TX22.Location = new System.Drawing.Point(8, 527);
            this.label_TX22.Name = "label_TX22";
            this.label_TX22.Size = new System.Drawing.Size(36, 13);
            this.label_TX22.TabIndex = 206;
            this.label_TX22.Text = "TX 22";
            // 
            // textBox_TXCmd_22
            // 
            this.textBox_TXCmd_22.Location = new System.Drawing.Point(48, 526);
            this.textBox_TXCmd_22.MaxLength = 4;
            this.textBox_TXCmd_22.Name = "textBox_TXCmd_22";
            this.textBox_TXCmd_22.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_22.TabIndex = 205;
            // 
            // textBox_TXDataPck_22
            // 
            this.textBox_TXDataPck_22.Location = new System.Drawing.Point(96, 526);
            this.textBox_TXDataPck_22.Name = "textBox_TXDataPck_22";
            this.textBox_TXDataPck_22.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_22.TabIndex = 204;
            // 
            // button_SendPck_21
            // 
            this.button_SendPck_21.Location = new System.Drawing.Point(280, 500);
            this.button_SendPck_21.Name = "button_SendPck_21";
            this.button_SendPck_21.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_21.TabIndex = 203;
            this.button_SendPck_21.Text = "Send";
            this.button_SendPck_21.UseVisualStyleBackColor = true;
            this.button_SendPck_21.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX21
            // 
            this.label_TX21.AutoSize = true;
            this.label_TX21.Location = new System.Drawing.Point(8, 503);
            this.label_TX21.Name = "label_TX21";
            this.label_TX21.Size = new System.Drawing.Size(36, 13);
            this.label_TX21.TabIndex = 202;
            this.label_TX21.Text = "TX 21";
            // 
            // textBox_TXCmd_21
            // 
            this.textBox_TXCmd_21.Location = new System.Drawing.Point(48, 502);
            this.textBox_TXCmd_21.MaxLength = 4;
            this.textBox_TXCmd_21.Name = "textBox_TXCmd_21";
            this.textBox_TXCmd_21.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_21.TabIndex = 201;
            // 
            // textBox_TXDataPck_21
            // 
            this.textBox_TXDataPck_21.Location = new System.Drawing.Point(96, 502);
            this.textBox_TXDataPck_21.Name = "textBox_TXDataPck_21";
            this.textBox_TXDataPck_21.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_21.TabIndex = 200;
            // 
            // button_SendPck_20
            // 
            this.button_SendPck_20.Location = new System.Drawing.Point(280, 478);
            this.button_SendPck_20.Name = "button_SendPck_20";
            this.button_SendPck_20.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_20.TabIndex = 199;
            this.button_SendPck_20.Text = "Send";
            this.button_SendPck_20.UseVisualStyleBackColor = true;
            this.button_SendPck_20.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX20
            // 
            this.label_TX20.AutoSize = true;
            this.label_TX20.Location = new System.Drawing.Point(8, 481);
            this.label_TX20.Name = "label_TX20";
            this.label_TX20.Size = new System.Drawing.Size(36, 13);
            this.label_TX20.TabIndex = 198;
            this.label_TX20.Text = "TX 20";
            // 
            // textBox_TXCmd_20
            // 
            this.textBox_TXCmd_20.Location = new System.Drawing.Point(48, 480);
            this.textBox_TXCmd_20.MaxLength = 4;
            this.textBox_TXCmd_20.Name = "textBox_TXCmd_20";
            this.textBox_TXCmd_20.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_20.TabIndex = 197;
            // 
            // textBox_TXDataPck_20
            // 
            this.textBox_TXDataPck_20.Location = new System.Drawing.Point(96, 480);
            this.textBox_TXDataPck_20.Name = "textBox_TXDataPck_20";
            this.textBox_TXDataPck_20.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_20.TabIndex = 196;
            // 
            // button_SendPck_19
            // 
            this.button_SendPck_19.Location = new System.Drawing.Point(280, 454);
            this.button_SendPck_19.Name = "button_SendPck_19";
            this.button_SendPck_19.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_19.TabIndex = 195;
            this.button_SendPck_19.Text = "Send";
            this.button_SendPck_19.UseVisualStyleBackColor = true;
            this.button_SendPck_19.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX19
            // 
            this.label_TX19.AutoSize = true;
            this.label_TX19.Location = new System.Drawing.Point(8, 457);
            this.label_TX19.Name = "label_TX19";
            this.label_TX19.Size = new System.Drawing.Size(36, 13);
            this.label_TX19.TabIndex = 194;
            this.label_TX19.Text = "TX 19";
            // 
            // textBox_TXCmd_19
            // 
            this.textBox_TXCmd_19.Location = new System.Drawing.Point(48, 456);
            this.textBox_TXCmd_19.MaxLength = 4;
            this.textBox_TXCmd_19.Name = "textBox_TXCmd_19";
            this.textBox_TXCmd_19.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_19.TabIndex = 193;
            // 
            // textBox_TXDataPck_19
            // 
            this.textBox_TXDataPck_19.Location = new System.Drawing.Point(96, 456);
            this.textBox_TXDataPck_19.Name = "textBox_TXDataPck_19";
            this.textBox_TXDataPck_19.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_19.TabIndex = 192;
            // 
            // button_SendPck_18
            // 
            this.button_SendPck_18.Location = new System.Drawing.Point(280, 430);
            this.button_SendPck_18.Name = "button_SendPck_18";
            this.button_SendPck_18.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_18.TabIndex = 191;
            this.button_SendPck_18.Text = "Send";
            this.button_SendPck_18.UseVisualStyleBackColor = true;
            this.button_SendPck_18.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX18
            // 
            this.label_TX18.AutoSize = true;
            this.label_TX18.Location = new System.Drawing.Point(8, 433);
            this.label_TX18.Name = "label_TX18";
            this.label_TX18.Size = new System.Drawing.Size(36, 13);
            this.label_TX18.TabIndex = 190;
            this.label_TX18.Text = "TX 18";
            // 
            // textBox_TXCmd_18
            // 
            this.textBox_TXCmd_18.Location = new System.Drawing.Point(48, 432);
            this.textBox_TXCmd_18.MaxLength = 4;
            this.textBox_TXCmd_18.Name = "textBox_TXCmd_18";
            this.textBox_TXCmd_18.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_18.TabIndex = 189;
            // 
            // textBox_TXDataPck_18
            // 
            this.textBox_TXDataPck_18.Location = new System.Drawing.Point(96, 432);
            this.textBox_TXDataPck_18.Name = "textBox_TXDataPck_18";
            this.textBox_TXDataPck_18.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_18.TabIndex = 188;
            // 
            // button_SendPck_17
            // 
            this.button_SendPck_17.Location = new System.Drawing.Point(280, 406);
            this.button_SendPck_17.Name = "button_SendPck_17";
            this.button_SendPck_17.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_17.TabIndex = 187;
            this.button_SendPck_17.Text = "Send";
            this.button_SendPck_17.UseVisualStyleBackColor = true;
            this.button_SendPck_17.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX17
            // 
            this.label_TX17.AutoSize = true;
            this.label_TX17.Location = new System.Drawing.Point(8, 409);
            this.label_TX17.Name = "label_TX17";
            this.label_TX17.Size = new System.Drawing.Size(36, 13);
            this.label_TX17.TabIndex = 186;
            this.label_TX17.Text = "TX 17";
            // 
            // textBox_TXCmd_17
            // 
            this.textBox_TXCmd_17.Location = new System.Drawing.Point(48, 408);
            this.textBox_TXCmd_17.MaxLength = 4;
            this.textBox_TXCmd_17.Name = "textBox_TXCmd_17";
            this.textBox_TXCmd_17.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_17.TabIndex = 185;
            // 
            // textBox_TXDataPck_17
            // 
            this.textBox_TXDataPck_17.Location = new System.Drawing.Point(96, 408);
            this.textBox_TXDataPck_17.Name = "textBox_TXDataPck_17";
            this.textBox_TXDataPck_17.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_17.TabIndex = 184;
            // 
            // button_SendPck_16
            // 
            this.button_SendPck_16.Location = new System.Drawing.Point(280, 380);
            this.button_SendPck_16.Name = "button_SendPck_16";
            this.button_SendPck_16.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_16.TabIndex = 183;
            this.button_SendPck_16.Text = "Send";
            this.button_SendPck_16.UseVisualStyleBackColor = true;
            this.button_SendPck_16.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX16
            // 
            this.label_TX16.AutoSize = true;
            this.label_TX16.Location = new System.Drawing.Point(8, 383);
            this.label_TX16.Name = "label_TX16";
            this.label_TX16.Size = new System.Drawing.Size(36, 13);
            this.label_TX16.TabIndex = 182;
            this.label_TX16.Text = "TX 16";
            // 
            // textBox_TXCmd_16
            // 
            this.textBox_TXCmd_16.Location = new System.Drawing.Point(48, 382);
            this.textBox_TXCmd_16.MaxLength = 4;
            this.textBox_TXCmd_16.Name = "textBox_TXCmd_16";
            this.textBox_TXCmd_16.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_16.TabIndex = 181;
            // 
            // textBox_TXDataPck_16
            // 
            this.textBox_TXDataPck_16.Location = new System.Drawing.Point(96, 382);
            this.textBox_TXDataPck_16.Name = "textBox_TXDataPck_16";
            this.textBox_TXDataPck_16.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_16.TabIndex = 180;
            // 
            // button_SendPck_15
            // 
            this.button_SendPck_15.Location = new System.Drawing.Point(280, 356);
            this.button_SendPck_15.Name = "button_SendPck_15";
            this.button_SendPck_15.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_15.TabIndex = 179;
            this.button_SendPck_15.Text = "Send";
            this.button_SendPck_15.UseVisualStyleBackColor = true;
            this.button_SendPck_15.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX15
            // 
            this.label_TX15.AutoSize = true;
            this.label_TX15.Location = new System.Drawing.Point(8, 359);
            this.label_TX15.Name = "label_TX15";
            this.label_TX15.Size = new System.Drawing.Size(36, 13);
            this.label_TX15.TabIndex = 178;
            this.label_TX15.Text = "TX 15";
            // 
            // textBox_TXCmd_15
            // 
            this.textBox_TXCmd_15.Location = new System.Drawing.Point(48, 358);
            this.textBox_TXCmd_15.MaxLength = 4;
            this.textBox_TXCmd_15.Name = "textBox_TXCmd_15";
            this.textBox_TXCmd_15.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_15.TabIndex = 177;
            // 
            // textBox_TXDataPck_15
            // 
            this.textBox_TXDataPck_15.Location = new System.Drawing.Point(96, 358);
            this.textBox_TXDataPck_15.Name = "textBox_TXDataPck_15";
            this.textBox_TXDataPck_15.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_15.TabIndex = 176;
            // 
            // button_SendPck_14
            // 
            this.button_SendPck_14.Location = new System.Drawing.Point(280, 332);
            this.button_SendPck_14.Name = "button_SendPck_14";
            this.button_SendPck_14.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_14.TabIndex = 175;
            this.button_SendPck_14.Text = "Send";
            this.button_SendPck_14.UseVisualStyleBackColor = true;
            this.button_SendPck_14.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX14
            // 
            this.label_TX14.AutoSize = true;
            this.label_TX14.Location = new System.Drawing.Point(8, 335);
            this.label_TX14.Name = "label_TX14";
            this.label_TX14.Size = new System.Drawing.Size(36, 13);
            this.label_TX14.TabIndex = 174;
            this.label_TX14.Text = "TX 14";
            // 
            // textBox_TXCmd_14
            // 
            this.textBox_TXCmd_14.Location = new System.Drawing.Point(48, 334);
            this.textBox_TXCmd_14.MaxLength = 4;
            this.textBox_TXCmd_14.Name = "textBox_TXCmd_14";
            this.textBox_TXCmd_14.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_14.TabIndex = 173;
            // 
            // textBox_TXDataPck_14
            // 
            this.textBox_TXDataPck_14.Location = new System.Drawing.Point(96, 334);
            this.textBox_TXDataPck_14.Name = "textBox_TXDataPck_14";
            this.textBox_TXDataPck_14.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_14.TabIndex = 172;
            // 
            // button_SendPck_13
            // 
            this.button_SendPck_13.Location = new System.Drawing.Point(280, 308);
            this.button_SendPck_13.Name = "button_SendPck_13";
            this.button_SendPck_13.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_13.TabIndex = 171;
            this.button_SendPck_13.Text = "Send";
            this.button_SendPck_13.UseVisualStyleBackColor = true;
            this.button_SendPck_13.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX13
            // 
            this.label_TX13.AutoSize = true;
            this.label_TX13.Location = new System.Drawing.Point(8, 311);
            this.label_TX13.Name = "label_TX13";
            this.label_TX13.Size = new System.Drawing.Size(36, 13);
            this.label_TX13.TabIndex = 170;
            this.label_TX13.Text = "TX 13";
            // 
            // textBox_TXCmd_13
            // 
            this.textBox_TXCmd_13.Location = new System.Drawing.Point(48, 310);
            this.textBox_TXCmd_13.MaxLength = 4;
            this.textBox_TXCmd_13.Name = "textBox_TXCmd_13";
            this.textBox_TXCmd_13.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_13.TabIndex = 169;
            // 
            // textBox_TXDataPck_13
            // 
            this.textBox_TXDataPck_13.Location = new System.Drawing.Point(96, 310);
            this.textBox_TXDataPck_13.Name = "textBox_TXDataPck_13";
            this.textBox_TXDataPck_13.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_13.TabIndex = 168;
            // 
            // button_SendPck_12
            // 
            this.button_SendPck_12.Location = new System.Drawing.Point(280, 284);
            this.button_SendPck_12.Name = "button_SendPck_12";
            this.button_SendPck_12.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_12.TabIndex = 167;
            this.button_SendPck_12.Text = "Send";
            this.button_SendPck_12.UseVisualStyleBackColor = true;
            this.button_SendPck_12.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX12
            // 
            this.label_TX12.AutoSize = true;
            this.label_TX12.Location = new System.Drawing.Point(8, 287);
            this.label_TX12.Name = "label_TX12";
            this.label_TX12.Size = new System.Drawing.Size(36, 13);
            this.label_TX12.TabIndex = 166;
            this.label_TX12.Text = "TX 12";
            // 
            // textBox_TXCmd_12
            // 
            this.textBox_TXCmd_12.Location = new System.Drawing.Point(48, 286);
            this.textBox_TXCmd_12.MaxLength = 4;
            this.textBox_TXCmd_12.Name = "textBox_TXCmd_12";
            this.textBox_TXCmd_12.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_12.TabIndex = 165;
            // 
            // textBox_TXDataPck_12
            // 
            this.textBox_TXDataPck_12.Location = new System.Drawing.Point(96, 286);
            this.textBox_TXDataPck_12.Name = "textBox_TXDataPck_12";
            this.textBox_TXDataPck_12.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_12.TabIndex = 164;
            // 
            // button_SendPck_11
            // 
            this.button_SendPck_11.Location = new System.Drawing.Point(280, 260);
            this.button_SendPck_11.Name = "button_SendPck_11";
            this.button_SendPck_11.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_11.TabIndex = 163;
            this.button_SendPck_11.Text = "Send";
            this.button_SendPck_11.UseVisualStyleBackColor = true;
            this.button_SendPck_11.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX11
            // 
            this.label_TX11.AutoSize = true;
            this.label_TX11.Location = new System.Drawing.Point(8, 263);
            this.label_TX11.Name = "label_TX11";
            this.label_TX11.Size = new System.Drawing.Size(36, 13);
            this.label_TX11.TabIndex = 162;
            this.label_TX11.Text = "TX 11";
            // 
            // textBox_TXCmd_11
            // 
            this.textBox_TXCmd_11.Location = new System.Drawing.Point(48, 262);
            this.textBox_TXCmd_11.MaxLength = 4;
            this.textBox_TXCmd_11.Name = "textBox_TXCmd_11";
            this.textBox_TXCmd_11.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_11.TabIndex = 161;
            // 
            // textBox_TXDataPck_11
            // 
            this.textBox_TXDataPck_11.Location = new System.Drawing.Point(96, 262);
            this.textBox_TXDataPck_11.Name = "textBox_TXDataPck_11";
            this.textBox_TXDataPck_11.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_11.TabIndex = 160;
            // 
            // button_SendPck_10
            // 
            this.button_SendPck_10.Location = new System.Drawing.Point(280, 236);
            this.button_SendPck_10.Name = "button_SendPck_10";
            this.button_SendPck_10.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_10.TabIndex = 159;
            this.button_SendPck_10.Text = "Send";
            this.button_SendPck_10.UseVisualStyleBackColor = true;
            this.button_SendPck_10.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX10
            // 
            this.label_TX10.AutoSize = true;
            this.label_TX10.Location = new System.Drawing.Point(8, 239);
            this.label_TX10.Name = "label_TX10";
            this.label_TX10.Size = new System.Drawing.Size(36, 13);
            this.label_TX10.TabIndex = 158;
            this.label_TX10.Text = "TX 10";
            // 
            // textBox_TXCmd_10
            // 
            this.textBox_TXCmd_10.Location = new System.Drawing.Point(48, 238);
            this.textBox_TXCmd_10.MaxLength = 4;
            this.textBox_TXCmd_10.Name = "textBox_TXCmd_10";
            this.textBox_TXCmd_10.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_10.TabIndex = 157;
            // 
            // textBox_TXDataPck_10
            // 
            this.textBox_TXDataPck_10.Location = new System.Drawing.Point(96, 238);
            this.textBox_TXDataPck_10.Name = "textBox_TXDataPck_10";
            this.textBox_TXDataPck_10.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_10.TabIndex = 156;
            // 
            // button_SendPck_9
            // 
            this.button_SendPck_9.Location = new System.Drawing.Point(280, 212);
            this.button_SendPck_9.Name = "button_SendPck_9";
            this.button_SendPck_9.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_9.TabIndex = 155;
            this.button_SendPck_9.Text = "Send";
            this.button_SendPck_9.UseVisualStyleBackColor = true;
            this.button_SendPck_9.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX9
            // 
            this.label_TX9.AutoSize = true;
            this.label_TX9.Location = new System.Drawing.Point(8, 215);
            this.label_TX9.Name = "label_TX9";
            this.label_TX9.Size = new System.Drawing.Size(30, 13);
            this.label_TX9.TabIndex = 154;
            this.label_TX9.Text = "TX 9";
            // 
            // textBox_TXCmd_9
            // 
            this.textBox_TXCmd_9.Location = new System.Drawing.Point(48, 214);
            this.textBox_TXCmd_9.MaxLength = 4;
            this.textBox_TXCmd_9.Name = "textBox_TXCmd_9";
            this.textBox_TXCmd_9.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_9.TabIndex = 153;
            // 
            // textBox_TXDataPck_9
            // 
            this.textBox_TXDataPck_9.Location = new System.Drawing.Point(96, 214);
            this.textBox_TXDataPck_9.Name = "textBox_TXDataPck_9";
            this.textBox_TXDataPck_9.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_9.TabIndex = 152;
            // 
            // button_SendPck_8
            // 
            this.button_SendPck_8.Location = new System.Drawing.Point(280, 188);
            this.button_SendPck_8.Name = "button_SendPck_8";
            this.button_SendPck_8.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_8.TabIndex = 151;
            this.button_SendPck_8.Text = "Send";
            this.button_SendPck_8.UseVisualStyleBackColor = true;
            this.button_SendPck_8.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX8
            // 
            this.label_TX8.AutoSize = true;
            this.label_TX8.Location = new System.Drawing.Point(8, 191);
            this.label_TX8.Name = "label_TX8";
            this.label_TX8.Size = new System.Drawing.Size(30, 13);
            this.label_TX8.TabIndex = 150;
            this.label_TX8.Text = "TX 8";
            // 
            // textBox_TXCmd_8
            // 
            this.textBox_TXCmd_8.Location = new System.Drawing.Point(48, 190);
            this.textBox_TXCmd_8.MaxLength = 4;
            this.textBox_TXCmd_8.Name = "textBox_TXCmd_8";
            this.textBox_TXCmd_8.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_8.TabIndex = 149;
            // 
            // textBox_TXDataPck_8
            // 
            this.textBox_TXDataPck_8.Location = new System.Drawing.Point(96, 190);
            this.textBox_TXDataPck_8.Name = "textBox_TXDataPck_8";
            this.textBox_TXDataPck_8.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_8.TabIndex = 148;
            // 
            // button_SendPck_7
            // 
            this.button_SendPck_7.Location = new System.Drawing.Point(280, 164);
            this.button_SendPck_7.Name = "button_SendPck_7";
            this.button_SendPck_7.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_7.TabIndex = 147;
            this.button_SendPck_7.Text = "Send";
            this.button_SendPck_7.UseVisualStyleBackColor = true;
            this.button_SendPck_7.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX7
            // 
            this.label_TX7.AutoSize = true;
            this.label_TX7.Location = new System.Drawing.Point(8, 167);
            this.label_TX7.Name = "label_TX7";
            this.label_TX7.Size = new System.Drawing.Size(30, 13);
            this.label_TX7.TabIndex = 146;
            this.label_TX7.Text = "TX 7";
            // 
            // textBox_TXCmd_7
            // 
            this.textBox_TXCmd_7.Location = new System.Drawing.Point(48, 166);
            this.textBox_TXCmd_7.MaxLength = 4;
            this.textBox_TXCmd_7.Name = "textBox_TXCmd_7";
            this.textBox_TXCmd_7.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_7.TabIndex = 145;
            // 
            // textBox_TXDataPck_7
            // 
            this.textBox_TXDataPck_7.Location = new System.Drawing.Point(96, 166);
            this.textBox_TXDataPck_7.Name = "textBox_TXDataPck_7";
            this.textBox_TXDataPck_7.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_7.TabIndex = 144;
            // 
            // button_SendPck_6
            // 
            this.button_SendPck_6.Location = new System.Drawing.Point(280, 140);
            this.button_SendPck_6.Name = "button_SendPck_6";
            this.button_SendPck_6.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_6.TabIndex = 143;
            this.button_SendPck_6.Text = "Send";
            this.button_SendPck_6.UseVisualStyleBackColor = true;
            this.button_SendPck_6.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX6
            // 
            this.label_TX6.AutoSize = true;
            this.label_TX6.Location = new System.Drawing.Point(8, 143);
            this.label_TX6.Name = "label_TX6";
            this.label_TX6.Size = new System.Drawing.Size(30, 13);
            this.label_TX6.TabIndex = 142;
            this.label_TX6.Text = "TX 6";
            // 
            // textBox_TXCmd_6
            // 
            this.textBox_TXCmd_6.Location = new System.Drawing.Point(48, 142);
            this.textBox_TXCmd_6.MaxLength = 4;
            this.textBox_TXCmd_6.Name = "textBox_TXCmd_6";
            this.textBox_TXCmd_6.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_6.TabIndex = 141;
            // 
            // textBox_TXDataPck_6
            // 
            this.textBox_TXDataPck_6.Location = new System.Drawing.Point(96, 142);
            this.textBox_TXDataPck_6.Name = "textBox_TXDataPck_6";
            this.textBox_TXDataPck_6.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_6.TabIndex = 140;
            // 
            // button_SendPck_5
            // 
            this.button_SendPck_5.Location = new System.Drawing.Point(280, 116);
            this.button_SendPck_5.Name = "button_SendPck_5";
            this.button_SendPck_5.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_5.TabIndex = 139;
            this.button_SendPck_5.Text = "Send";
            this.button_SendPck_5.UseVisualStyleBackColor = true;
            this.button_SendPck_5.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX5
            // 
            this.label_TX5.AutoSize = true;
            this.label_TX5.Location = new System.Drawing.Point(8, 119);
            this.label_TX5.Name = "label_TX5";
            this.label_TX5.Size = new System.Drawing.Size(30, 13);
            this.label_TX5.TabIndex = 138;
            this.label_TX5.Text = "TX 5";
            // 
            // textBox_TXCmd_5
            // 
            this.textBox_TXCmd_5.Location = new System.Drawing.Point(48, 118);
            this.textBox_TXCmd_5.MaxLength = 4;
            this.textBox_TXCmd_5.Name = "textBox_TXCmd_5";
            this.textBox_TXCmd_5.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_5.TabIndex = 137;
            // 
            // textBox_TXDataPck_5
            // 
            this.textBox_TXDataPck_5.Location = new System.Drawing.Point(96, 118);
            this.textBox_TXDataPck_5.Name = "textBox_TXDataPck_5";
            this.textBox_TXDataPck_5.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_5.TabIndex = 136;
            // 
            // button_SendPck_4
            // 
            this.button_SendPck_4.Location = new System.Drawing.Point(280, 92);
            this.button_SendPck_4.Name = "button_SendPck_4";
            this.button_SendPck_4.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_4.TabIndex = 135;
            this.button_SendPck_4.Text = "Send";
            this.button_SendPck_4.UseVisualStyleBackColor = true;
            this.button_SendPck_4.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX4
            // 
            this.label_TX4.AutoSize = true;
            this.label_TX4.Location = new System.Drawing.Point(8, 95);
            this.label_TX4.Name = "label_TX4";
            this.label_TX4.Size = new System.Drawing.Size(30, 13);
            this.label_TX4.TabIndex = 134;
            this.label_TX4.Text = "TX 4";
            // 
            // textBox_TXCmd_4
            // 
            this.textBox_TXCmd_4.Location = new System.Drawing.Point(48, 94);
            this.textBox_TXCmd_4.MaxLength = 4;
            this.textBox_TXCmd_4.Name = "textBox_TXCmd_4";
            this.textBox_TXCmd_4.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_4.TabIndex = 133;
            // 
            // textBox_TXDataPck_4
            // 
            this.textBox_TXDataPck_4.Location = new System.Drawing.Point(96, 94);
            this.textBox_TXDataPck_4.Name = "textBox_TXDataPck_4";
            this.textBox_TXDataPck_4.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_4.TabIndex = 132;
            // 
            // button_SendPck_3
            // 
            this.button_SendPck_3.Location = new System.Drawing.Point(280, 68);
            this.button_SendPck_3.Name = "button_SendPck_3";
            this.button_SendPck_3.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_3.TabIndex = 131;
            this.button_SendPck_3.Text = "Send";
            this.button_SendPck_3.UseVisualStyleBackColor = true;
            this.button_SendPck_3.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX3
            // 
            this.label_TX3.AutoSize = true;
            this.label_TX3.Location = new System.Drawing.Point(8, 71);
            this.label_TX3.Name = "label_TX3";
            this.label_TX3.Size = new System.Drawing.Size(30, 13);
            this.label_TX3.TabIndex = 130;
            this.label_TX3.Text = "TX 3";
            // 
            // textBox_TXCmd_3
            // 
            this.textBox_TXCmd_3.Location = new System.Drawing.Point(48, 70);
            this.textBox_TXCmd_3.MaxLength = 4;
            this.textBox_TXCmd_3.Name = "textBox_TXCmd_3";
            this.textBox_TXCmd_3.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_3.TabIndex = 129;
            // 
            // textBox_TXDataPck_3
            // 
            this.textBox_TXDataPck_3.Location = new System.Drawing.Point(96, 70);
            this.textBox_TXDataPck_3.Name = "textBox_TXDataPck_3";
            this.textBox_TXDataPck_3.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_3.TabIndex = 128;
            // 
            // button_SendPck_2
            // 
            this.button_SendPck_2.Location = new System.Drawing.Point(280, 44);
            this.button_SendPck_2.Name = "button_SendPck_2";
            this.button_SendPck_2.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_2.TabIndex = 127;
            this.button_SendPck_2.Text = "Send";
            this.button_SendPck_2.UseVisualStyleBackColor = true;
            this.button_SendPck_2.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX2
            // 
            this.label_TX2.AutoSize = true;
            this.label_TX2.Location = new System.Drawing.Point(8, 47);
            this.label_TX2.Name = "label_TX2";
            this.label_TX2.Size = new System.Drawing.Size(30, 13);
            this.label_TX2.TabIndex = 126;
            this.label_TX2.Text = "TX 2";
            // 
            // textBox_TXCmd_2
            // 
            this.textBox_TXCmd_2.Location = new System.Drawing.Point(48, 46);
            this.textBox_TXCmd_2.MaxLength = 4;
            this.textBox_TXCmd_2.Name = "textBox_TXCmd_2";
            this.textBox_TXCmd_2.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_2.TabIndex = 125;
            // 
            // textBox_TXDataPck_2
            // 
            this.textBox_TXDataPck_2.Location = new System.Drawing.Point(96, 46);
            this.textBox_TXDataPck_2.Name = "textBox_TXDataPck_2";
            this.textBox_TXDataPck_2.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_2.TabIndex = 124;
            // 
            // button_SendPck_1
            // 
            this.button_SendPck_1.Location = new System.Drawing.Point(280, 20);
            this.button_SendPck_1.Name = "button_SendPck_1";
            this.button_SendPck_1.Size = new System.Drawing.Size(64, 24);
            this.button_SendPck_1.TabIndex = 123;
            this.button_SendPck_1.Text = "Send";
            this.button_SendPck_1.UseVisualStyleBackColor = true;
            this.button_SendPck_1.Click += new System.EventHandler(this.SendAnyButton);
            // 
            // label_TX1
            // 
            this.label_TX1.AutoSize = true;
            this.label_TX1.Location = new System.Drawing.Point(8, 23);
            this.label_TX1.Name = "label_TX1";
            this.label_TX1.Size = new System.Drawing.Size(30, 13);
            this.label_TX1.TabIndex = 122;
            this.label_TX1.Text = "TX 1";
            // 
            // textBox_TXCmd_1
            // 
            this.textBox_TXCmd_1.Location = new System.Drawing.Point(48, 22);
            this.textBox_TXCmd_1.MaxLength = 4;
            this.textBox_TXCmd_1.Name = "textBox_TXCmd_1";
            this.textBox_TXCmd_1.Size = new System.Drawing.Size(40, 20);
            this.textBox_TXCmd_1.TabIndex = 121;
            // 
            // textBox_TXDataPck_1
            // 
            this.textBox_TXDataPck_1.Location = new System.Drawing.Point(96, 22);
            this.textBox_TXDataPck_1.Name = "textBox_TXDataPck_1";
            this.textBox_TXDataPck_1.Size = new System.Drawing.Size(184, 20);
            this.textBox_TXDataPck_1.TabIndex = 120;
            // 
            // label_Cmd
            // 
            this.label_Cmd.AutoSize = true;
            this.label_Cmd.Location = new System.Drawing.Point(52, 6);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(28, 13);
            this.label_Cmd.TabIndex = 94;
            this.label_Cmd.Text = "Cmd";
            // 
            // textBox_Note24
            // 
            this.textBox_Note24.Location = new System.Drawing.Point(6, 576);
            this.textBox_Note24.Name = "textBox_Note24";
            this.textBox_Note24.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note24.TabIndex = 111;
            // 
            // textBox_Note23
            // 
            this.textBox_Note23.Location = new System.Drawing.Point(6, 552);
            this.textBox_Note23.Name = "textBox_Note23";
            this.textBox_Note23.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note23.TabIndex = 110;
            // 
            // textBox_Note22
            // 
            this.textBox_Note22.Location = new System.Drawing.Point(6, 526);
            this.textBox_Note22.Name = "textBox_Note22";
            this.textBox_Note22.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note22.TabIndex = 109;
            // 
            // textBox_Note21
            // 
            this.textBox_Note21.Location = new System.Drawing.Point(6, 502);
            this.textBox_Note21.Name = "textBox_Note21";
            this.textBox_Note21.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note21.TabIndex = 108;
            // 
            // textBox_Note20
            // 
            this.textBox_Note20.Location = new System.Drawing.Point(6, 478);
            this.textBox_Note20.Name = "textBox_Note20";
            this.textBox_Note20.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note20.TabIndex = 107;
            // 
            // textBox_Note19
            // 
            this.textBox_Note19.Location = new System.Drawing.Point(6, 454);
            this.textBox_Note19.Name = "textBox_Note19";
            this.textBox_Note19.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note19.TabIndex = 106;
            // 
            // textBox_Note18
            // 
            this.textBox_Note18.Location = new System.Drawing.Point(6, 430);
            this.textBox_Note18.Name = "textBox_Note18";
            this.textBox_Note18.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note18.TabIndex = 105;
            // 
            // textBox_Note17
            // 
            this.textBox_Note17.Location = new System.Drawing.Point(6, 406);
            this.textBox_Note17.Name = "textBox_Note17";
            this.textBox_Note17.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note17.TabIndex = 104;
            // 
            // textBox_Note16
            // 
            this.textBox_Note16.Location = new System.Drawing.Point(6, 382);
            this.textBox_Note16.Name = "textBox_Note16";
            this.textBox_Note16.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note16.TabIndex = 103;
            // 
            // textBox_Note15
            // 
            this.textBox_Note15.Location = new System.Drawing.Point(6, 358);
            this.textBox_Note15.Name = "textBox_Note15";
            this.textBox_Note15.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note15.TabIndex = 102;
            // 
            // textBox_Note14
            // 
            this.textBox_Note14.Location = new System.Drawing.Point(6, 334);
            this.textBox_Note14.Name = "textBox_Note14";
            this.textBox_Note14.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note14.TabIndex = 101;
            // 
            // textBox_Note13
            // 
            this.textBox_Note13.Location = new System.Drawing.Point(6, 310);
            this.textBox_Note13.Name = "textBox_Note13";
            this.textBox_Note13.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note13.TabIndex = 100;
            // 
            // textBox_Note12
            // 
            this.textBox_Note12.Location = new System.Drawing.Point(6, 286);
            this.textBox_Note12.Name = "textBox_Note12";
            this.textBox_Note12.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note12.TabIndex = 99;
            // 
            // textBox_Note11
            // 
            this.textBox_Note11.Location = new System.Drawing.Point(6, 262);
            this.textBox_Note11.Name = "textBox_Note11";
            this.textBox_Note11.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note11.TabIndex = 98;
            // 
            // textBox_Note10
            // 
            this.textBox_Note10.Location = new System.Drawing.Point(8, 238);
            this.textBox_Note10.Name = "textBox_Note10";
            this.textBox_Note10.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note10.TabIndex = 97;
            // 
            // textBox_Note9
            // 
            this.textBox_Note9.Location = new System.Drawing.Point(8, 214);
            this.textBox_Note9.Name = "textBox_Note9";
            this.textBox_Note9.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note9.TabIndex = 96;
            // 
            // textBox_Note8
            // 
            this.textBox_Note8.Location = new System.Drawing.Point(8, 190);
            this.textBox_Note8.Name = "textBox_Note8";
            this.textBox_Note8.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note8.TabIndex = 95;
            // 
            // textBox_Note7
            // 
            this.textBox_Note7.Location = new System.Drawing.Point(8, 166);
            this.textBox_Note7.Name = "textBox_Note7";
            this.textBox_Note7.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note7.TabIndex = 94;
            // 
            // textBox_Note6
            // 
            this.textBox_Note6.Location = new System.Drawing.Point(8, 142);
            this.textBox_Note6.Name = "textBox_Note6";
            this.textBox_Note6.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note6.TabIndex = 93;
            // 
            // textBox_Note5
            // 
            this.textBox_Note5.Location = new System.Drawing.Point(8, 118);
            this.textBox_Note5.Name = "textBox_Note5";
            this.textBox_Note5.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note5.TabIndex = 92;
            // 
            // textBox_Note4
            // 
            this.textBox_Note4.Location = new System.Drawing.Point(8, 94);
            this.textBox_Note4.Name = "textBox_Note4";
            this.textBox_Note4.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note4.TabIndex = 91;
            // 
            // textBox_Note3
            // 
            this.textBox_Note3.Location = new System.Drawing.Point(8, 70);
            this.textBox_Note3.Name = "textBox_Note3";
            this.textBox_Note3.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note3.TabIndex = 90;
            // 
            // textBox_Note2
            // 
            this.textBox_Note2.Location = new System.Drawing.Point(8, 46);
            this.textBox_Note2.Name = "textBox_Note2";
            this.textBox_Note2.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note2.TabIndex = 89;
            // 
            // textBox_Note1
            // 
            this.textBox_Note1.Location = new System.Drawing.Point(8, 22);
            this.textBox_Note1.Name = "textBox_Note1";
            this.textBox_Note1.Size = new System.Drawing.Size(264, 20);
            this.textBox_Note1.TabIndex = 88;
            // 
            // label_Note
            // 
            this.label_Note.AutoSize = true;
            this.label_Note.Location = new System.Drawing.Point(8, 6);
            this.label_Note.Name = "label_Note";
            this.label_Note.Size = new System.Drawing.Size(48, 13);
            this.label_Note.TabIndex = 87;
            this.label_Note.Text = "For Note";
            // 
            // FormExtendSendCmd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 604);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormExtendSendCmd";
            this.Text = "FormExtendSendCmd";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button button_SendPck_1;
        private System.Windows.Forms.Label label_TX1;
        private System.Windows.Forms.TextBox textBox_TXCmd_1;
        private System.Windows.Forms.TextBox textBox_TXDataPck_1;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.TextBox textBox_Note1;
        private System.Windows.Forms.Label label_Note;
        private System.Windows.Forms.Button button_SendPck_11;
        private System.Windows.Forms.Label label_TX11;
        private System.Windows.Forms.TextBox textBox_TXCmd_11;
        private System.Windows.Forms.TextBox textBox_TXDataPck_11;
        private System.Windows.Forms.Button button_SendPck_10;
        private System.Windows.Forms.Label label_TX10;
        private System.Windows.Forms.TextBox textBox_TXCmd_10;
        private System.Windows.Forms.TextBox textBox_TXDataPck_10;
        private System.Windows.Forms.Button button_SendPck_9;
        private System.Windows.Forms.Label label_TX9;
        private System.Windows.Forms.TextBox textBox_TXCmd_9;
        private System.Windows.Forms.TextBox textBox_TXDataPck_9;
        private System.Windows.Forms.Button button_SendPck_8;
        private System.Windows.Forms.Label label_TX8;
        private System.Windows.Forms.TextBox textBox_TXCmd_8;
        private System.Windows.Forms.TextBox textBox_TXDataPck_8;
        private System.Windows.Forms.Button button_SendPck_7;
        private System.Windows.Forms.Label label_TX7;
        private System.Windows.Forms.TextBox textBox_TXCmd_7;
        private System.Windows.Forms.TextBox textBox_TXDataPck_7;
        private System.Windows.Forms.Button button_SendPck_6;
        private System.Windows.Forms.Label label_TX6;
        private System.Windows.Forms.TextBox textBox_TXCmd_6;
        private System.Windows.Forms.TextBox textBox_TXDataPck_6;
        private System.Windows.Forms.Button button_SendPck_5;
        private System.Windows.Forms.Label label_TX5;
        private System.Windows.Forms.TextBox textBox_TXCmd_5;
        private System.Windows.Forms.TextBox textBox_TXDataPck_5;
        private System.Windows.Forms.Button button_SendPck_4;
        private System.Windows.Forms.Label label_TX4;
        private System.Windows.Forms.TextBox textBox_TXCmd_4;
        private System.Windows.Forms.TextBox textBox_TXDataPck_4;
        private System.Windows.Forms.Button button_SendPck_3;
        private System.Windows.Forms.Label label_TX3;
        private System.Windows.Forms.TextBox textBox_TXCmd_3;
        private System.Windows.Forms.TextBox textBox_TXDataPck_3;
        private System.Windows.Forms.Button button_SendPck_2;
        private System.Windows.Forms.Label label_TX2;
        private System.Windows.Forms.TextBox textBox_TXCmd_2;
        private System.Windows.Forms.TextBox textBox_TXDataPck_2;
        private System.Windows.Forms.Button button_SendPck_20;
        private System.Windows.Forms.Label label_TX20;
        private System.Windows.Forms.TextBox textBox_TXCmd_20;
        private System.Windows.Forms.TextBox textBox_TXDataPck_20;
        private System.Windows.Forms.Button button_SendPck_19;
        private System.Windows.Forms.Label label_TX19;
        private System.Windows.Forms.TextBox textBox_TXCmd_19;
        private System.Windows.Forms.TextBox textBox_TXDataPck_19;
        private System.Windows.Forms.Button button_SendPck_18;
        private System.Windows.Forms.Label label_TX18;
        private System.Windows.Forms.TextBox textBox_TXCmd_18;
        private System.Windows.Forms.TextBox textBox_TXDataPck_18;
        private System.Windows.Forms.Button button_SendPck_17;
        private System.Windows.Forms.Label label_TX17;
        private System.Windows.Forms.TextBox textBox_TXCmd_17;
        private System.Windows.Forms.TextBox textBox_TXDataPck_17;
        private System.Windows.Forms.Button button_SendPck_16;
        private System.Windows.Forms.Label label_TX16;
        private System.Windows.Forms.TextBox textBox_TXCmd_16;
        private System.Windows.Forms.TextBox textBox_TXDataPck_16;
        private System.Windows.Forms.Button button_SendPck_15;
        private System.Windows.Forms.Label label_TX15;
        private System.Windows.Forms.TextBox textBox_TXCmd_15;
        private System.Windows.Forms.TextBox textBox_TXDataPck_15;
        private System.Windows.Forms.Button button_SendPck_14;
        private System.Windows.Forms.Label label_TX14;
        private System.Windows.Forms.TextBox textBox_TXCmd_14;
        private System.Windows.Forms.TextBox textBox_TXDataPck_14;
        private System.Windows.Forms.Button button_SendPck_13;
        private System.Windows.Forms.Label label_TX13;
        private System.Windows.Forms.TextBox textBox_TXCmd_13;
        private System.Windows.Forms.TextBox textBox_TXDataPck_13;
        private System.Windows.Forms.Button button_SendPck_12;
        private System.Windows.Forms.Label label_TX12;
        private System.Windows.Forms.TextBox textBox_TXCmd_12;
        private System.Windows.Forms.TextBox textBox_TXDataPck_12;
        private System.Windows.Forms.Button button_SendPck_22;
        private System.Windows.Forms.Label label_TX22;
        private System.Windows.Forms.TextBox textBox_TXCmd_22;
        private System.Windows.Forms.TextBox textBox_TXDataPck_22;
        private System.Windows.Forms.Button button_SendPck_21;
        private System.Windows.Forms.Label label_TX21;
        private System.Windows.Forms.TextBox textBox_TXCmd_21;
        private System.Windows.Forms.TextBox textBox_TXDataPck_21;
        private System.Windows.Forms.TextBox textBox_Note22;
        private System.Windows.Forms.TextBox textBox_Note21;
        private System.Windows.Forms.TextBox textBox_Note20;
        private System.Windows.Forms.TextBox textBox_Note19;
        private System.Windows.Forms.TextBox textBox_Note18;
        private System.Windows.Forms.TextBox textBox_Note17;
        private System.Windows.Forms.TextBox textBox_Note16;
        private System.Windows.Forms.TextBox textBox_Note15;
        private System.Windows.Forms.TextBox textBox_Note14;
        private System.Windows.Forms.TextBox textBox_Note13;
        private System.Windows.Forms.TextBox textBox_Note12;
        private System.Windows.Forms.TextBox textBox_Note11;
        private System.Windows.Forms.TextBox textBox_Note10;
        private System.Windows.Forms.TextBox textBox_Note9;
        private System.Windows.Forms.TextBox textBox_Note8;
        private System.Windows.Forms.TextBox textBox_Note7;
        private System.Windows.Forms.TextBox textBox_Note6;
        private System.Windows.Forms.TextBox textBox_Note5;
        private System.Windows.Forms.TextBox textBox_Note4;
        private System.Windows.Forms.TextBox textBox_Note3;
        private System.Windows.Forms.TextBox textBox_Note2;
        private System.Windows.Forms.Button button_Zoom;
        private System.Windows.Forms.Button button_SendPck_24;
        private System.Windows.Forms.Label label_TX24;
        private System.Windows.Forms.TextBox textBox_TXCmd_24;
        private System.Windows.Forms.TextBox textBox_TXDataPck_24;
        private System.Windows.Forms.Button button_SendPck_23;
        private System.Windows.Forms.Label label_TX23;
        private System.Windows.Forms.TextBox textBox_TXCmd_23;
        private System.Windows.Forms.TextBox textBox_TXDataPck_23;
        private System.Windows.Forms.TextBox textBox_Note24;
        private System.Windows.Forms.TextBox textBox_Note23;
    }
}
