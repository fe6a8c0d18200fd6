using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	public partial class Form_ISO15693_WriteAFI : System.Windows.Forms.Form
	{
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//Required by the Windows Form Designer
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
		private System.Windows.Forms.TextBox Textbox_AFI;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.RichTextBox richTextBox_Resp;
		private System.Windows.Forms.CheckBox checkBox_LoadSavedUID;
		private ClassLANRELIX_ISO15693 LANRELIX_ISO15693;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.groupBox_Send = new System.Windows.Forms.GroupBox();
			this.checkBox_LoadSavedUID = new System.Windows.Forms.CheckBox();
			this.Textbox_AFI = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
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
			this.groupBox_Send.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox_Resp.SuspendLayout();
			this.SuspendLayout();

			//'groupBox_Send
			this.groupBox_Send.Controls.Add(this.checkBox_LoadSavedUID);
			this.groupBox_Send.Controls.Add(this.Textbox_AFI);
			this.groupBox_Send.Controls.Add(this.label5);
			this.groupBox_Send.Controls.Add(this.groupBox1);
			this.groupBox_Send.Controls.Add(this.Textbox_SendUID);
			this.groupBox_Send.Controls.Add(this.label_UID);
			this.groupBox_Send.Location = new System.Drawing.Point(8, 8);
			this.groupBox_Send.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Name = "groupBox_Send";
			this.groupBox_Send.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Send.Size = new System.Drawing.Size(246, 232);
			this.groupBox_Send.TabIndex = 32;
			this.groupBox_Send.TabStop = false;
			this.groupBox_Send.Text = "WriteAFI Cmd ";
			//'checkBox_LoadSavedUID
			this.checkBox_LoadSavedUID.AutoSize = true;
			this.checkBox_LoadSavedUID.ForeColor = System.Drawing.Color.DarkOrange;
			this.checkBox_LoadSavedUID.Location = new System.Drawing.Point(152, 152);
			this.checkBox_LoadSavedUID.Name = "checkBox_LoadSavedUID";
			this.checkBox_LoadSavedUID.Size = new System.Drawing.Size(103, 17);
			this.checkBox_LoadSavedUID.TabIndex = 69;
			this.checkBox_LoadSavedUID.Text = "Load SavedUID";
			this.checkBox_LoadSavedUID.UseVisualStyleBackColor = true;
			//'Textbox_AFI
			this.Textbox_AFI.Location = new System.Drawing.Point(112, 152);
			this.Textbox_AFI.Margin = new System.Windows.Forms.Padding(2);
			this.Textbox_AFI.MaxLength = 2;
			this.Textbox_AFI.Name = "Textbox_AFI";
			this.Textbox_AFI.Size = new System.Drawing.Size(35, 20);
			this.Textbox_AFI.TabIndex = 23;
			//'label5
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(16, 152);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 13);
			this.label5.TabIndex = 22;
			this.label5.Text = "AFI Value";
			//'groupBox1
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
			//'label20
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 80);
			this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(83, 13);
			this.label20.TabIndex = 17;
			this.label20.Text = "Operation Mode";
			//'ComboBox_OptMode
			this.ComboBox_OptMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboBox_OptMode.FormattingEnabled = true;
			this.ComboBox_OptMode.Items.AddRange(new object[] {"Non Address Mode", "Address Mode", "Select Mode"});
			this.ComboBox_OptMode.Location = new System.Drawing.Point(104, 80);
			this.ComboBox_OptMode.Margin = new System.Windows.Forms.Padding(2);
			this.ComboBox_OptMode.Name = "ComboBox_OptMode";
			this.ComboBox_OptMode.Size = new System.Drawing.Size(120, 21);
			this.ComboBox_OptMode.TabIndex = 16;
			this.ComboBox_OptMode.SelectedIndexChanged += this.ComboBox_OptMode_SelectedIndexChanged;
			//'Checkbox_ProtoExtFlag
			this.Checkbox_ProtoExtFlag.AutoSize = true;
			this.Checkbox_ProtoExtFlag.Location = new System.Drawing.Point(8, 60);
			this.Checkbox_ProtoExtFlag.Margin = new System.Windows.Forms.Padding(2);
			this.Checkbox_ProtoExtFlag.Name = "Checkbox_ProtoExtFlag";
			this.Checkbox_ProtoExtFlag.Size = new System.Drawing.Size(137, 17);
			this.Checkbox_ProtoExtFlag.TabIndex = 15;
			this.Checkbox_ProtoExtFlag.Text = "Protocal Extension Flag";
			this.Checkbox_ProtoExtFlag.UseVisualStyleBackColor = true;
			//'Checkbox_Option_Flag
			this.Checkbox_Option_Flag.AutoSize = true;
			this.Checkbox_Option_Flag.Location = new System.Drawing.Point(8, 38);
			this.Checkbox_Option_Flag.Margin = new System.Windows.Forms.Padding(2);
			this.Checkbox_Option_Flag.Name = "Checkbox_Option_Flag";
			this.Checkbox_Option_Flag.Size = new System.Drawing.Size(80, 17);
			this.Checkbox_Option_Flag.TabIndex = 14;
			this.Checkbox_Option_Flag.Text = "Option Flag";
			this.Checkbox_Option_Flag.UseVisualStyleBackColor = true;
			//'Checkbox_RFU_Flag
			this.Checkbox_RFU_Flag.AutoSize = true;
			this.Checkbox_RFU_Flag.Location = new System.Drawing.Point(8, 16);
			this.Checkbox_RFU_Flag.Margin = new System.Windows.Forms.Padding(2);
			this.Checkbox_RFU_Flag.Name = "Checkbox_RFU_Flag";
			this.Checkbox_RFU_Flag.Size = new System.Drawing.Size(71, 17);
			this.Checkbox_RFU_Flag.TabIndex = 13;
			this.Checkbox_RFU_Flag.Text = "RFU Flag";
			this.Checkbox_RFU_Flag.UseVisualStyleBackColor = true;

			//'Textbox_SendUID
			this.Textbox_SendUID.Location = new System.Drawing.Point(112, 128);
			this.Textbox_SendUID.Margin = new System.Windows.Forms.Padding(2);
			this.Textbox_SendUID.MaxLength = 16;
			this.Textbox_SendUID.Name = "Textbox_SendUID";
			this.Textbox_SendUID.Size = new System.Drawing.Size(120, 20);
			this.Textbox_SendUID.TabIndex = 20;
			//'label_UID
			this.label_UID.AutoSize = true;
			this.label_UID.Location = new System.Drawing.Point(16, 128);
			this.label_UID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label_UID.Name = "label_UID";
			this.label_UID.Size = new System.Drawing.Size(26, 13);
			this.label_UID.TabIndex = 19;
			this.label_UID.Text = "UID";
			//'groupBox_Resp
			this.groupBox_Resp.Controls.Add(this.richTextBox_Resp);
			this.groupBox_Resp.Location = new System.Drawing.Point(8, 248);
			this.groupBox_Resp.Margin = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Name = "groupBox_Resp";
			this.groupBox_Resp.Padding = new System.Windows.Forms.Padding(2);
			this.groupBox_Resp.Size = new System.Drawing.Size(246, 256);
			this.groupBox_Resp.TabIndex = 31;
			this.groupBox_Resp.TabStop = false;
			this.groupBox_Resp.Text = "WriteAFI Cmd Response";
			//'richTextBox_Resp
			this.richTextBox_Resp.Location = new System.Drawing.Point(8, 16);
			this.richTextBox_Resp.Name = "richTextBox_Resp";
			this.richTextBox_Resp.Size = new System.Drawing.Size(224, 232);
			this.richTextBox_Resp.TabIndex = 4;
			this.richTextBox_Resp.Text = "";
			this.richTextBox_Resp.WordWrap = false;
			//'Form_ISO15693_WriteAFI
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 510);
			this.Controls.Add(this.groupBox_Send);
			this.Controls.Add(this.groupBox_Resp);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_ISO15693_WriteAFI";
			this.Text = "Form_ISO15693_WriteAFI";
			this.groupBox_Send.ResumeLayout(false);
			this.groupBox_Send.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox_Resp.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
