/*
 * Hosts a panel of ISO14443A reader commands. Each command is a ClassAstCmd entry pairing text
 * with a borderless sub-form, held in Al_AstCmd in the same order as the rows of the checked list.
 * Picking a row embeds that entry's form in the panel. The Send buttons invoke a public Run method
 * on the forms by reflection, one at a time or as a checked sequence. The Setup, SET and GET
 * buttons each build a config packet through the shared ClassLANRELIX_ISO14443A object, exchange
 * it with PollingCmd and report the outcome in that object's TextBoxLog.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// Summary description for Form_ISO14443A.
	/// </summary>
	public class Form_ISO14443A : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reader object supplied by the constructor; the config buttons use it directly, and it is
        /// also handed to every command form that exposes SetClassLANRELIX_ISO14443A.
        /// </summary>
        internal ClassLANRELIX_ISO14443A LANRELIX_ISO14443A;
        /// <summary>
        /// Empty placeholder form shared by all five section header rows, so selecting any header
        /// clears the panel to the same blank form instance.
        /// </summary>
        Form_blank vForm_blank = new Form_blank();

        /// <summary>
        /// Each command form is created once with this form and reused for its whole lifetime, so
        /// values typed into a command form stay there when the user switches rows and comes back.
        /// </summary>
        Form_ISO14443A_Request               vForm_ISO14443A_Request               = new Form_ISO14443A_Request();
        Form_ISO14443A_WakeUp                vForm_ISO14443A_WakeUp                = new Form_ISO14443A_WakeUp();
        Form_ISO14443A_Anticoll              vForm_ISO14443A_Anticoll              = new Form_ISO14443A_Anticoll();
        Form_ISO14443A_Select                vForm_ISO14443A_Select                = new Form_ISO14443A_Select();
        Form_ISO14443A_Halt                  vForm_ISO14443A_Halt                  = new Form_ISO14443A_Halt();
        Form_ISO14443A_RATS                  vForm_ISO14443A_RATS                  = new Form_ISO14443A_RATS();
        Form_ISO14443A_PPS                   vForm_ISO14443A_PPS                   = new Form_ISO14443A_PPS();
        Form_ISO14443A_Deselect              vForm_ISO14443A_Deselect              = new Form_ISO14443A_Deselect();
        Form_ISO14443A_Loadkey               vForm_ISO14443A_Loadkey               = new Form_ISO14443A_Loadkey();
        Form_ISO14443A_Authentication        vForm_ISO14443A_Authentication        = new Form_ISO14443A_Authentication();
        Form_ISO14443A_ReadBlock             vForm_ISO14443A_ReadBlock             = new Form_ISO14443A_ReadBlock();
        Form_ISO14443A_WriteBlock            vForm_ISO14443A_WriteBlock            = new Form_ISO14443A_WriteBlock();
        Form_ISO14443A_WriteSectorTrailerBlock vForm_ISO14443A_WriteSectorTrailerBlock = new Form_ISO14443A_WriteSectorTrailerBlock();
        Form_ISO14443A_WriteValueBlock       vForm_ISO14443A_WriteValueBlock       = new Form_ISO14443A_WriteValueBlock();
        Form_ISO14443A_Increment             vForm_ISO14443A_Increment             = new Form_ISO14443A_Increment();
        Form_ISO14443A_Decrement             vForm_ISO14443A_Decrement             = new Form_ISO14443A_Decrement();
        Form_ISO14443A_Restore               vForm_ISO14443A_Restore               = new Form_ISO14443A_Restore();
        Form_ISO14443A_Transfer              vForm_ISO14443A_Transfer              = new Form_ISO14443A_Transfer();
        Form_ISO14443A_Req_Anti_Select       vForm_ISO14443A_Req_Anti_Select       = new Form_ISO14443A_Req_Anti_Select();
        Form_ISO14443A_Req_Anti_LoadKey_Authent vForm_ISO14443A_Req_Anti_LoadKey_Authent = new Form_ISO14443A_Req_Anti_LoadKey_Authent();
        Form_ISO14443A_Req_Anti_LoadKey_Authent_Read vForm_ISO14443A_Req_Anti_LoadKey_Authent_Read = new Form_ISO14443A_Req_Anti_LoadKey_Authent_Read();
        Form_ISO14443A_Req_Anti_LoadKey_Authent_Write vForm_ISO14443A_Req_Anti_LoadKey_Authent_Write = new Form_ISO14443A_Req_Anti_LoadKey_Authent_Write();
        Form_ISO14443A_Increment_Transfer    vForm_ISO14443A_Increment_Transfer    = new Form_ISO14443A_Increment_Transfer();
        Form_ISO14443A_Decrement_Transfer    vForm_ISO14443A_Decrement_Transfer    = new Form_ISO14443A_Decrement_Transfer();
        Form_ISO14443A_Restore_Transfer      vForm_ISO14443A_Restore_Transfer      = new Form_ISO14443A_Restore_Transfer();
        Form_ISO14443A_TransparentWithCRC    vForm_ISO14443A_TransparentWithCRC    = new Form_ISO14443A_TransparentWithCRC();
        Form_ISO14443A_TransparentWithoutCRC vForm_ISO14443A_TransparentWithoutCRC = new Form_ISO14443A_TransparentWithoutCRC();

        /// <summary>
        /// Runs only the currently selected row.
        /// </summary>
        private Button button_StartSendSingleCmd;
		/// <summary>
		/// Runs every checked row in list order.
		/// </summary>
		private Button button_StartSendMultiCmd;
		private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.CheckedListBox checkedListBox_ListCmd;
		private System.Windows.Forms.Panel panel_ISO14443A_cmd;
		private System.Windows.Forms.Label label_Cmd;
		private System.Windows.Forms.Label label_Cmd_Type;
        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button button_Setup;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Read-back combos, disabled in the designer; only button_Get_ConfigSpeed_Click sets their
        /// index from the reader's reply.
        /// </summary>
        private ComboBox comboBox_SpeedRX_RD;
        private ComboBox comboBox_SpeedTX_RD;
        private Label label4;
        private Label label5;
        private Button button_Get_ConfigSpeed;
        private Button button_Set_ConfigSpeed;
        /// <summary>
        /// Write-side combos whose selected indices button_Set_ConfigSpeed_Click casts straight to
        /// SpeedRx and SpeedTx, so their item order must match those enums.
        /// </summary>
        private ComboBox comboBox_SpeedRX_WR;
        private Label label3;
        private ComboBox comboBox_SpeedTX_WR;
        private Label label2;
		private System.Windows.Forms.CheckBox checkBox_EnableOnceCheck;
        /// <summary>
        /// List of ClassAstCmd entries. Position i here is row i of checkedListBox_ListCmd, because
        /// the loop below adds one list item per entry in the same order; every handler relies on
        /// that shared index.
        /// </summary>
        ArrayList Al_AstCmd = new ArrayList();
        
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        internal Form_ISO14443A(ClassLANRELIX_ISO14443A myLANRELIX_ISO14443A)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Kept before any button can fire, since each config handler dereferences it.
            LANRELIX_ISO14443A = myLANRELIX_ISO14443A;

            // Category captions shown in label_Cmd_Type when a row is selected.
            string StrStandardCmd      = "ISO14443A Standard Command";
            string StrMifareCmd        = "ISO14443A Mifare Command";
            string StrMifareComboCmd   = "ISO14443A Mifare Combo Command";
            string StrSpecialCmd       = "ISO14443A Special Command";
            string StrISO14443AComboCmd= "ISO14443A Combo Command";
            string StrNoneCmd          = "None Command";

            // Header rows carry the category, a divider caption, "None Command" and the blank
            // form; there are 32 entries in all, with headers at indices 0, 9, 20, 22 and 29.
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "------Standard Command------"    , StrNoneCmd,                  vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_Request"                     ,"A_Request Command"           , vForm_ISO14443A_Request));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_WakeUp"                      ,"A_WakeUp Command"            , vForm_ISO14443A_WakeUp));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_AntiColl"                    ,"A_AntiColl Command"          , vForm_ISO14443A_Anticoll));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_Select"                      ,"A_Select Command"            , vForm_ISO14443A_Select));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_Halt"                        ,"A_Halt Command"              , vForm_ISO14443A_Halt));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_RATS"                        ,"A_RATS Command"              , vForm_ISO14443A_RATS));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_PPS"                         ,"A_PPS Command"               , vForm_ISO14443A_PPS));
            Al_AstCmd.Add(new ClassAstCmd(StrStandardCmd      , "A_Deselect"                    ,"A_Deselect Command"          , vForm_ISO14443A_Deselect));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "--------Mifare Command-------"   , StrNoneCmd,                  vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_LoadKey"                     ,"A_LoadKey Command"           , vForm_ISO14443A_Loadkey));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_Authentication"              ,"A_Authentication Command"    , vForm_ISO14443A_Authentication));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_ReadBlock"                   ,"A_ReadBlock Command"         , vForm_ISO14443A_ReadBlock));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_WriteBlock"                  ,"A_WriteBlock Command"        , vForm_ISO14443A_WriteBlock));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_WriteValueBlock"             ,"A_WriteValueBlock Command"   , vForm_ISO14443A_WriteValueBlock));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_WriteSectorTrailerBlock"     ,"A_WriteSectorTrailerBlock Command", vForm_ISO14443A_WriteSectorTrailerBlock));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_Increment"                   ,"A_Increment Command"         , vForm_ISO14443A_Increment));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_Decrement"                   ,"A_Decrement Command"         , vForm_ISO14443A_Decrement));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_Restore"                     ,"A_Restore Command"           , vForm_ISO14443A_Restore));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareCmd        , "A_Transfer"                    ,"A_Transfer Command"          , vForm_ISO14443A_Transfer));
            Al_AstCmd.Add(new ClassAstCmd(StrISO14443AComboCmd, "--ISO1443A Combo Command--", StrNoneCmd,                  vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StrISO14443AComboCmd, "A_Req_Anti_Select"                , "A_Req_Anti_Select Command" , vForm_ISO14443A_Req_Anti_Select));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "---Mifare Combo Command---", StrNoneCmd,                  vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Req_Anti_LoadKey_Authent"        , "A_Req_Anti_LoadKey_Authent Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Req_Anti_LoadKey_Authent_Read"   , "A_Req_Anti_LoadKey_Authent_Read Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent_Read));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Req_Anti_LoadKey_Authent_Write"  , "A_Req_Anti_LoadKey_Authent_Write Command", vForm_ISO14443A_Req_Anti_LoadKey_Authent_Write));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Increment_Transfer"              , "A_Increment_Transfer Command", vForm_ISO14443A_Increment_Transfer));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Decrement_Transfer"              , "A_Decrement_Transfer Command", vForm_ISO14443A_Decrement_Transfer));
            Al_AstCmd.Add(new ClassAstCmd(StrMifareComboCmd   , "A_Restore_Transfer"                , "A_Restore_Transfer Command", vForm_ISO14443A_Restore_Transfer));
            Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd       , "-----Special Command------" , StrNoneCmd,                  vForm_blank));
            Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd       , "A_TransparentWithCRC"  , "A_TransparentWithCRC Command"    , vForm_ISO14443A_TransparentWithCRC));
            Al_AstCmd.Add(new ClassAstCmd(StrSpecialCmd       , "A_TransparentWithoutCRC" , "A_TransparentWithoutCRC Command"    , vForm_ISO14443A_TransparentWithoutCRC));

            
            // Adds each entry's short name as a list row. The entry's form is turned into a child
            // control, because WinForms refuses to add a top-level form to a panel. If the form's
            // type has a public SetClassLANRELIX_ISO14443A method whose first parameter is
            // ClassLANRELIX_ISO14443A, it is called with the reader object. Forms without that
            // method are simply skipped.
            foreach (object Obj in Al_AstCmd)
            {
                checkedListBox_ListCmd.Items.Add(((ClassAstCmd)Obj).StringShortCmd);
                ((ClassAstCmd)Obj).FormCmd.TopLevel = false;
                // Reflection lets forms of different classes be handled without a common base type
                // or interface.
                Type t = ((ClassAstCmd)Obj).FormCmd.GetType();                     // get type object, by Type.GetType() or By.GetType
                System.Reflection.MethodInfo method = t.GetMethod("SetClassLANRELIX_ISO14443A");
                if (method != null)
                {
                    System.Reflection.ParameterInfo[] p = method.GetParameters();    // get parameters' info

                    // Compares the exact parameter type, so an overload taking another type is not
                    // invoked.
                    if (p[0].ParameterType == typeof(ClassLANRELIX_ISO14443A))
                    {
                        object obj = ((ClassAstCmd)Obj).FormCmd;
                        method.Invoke(obj, new object[] { myLANRELIX_ISO14443A });
                    }
                }
            }
            // Set before the handler is attached, so no form is embedded yet. The designer texts
            // "None Command" and "ISO14443A Standard Command" already match header row 0.
            checkedListBox_ListCmd.SelectedIndex = 0;
        
            // Attached only after the list is filled and row 0 is selected; from now on every
            // selection change, including the ones made by the multi-send loop, swaps the panel
            // contents.
            checkedListBox_ListCmd.SelectedIndexChanged += new EventHandler(checkedListBox_ListCmd_SelectedIndexChanged);

            // Gives both write combos a defined index, 0 (the 106 KBits/s item), so SET never
            // casts -1 into the speed enums.
            comboBox_SpeedTX_WR.SelectedIndex = 0;
            comboBox_SpeedRX_WR.SelectedIndex = 0; 

        }

        /// <summary>
        /// Looks up the entry at the selected index and shows its long caption and category. The
        /// panel is emptied first so only one command form is visible at a time. Clear only
        /// detaches the previous form, which still lives in Al_AstCmd and keeps its state.
        /// </summary>
        void checkedListBox_ListCmd_SelectedIndexChanged(object sender, EventArgs e)
        {
            int CmdIndex_Sel       = checkedListBox_ListCmd.SelectedIndex;
            ClassAstCmd AstCmd_Sel = (ClassAstCmd)Al_AstCmd[CmdIndex_Sel];
            label_Cmd.Text         = AstCmd_Sel.StringLongCmd;

            panel_ISO14443A_cmd.Controls.Clear();
            panel_ISO14443A_cmd.Controls.Add(AstCmd_Sel.FormCmd);
            AstCmd_Sel.FormCmd.Show();
            label_Cmd_Type.Text  = AstCmd_Sel.StringType;
        }
        void FuncSet_label_Cmd_Type(int ListCmdIndex)
        {
            if (ListCmdIndex <= 7)
            {
                label_Cmd_Type.Text = "ISO14443A Standard Command";
            }
            else if (ListCmdIndex <= 17)
            {
                label_Cmd_Type.Text = "ISO14443A Mifare Command";
            }
            else
            {
                label_Cmd_Type.Text = "ISO14443A Mifare Combo Command";
            }
        }

        /// <summary>
        /// Walks the rows from top to bottom and runs only checked ones. Each run first selects the
        /// row, which through the SelectedIndexChanged handler puts that command's form in the
        /// panel, and then invokes its parameterless Run, whose boxed result is cast to int. A
        /// result of 1 continues the loop; any other value returns at once. Example: with rows 1, 3
        /// and 4 checked, if row 3 returns 0, row 4 is never sent.
        /// </summary>
        void button_StartSendMultiCmd_Click(object sender, EventArgs e)
        {
            int ListCount;
            int iLoop = 0;
            int Result = 0;

            ListCount = checkedListBox_ListCmd.Items.Count;

            for (iLoop = 0; iLoop < ListCount; iLoop++)
            {
                if (checkedListBox_ListCmd.GetItemChecked(iLoop))
                {
                    checkedListBox_ListCmd.SelectedIndex = iLoop;
                    // Forces a repaint so the newly selected row and form are visible before Run
                    // blocks the UI thread.
                    this.checkedListBox_ListCmd.Refresh();
           
                    Type t = ((ClassAstCmd)Al_AstCmd[iLoop]).FormCmd.GetType();
                    System.Reflection.MethodInfo method = t.GetMethod("Run");
                    System.Reflection.ParameterInfo[] p = method.GetParameters();
                    object obj = ((ClassAstCmd)Al_AstCmd[iLoop]).FormCmd;
                    // Run is looked up by name on the concrete form type, so each command form
                    // must declare a public Run with no parameters returning int, or this cast and
                    // invoke cannot succeed.
                    Result     = (int)method.Invoke(obj, null);
                    if (Result == 1)
                    {
                    }
                    else
                    {
                        return;
                    }
                }
            }    
        }

        /// <summary>
        /// Runs the one selected row through the same reflective Run call as the multi-send loop.
        /// The returned code is stored but not acted on here, so any reporting is left to the
        /// command form.
        /// </summary>
        void button_StartSendSingleCmd_Click(object sender, EventArgs e)
        {
            int Result = 0;
            int CmdIndex_Sel = checkedListBox_ListCmd.SelectedIndex;
            Type t           = ((ClassAstCmd)Al_AstCmd[CmdIndex_Sel]).FormCmd.GetType();
            System.Reflection.MethodInfo method = t.GetMethod( "Run" );
            System.Reflection.ParameterInfo[] p = method.GetParameters();
            object obj = ((ClassAstCmd)Al_AstCmd[CmdIndex_Sel]).FormCmd;
            Result     = (int)method.Invoke(obj, null);
        }

        /// <summary>
        /// Sends the reader's setup configuration command. TYPECONFIG_Setup_CONVTX fills the
        /// 256-byte TX buffer along with its length and count. PollingCmd performs the exchange and
        /// writes the reply into the RX buffer, returning a transfer code.
        /// </summary>
        void button_Setup_Click(object sender, EventArgs e)
        {
            ushort packTXlen = new ushort();
            byte[] packTX = new byte[256];
            int packTXnum = 0;

            ushort packRXlen = new ushort();
            byte[] packRX = new byte[256];
            int packRXnum = 0;

            int TRcode;
            LANRELIX_ISO14443A.TYPECONFIG_Setup_CONVTX(ref packTXlen, ref packTX, ref packTXnum);
            TRcode = LANRELIX_ISO14443A.PollingCmd(packTXlen, packTX, packTXnum, ref packRXlen, ref packRX, ref packRXnum);
            // Maps the transfer code to a log line: 1 complete, 0 no communication, -1 no reply,
            // -2 bad TX packet, -3 bad RX packet. Any other code appends nothing. The SET and GET
            // handlers below use the same mapping.
            switch (TRcode)
            {
                case 1: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            // Moving the caret to the end and scrolling keeps the newest log line in view; Refresh
            // repaints it before the handler returns.
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // Applied whatever the transfer code was, after the log has been updated.
            LANRELIX_ISO14443A.ComboBox_RF_Power.SelectedIndex = 3;
        }

        /// <summary>
        /// Encodes the chosen write-side speeds into one byte and sends it as a set-speed config
        /// command. The indices of the two combos are cast to the SpeedTx and SpeedRx enums, which
        /// ASTFUNC_CONV_SpeedTXRX combines into txspd.
        /// </summary>
        void button_Set_ConfigSpeed_Click(object sender, EventArgs e)
        {
            ushort packTXlen = new ushort();
            byte[] packTX    = new byte[256];
            int    packTXnum = 0;

            ushort packRXlen = new ushort();
            byte[] packRX    = new byte[256];
            int    packRXnum = 0;
            int    TRcode;

            byte txspd = 0;
            LANRELIX_ISO14443A.ASTFUNC_CONV_SpeedTXRX((ClassLANRELIX_ISO14443A.SpeedTx)comboBox_SpeedTX_WR.SelectedIndex, (ClassLANRELIX_ISO14443A.SpeedRx)comboBox_SpeedRX_WR.SelectedIndex, ref txspd);
            // The packet is built from txspd, so the conversion above must run first.
            LANRELIX_ISO14443A.TYPECONFIG_SetSpeed_CONVTX(txspd, ref packTXlen, ref packTX, ref packTXnum);
            TRcode = LANRELIX_ISO14443A.PollingCmd(packTXlen, packTX, packTXnum, ref packRXlen, ref packRX, ref packRXnum);
            switch (TRcode)
            {
                case 1: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            // Only the transfer code is reported; the reply bytes in packRX are not otherwise
            // applied here.
            if (TRcode == 1)
            {
                if (packRX[0] == 1)
                {
                }
                else
                {
                }
            }
            
        }

        /// <summary>
        /// Asks the reader for its current speeds and shows them in the disabled read-back combos.
        /// The combos are updated only when the transfer code is 1, the first reply byte is 1 and
        /// TYPECONFIG_GetSpeed_CONVRX_OK also returns 1. In every other case they keep their
        /// previous selection.
        /// </summary>
        void button_Get_ConfigSpeed_Click(object sender, EventArgs e)
        {
            UInt16 packTXlen = new UInt16();
            byte[] packTX    = new byte[256];
            int    packTXnum = 0;

            UInt16 packRXlen = new UInt16();
            byte[] packRX    = new byte[256];
            int    packRXnum = 0;
            int    TRcode;

            LANRELIX_ISO14443A.TYPECONFIG_GetSpeed_CONVTX(ref packTXlen, ref packTX, ref packTXnum);
            TRcode = LANRELIX_ISO14443A.PollingCmd(packTXlen, packTX, packTXnum, ref packRXlen, ref packRX, ref packRXnum);
            switch (TRcode)
            {
                case 1: LANRELIX_ISO14443A.TextBoxLog.Text += "Complete Communicate!\r\n"; break;
                case 0: LANRELIX_ISO14443A.TextBoxLog.Text += "Can not Communicate!\r\n"; break;
                case -1: LANRELIX_ISO14443A.TextBoxLog.Text += "No RX response!\r\n"; break;
                case -2: LANRELIX_ISO14443A.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break;
                case -3: LANRELIX_ISO14443A.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break;
            }
            LANRELIX_ISO14443A.TextBoxLog.SelectionStart = LANRELIX_ISO14443A.TextBoxLog.Text.Length;
            LANRELIX_ISO14443A.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443A.TextBoxLog.Refresh();
            
            if (TRcode == 1)
            {
                // packRX[0] is treated as the reader's status byte; the speed byte is only parsed
                // when it equals 1.
                if (packRX[0] == 1)
                {
                    byte txspd = 0;
                    // TRcode is reused here for the parse result, replacing the transfer code.
                    TRcode = LANRELIX_ISO14443A.TYPECONFIG_GetSpeed_CONVRX_OK(packRX, packRXnum, ref txspd);
                    if (TRcode == 1)
                    {
                        // Start values of 106 Kb are passed by ref to ASTFUNC_REVERT_SpeedTXRX,
                        // which splits the combined byte back into the two enums.
                        ClassLANRELIX_ISO14443A.SpeedTx txspeed = ClassLANRELIX_ISO14443A.SpeedTx.Spd_106Kb;
                        ClassLANRELIX_ISO14443A.SpeedRx rxspeed = ClassLANRELIX_ISO14443A.SpeedRx.Spd_106Kb;
                        LANRELIX_ISO14443A.ASTFUNC_REVERT_SpeedTXRX(txspd, ref txspeed, ref rxspeed);
                        // The enum values are used directly as combo indices, mirroring the casts
                        // in button_Set_ConfigSpeed_Click; for example SpeedTx value 2 selects the
                        // third item, "424 KBits/s".
                        comboBox_SpeedTX_RD.SelectedIndex = (byte)txspeed;
                        comboBox_SpeedRX_RD.SelectedIndex = (byte)rxspeed;
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors the check box onto CheckOnClick. When true, a single click both selects and
        /// checks a row. When false, a row must be selected first and then clicked again to toggle
        /// its check mark.
        /// </summary>
        private void checkBox_EnableOnceCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked) checkedListBox_ListCmd.CheckOnClick = true;
            else checkedListBox_ListCmd.CheckOnClick = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}

			// Always reached, so the base Form frees its own handle and child controls whichever
			// path was taken.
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
            this.panel_ISO14443A_cmd = new System.Windows.Forms.Panel();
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
            // panel_ISO14443A_cmd
            // 
            this.panel_ISO14443A_cmd.Location = new System.Drawing.Point(216, 200);
            this.panel_ISO14443A_cmd.Name = "panel_ISO14443A_cmd";
            this.panel_ISO14443A_cmd.Size = new System.Drawing.Size(264, 504);
            this.panel_ISO14443A_cmd.TabIndex = 27;
            // 
            // label_Cmd
            // 
            this.label_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label_Cmd.Location = new System.Drawing.Point(216, 184);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(264, 24);
            this.label_Cmd.TabIndex = 26;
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
            this.label_Cmd_Type.TabIndex = 25;
            this.label_Cmd_Type.Text = "ISO14443A Standard Command";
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
            this.groupBox1.TabIndex = 28;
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
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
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
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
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
            "106 KBits/s  ",
            "212 KBits/s",
            "424 KBits/s",
            "848 KBits/s"});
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
            // checkBox_EnableOnceCheck
            // 
            this.checkBox_EnableOnceCheck.Location = new System.Drawing.Point(16, 160);
            this.checkBox_EnableOnceCheck.Name = "checkBox_EnableOnceCheck";
            this.checkBox_EnableOnceCheck.Size = new System.Drawing.Size(192, 16);
            this.checkBox_EnableOnceCheck.TabIndex = 29;
            this.checkBox_EnableOnceCheck.Text = "Enable Once Check";
            this.checkBox_EnableOnceCheck.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox_EnableOnceCheck.UseVisualStyleBackColor = true;
            this.checkBox_EnableOnceCheck.CheckedChanged += new System.EventHandler(this.checkBox_EnableOnceCheck_CheckedChanged);
            // 
            // Form_ISO14443A
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 711);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.checkBox_EnableOnceCheck);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel_ISO14443A_cmd);
            this.Controls.Add(this.label_Cmd);
            this.Controls.Add(this.button_StartSendSingleCmd);
            this.Controls.Add(this.label_Cmd_Type);
            this.Controls.Add(this.button_StartSendMultiCmd);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form_ISO14443A";
            this.Text = "Form_ISO14443A";
            this.groupBox8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
