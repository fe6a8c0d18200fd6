/*
 * Main window of a reader test tool. It builds a tabbed layout that embeds one child form per card
 * protocol, a reader-configuration form and an extended send panel, and it lets the user pick a
 * serial port and send hex command packets. Each protocol helper's polling delegate is
 * Commu1.PollingCmd, and Commu1's raw polling delegate is Serial1.Polling, so every helper reaches
 * the same serial object through Commu1. All helpers write to one shared log box, and the five
 * protocol helpers share one RF power combo box. Ports are opened and closed from the menu, and a
 * successful open may also turn on a window-message check that closes the port when the device
 * goes away.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace WindowsApplication1
{
    /// <summary>
    /// The protocol helpers are static fields, so the child forms created in instance field
    /// initializers can receive them: static initializers run before any instance field
    /// initializer.
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each helper is internal static, so one instance is shared by every Form1 and can be
        /// reached by other classes in the assembly. The constructor wires each helper's polling
        /// delegate and log box.
        /// </summary>
        internal static ClassLANRELIX_ISO15693 LANRELIX_ISO15693 = new ClassLANRELIX_ISO15693();
        internal static ClassLANRELIX_PICO LANRELIX_PICO = new ClassLANRELIX_PICO();
        internal static ClassLANRELIX_ISO14443A LANRELIX_ISO14443A = new ClassLANRELIX_ISO14443A();
        internal static ClassLANRELIX_ISO14443B LANRELIX_ISO14443B = new ClassLANRELIX_ISO14443B();
        internal static ClassLANRELIX_FELICA LANRELIX_FELICA = new ClassLANRELIX_FELICA();
        /// <summary>
        /// Used by Run_GetFW_Version to build and decode the firmware version exchange. It is not
        /// given the RF combo box.
        /// </summary>
        internal static ClassLANRELIX_Device_Fn LANRELIX_Device_Fn = new ClassLANRELIX_Device_Fn();
        /// <summary>
        /// Has no child form and no RF combo box. The general reader command buttons (reset, field
        /// on and off, RF power) build their packets through it.
        /// </summary>
        internal static ClassLANRELIX931x_Fn LANRELIX931x_Fn = new ClassLANRELIX931x_Fn();
        /// <summary>
        /// Name of the port last opened successfully, passed by WndProc to the removal check.
        /// Closing the port does not clear it.
        /// </summary>
        internal static string strComPortSelected = "";    // Store selected com port
        /// <summary>
        /// Set to true only after an open whose port name Device_Check_Matched_ComPort accepts. It
        /// is cleared on a manual close or when a removal is detected, and WndProc skips the check
        /// while it is false.
        /// </summary>
        internal static bool Flg_Check_Removed_ComPort = false;
        // Detect Com Port and new device connect
        internal ClassSerial Serial1 = new ClassSerial();
        /// <summary>
        /// Sits between the helpers and Serial1. Its log mode, text boxes and raw polling delegate
        /// are all set in the constructor.
        /// </summary>
        internal ClassCommu Commu1 = new ClassCommu();
        /// <summary>
        /// Registered against the window handle in Form1_Load and queried from WndProc for each
        /// message while the flag is set.
        /// </summary>
        internal ClassComPortDetection ComPortDetection1 = new ClassComPortDetection();
        /// <summary>
        /// Wheel delta units used up by one scroll step in the ISO15693 panel handler. Each step
        /// moves the scroll bar by 3.
        /// </summary>
        private const int WHEEL_DELTA = 100; // Scroll size
        /// <summary>
        /// Child forms built from the static helpers. The constructor makes them non-top-level and
        /// adds each one to its tab panel.
        /// </summary>
        Form_ISO15693 vForm_ISO15693 = new Form_ISO15693(LANRELIX_ISO15693);
        Form_ISO14443A vForm_ISO14443A = new Form_ISO14443A(LANRELIX_ISO14443A);
        Form_ISO14443B vForm_ISO14443B = new Form_ISO14443B(LANRELIX_ISO14443B);
        Form_FELICA vForm_FELICA = new Form_FELICA(LANRELIX_FELICA);
        Form_PICO vForm_PICO = new Form_PICO(LANRELIX_PICO);
        Form_ReaderConf vForm_ReaderConf = new Form_ReaderConf(LANRELIX_Device_Fn);
        /// <summary>
        /// Gets Commu1 and the shared output boxes later through SetInit, not through its
        /// constructor.
        /// </summary>
        FormExtendSendCmd vFormExtendSendCmd = new FormExtendSendCmd();
        /// <summary>
        /// Running total of wheel delta not yet turned into scroll steps. The remainder carries
        /// over to the next wheel event.
        /// </summary>
        private int _wheelVPos = 0;
        /// <summary>
        /// Menu items for the OPEN PORT drop-down, kept in the same order as they were added. The
        /// list is cleared and rebuilt whenever the menu is clicked.
        /// </summary>
        private ArrayList myAL_MenuPORT = new ArrayList();


        /// <summary>
        /// Order matters here. InitializeComponent must create the panels before the child forms
        /// are added, and the helpers must hold the RF combo before its index is set at the end.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            this.ResumeLayout(false);
            // A Form must have TopLevel set to false before it can be added to another control's
            // Controls collection; WinForms throws otherwise.
            vForm_ReaderConf.TopLevel = false;
            vForm_ISO15693.TopLevel = false;
            vForm_ISO14443A.TopLevel = false;
            vForm_ISO14443B.TopLevel = false;
            vForm_FELICA.TopLevel = false;
            vForm_PICO.TopLevel = false;
            vFormExtendSendCmd.TopLevel = false;
            panel_ReaderConf.Controls.Add(vForm_ReaderConf);
            panel_ISO15693.Controls.Add(vForm_ISO15693);
            panel_ISO14443A.Controls.Add(vForm_ISO14443A);
            panel_ISO14443B.Controls.Add(vForm_ISO14443B);
            panel_Felica.Controls.Add(vForm_FELICA);
            panel_pico.Controls.Add(vForm_PICO);
            panel_ExtendSendCmd.Controls.Add(vFormExtendSendCmd);
            // Adding a form to a panel does not make it visible; each one needs Show().
            vForm_ReaderConf.Show();
            vForm_ISO15693.Show();
            vForm_ISO14443A.Show();
            vForm_ISO14443B.Show();
            vForm_PICO.Show();
            vForm_FELICA.Show();
            vFormExtendSendCmd.Show();

            // These four handlers are wired here, not in InitializeComponent. Removing this block
            // disconnects tab focus, port scanning, port open and close, and wheel scrolling.
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            oPENPORTToolStripMenuItem.Click += new EventHandler(oPENPORTToolStripMenuItem_Clicked);
            oPENPORTToolStripMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(oPENPORTToolStripMenuItem_DropDownItemClicked);
            cLOSEPORTToolStripMenuItem.Click += new EventHandler(cLOSEPORTToolStripMenuItem_Clicked);
            panel_ISO15693.MouseWheel += new MouseEventHandler(panel1_ISO15693_MouseWheel);
            
            // The designer hides and disables this check box. Setting it here means the send
            // buttons take the encapsulated-packet path unless Checked is changed in code.
            checkBox_EncapPck.Checked = true;

            // Commu1 starts in command display mode; checkBox1 switches it between raw and command
            // mode.
            Commu1.DisplayLogMode = ClassCommu.DisplayMode.CmdMode;
            Commu1.setTextboxLog(richTextBox_CommLog);
            Commu1.setTextboxCmd(textBox_TXCmd, textBox_RXCmd);
            Commu1.setTextboxDataPck(textBox_TXDataPck, textBox_RXDataPck);

            // Builds the first port drop-down. A name is skipped only when it equals the name just
            // before it, so COM3, COM3, COM4 gives two items while COM3, COM4, COM3 gives three.
            // An empty array leaves the drop-down empty.
            string prevPort = "";
            string[] portNames = Serial1.CheckAvaliablePort();
            int cnt = portNames.Length;
            int numPort = 0;
            for (int i = 0; i < cnt; i++)
            {
                if (prevPort.CompareTo(portNames[i]) != 0)
                {
                    // numPort counts only the items added, so it always indexes the item just
                    // appended, even after skipped names.
                    myAL_MenuPORT.Add(new ToolStripMenuItem());
                    ((ToolStripMenuItem)myAL_MenuPORT[numPort]).Size = new Size(76, 20);
                    ((ToolStripMenuItem)myAL_MenuPORT[numPort]).Text = portNames[i];
                    // A click on this item reaches oPENPORTToolStripMenuItem_DropDownItemClicked,
                    // which uses the item's text as the port name.
                    oPENPORTToolStripMenuItem.DropDownItems.Add((ToolStripMenuItem)myAL_MenuPORT[numPort]);
                    prevPort = portNames[i];
                    numPort++;
                }
            }

            // Serial1.Polling becomes Commu1's raw delegate, and Commu1.PollingCmd becomes each
            // helper's command delegate. Every helper therefore sends through Commu1 to the one
            // serial object.
            Commu1.SetRawPollingFunction(new ClassCommu.RawPolling(Serial1.Polling));
            LANRELIX_ISO15693.SetPollingCmdFunction(new ClassLANRELIX_ISO15693.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_ISO14443A.SetPollingCmdFunction(new ClassLANRELIX_ISO14443A.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_ISO14443B.SetPollingCmdFunction(new ClassLANRELIX_ISO14443B.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_PICO.SetPollingCmdFunction(new ClassLANRELIX_PICO.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_FELICA.SetPollingCmdFunction(new ClassLANRELIX_FELICA.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX_Device_Fn.SetPollingCmdFunction(new ClassLANRELIX_Device_Fn.PollingCmdFunction(Commu1.PollingCmd));
            LANRELIX931x_Fn.SetPollingCmdFunction(new ClassLANRELIX931x_Fn.PollingCmdFunction(Commu1.PollingCmd));

            // All seven helpers log to the same box, so output from different tabs and buttons
            // appears in one view in call order.
            LANRELIX_ISO14443A.TextBoxLog = richTextBox_CommLog;
            LANRELIX_ISO14443B.TextBoxLog = richTextBox_CommLog;
            LANRELIX_ISO15693.TextBoxLog = richTextBox_CommLog;
            LANRELIX_PICO.TextBoxLog = richTextBox_CommLog;
            LANRELIX_FELICA.TextBoxLog = richTextBox_CommLog;
            LANRELIX_Device_Fn.TextBoxLog = richTextBox_CommLog;
            LANRELIX931x_Fn.TextBoxLog = richTextBox_CommLog;

            // Only the five protocol helpers get the combo; the device and 931x helpers do not.
            LANRELIX_ISO14443A.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_ISO14443B.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_ISO15693.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_PICO.ComboBox_RF_Power = comboBox_RF_Power_Level;
            LANRELIX_FELICA.ComboBox_RF_Power = comboBox_RF_Power_Level;

            // Gives the extended send form the shared Commu1 and output boxes, so its sends use
            // the same port, counters and log.
            vFormExtendSendCmd.SetInit(Commu1, textBox_RXCmd, textBox_RXDataPck, richTextBox_CommLog);
            // Index 3 selects "Level 4", the last of the four designer items. It is set after the
            // helpers already hold the combo.
            comboBox_RF_Power_Level.SelectedIndex = 3;
        }

        /// <summary>
        /// Every window message passes through here. The removal check runs only while the flag is
        /// set, and base.WndProc is always called afterwards so normal message handling continues.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            int status;

            if (Flg_Check_Removed_ComPort)
            {
                // A false result from the detector is treated as the selected device having gone.
                // The port is closed, the status bar is emptied and the flag is cleared.
                if ( !ComPortDetection1.Check_WndProc_Message(strComPortSelected, ref m) )
                {
                    // Device was disconnected. Try to close port!
                    status = (Serial1.close());

                    // Update new information on Serial comport
                    toolStripStatusLabel_COMPORT.Text = "";
                    toolStripStatusLabel_BaudRate.Text = "";
                    // Clear flg Check
                    Flg_Check_Removed_ComPort = false;
                    // Only -1 from close is reported. The labels and the flag are already cleared
                    // by then, so later messages do not repeat the close, even those pumped while
                    // the message box is open.
                    if (status == -1)
                    {
                        MessageBox.Show("Cannot Close Serial Port!", "Warning!");
                    }
   
                }
            } // ***** End if Flg_Check_Removed_ComPort

            base.WndProc(ref m);
        } // end WndProc

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs once the window handle exists, which RegisterComPortNotification needs. Each value
        /// is shown as two uppercase hex digits: for example 11 becomes "b", then "B", then "0B".
        /// If the text changes, TextChanged fires and writes the same value back into Commu1.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            toolStripTextBox_SeqNum.Text = Convert.ToString(Commu1.SeqNum_Tx, 16).ToUpper().PadLeft(2, '0');
            toolStripTextBox_DevID.Text = Convert.ToString(Commu1.DevID_Tx, 16).ToUpper().PadLeft(2, '0');

            ComPortDetection1.RegisterComPortNotification(this.Handle);
        }

        private void sERIALPORTToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds each wheel delta to the running total and turns it into steps of 3. Going up, a
        /// delta of 120 gives one +3 step and leaves 20; the next 120 makes 140, gives one step and
        /// leaves 40. Going down, the loop starts only at -120 and adds back 100 per step, so -120
        /// gives one -3 step and leaves -20.
        /// </summary>
        private void panel1_ISO15693_MouseWheel(object sender, MouseEventArgs e)
        {
            _wheelVPos += e.Delta; // Update scroll size
            while (_wheelVPos >= WHEEL_DELTA)
            {
                panel1_ISO15693_ScrollHorizontal(3); // Scroll panel
                _wheelVPos -= WHEEL_DELTA;
            }

            while (_wheelVPos <= -120)
            {
                panel1_ISO15693_ScrollHorizontal(-3); // Scroll panel
                _wheelVPos += WHEEL_DELTA;
            }

            // Repaints the whole form once the scroll position has changed.
            this.Refresh();
        }

        /// <summary>
        /// Moves the vertical scroll bar, whatever the name says. The new value is clamped between
        /// Minimum and Maximum minus the panel height: with Maximum 1000 and Height 658 the upper
        /// limit is 342, so adding 3 to 341 gives 342.
        /// </summary>
        private void panel1_ISO15693_ScrollHorizontal(int amount)
        {
            panel_ISO15693.VerticalScroll.Value = Math.Max(panel_ISO15693.VerticalScroll.Minimum,
            Math.Min(panel_ISO15693.VerticalScroll.Maximum - panel_ISO15693.Height,
            panel_ISO15693.VerticalScroll.Value + amount)); // Keeps VerticalScroll.Value property in bounds
        }

        /// <summary>
        /// Tab indexes follow the page order set in InitializeComponent: 0 Reader Configulation, 1
        /// ISO15693, 2 ISO14443A, 3 ISO14443B. Any other index takes the default branch shared with
        /// case 3.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch(tabControl1.SelectedIndex)
            {
                case 0:
                    panel_ReaderConf.Select();
                    break;
                case 1:
                    panel_ISO15693.Select();
                    break;
                case 2:
                    panel_ISO14443A.Select();
                    break;
                case 3:
                default:
                    panel_ISO14443B.Select();
                    break;
            }
        }

        /// <summary>
        /// Scans the ports again on every click of the menu, so a port connected after start-up can
        /// appear. The drop-down and the parallel list are both emptied first, so numPort indexes
        /// start again at 0.
        /// </summary>
        private void oPENPORTToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            oPENPORTToolStripMenuItem.DropDownItems.Clear();
            myAL_MenuPORT.Clear();

            string prevPort = "";
            string[] portNames = Serial1.CheckAvaliablePort();
            int cnt = portNames.Length;
            int numPort = 0;
            for (int i = 0; i < cnt; i++)
            {
                if (prevPort.CompareTo(portNames[i]) != 0)
                {
                    myAL_MenuPORT.Add(new ToolStripMenuItem());
                    ((ToolStripMenuItem)myAL_MenuPORT[numPort]).Size = new Size(76, 20);
                    ((ToolStripMenuItem)myAL_MenuPORT[numPort]).Text = portNames[i];
                    oPENPORTToolStripMenuItem.DropDownItems.Add((ToolStripMenuItem)myAL_MenuPORT[numPort]);
                    oPENPORTToolStripMenuItem.DropDown.SetBounds(0, 0, 0, 0);
                    prevPort = portNames[i];
                    numPort++;
                }
            }
           
        }

        /// <summary>
        /// The clicked item's text is passed to Serial1.Open. A status of 1 is treated as success
        /// and any other value as failure. Both status labels are cleared first, so a failed open
        /// leaves them blank.
        /// </summary>
        private void oPENPORTToolStripMenuItem_DropDownItemClicked(object sender, EventArgs e)
        {
            int status;
            string ComPortName = ( (ToolStripItemClickedEventArgs) e ).ClickedItem.Text;

            status =( Serial1.Open(ComPortName));

            // Update text toolStrip
            toolStripStatusLabel_COMPORT.Text = "";
            toolStripStatusLabel_BaudRate.Text = "";


            if (status != 1) MessageBox.Show("Cannot Open Serial Port!", "Warning!");
            else
            {
                if (status == 1)
                {
                        // Update toolstrip
                        strComPortSelected = ComPortName;
                        toolStripStatusLabel_COMPORT.Text = "Open " + ComPortName;
                        // The baud text is a fixed string, not read back from the port.
                        toolStripStatusLabel_BaudRate.Text = "115200";

                        // Detect Com port removed
                        Flg_Check_Removed_ComPort = ComPortDetection1.Device_Check_Matched_ComPort(strComPortSelected);

                } // ***** End if status == 1
   

            } // ***** End if status != 1
        }

        /// <summary>
        /// Closes the port and clears the status bar and the removal flag whatever Serial1.close
        /// returns. Only -1 is reported to the user.
        /// </summary>
        private void cLOSEPORTToolStripMenuItem_Clicked(object sender, EventArgs e)
        {
            int status;
            status = (Serial1.close());

            // Update new information on Serial comport
            toolStripStatusLabel_COMPORT.Text = "";
            toolStripStatusLabel_BaudRate.Text = "";

            // Clear flg Check
            Flg_Check_Removed_ComPort = false;
            
            if (status == -1 )
            {
                MessageBox.Show("Cannot Close Serial Port!", "Warning!");
            }
        }
        
        private void tabPage3_Click(object sender, EventArgs e)
        {
            
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        
        /// <summary>
        /// Sends the hand-typed packet. In encapsulated mode the command must be exactly four hex
        /// digits and the data an even number of hex digits, with spaces allowed. In raw mode only
        /// the data box is used, sent through Commu1.Polling. The RX boxes are cleared before any
        /// check, so they stay blank when input is rejected.
        /// </summary>
        private void button_SendPck_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                ushort RXCmd = 0;
                int RXCmdLen = 0;
                // The code treats status 0 as non-hex command text. An empty command skips this
                // message and is stopped by the four-digit check below.
                status = (Commu1.ConvertHexStr2Ushort(textBox_TXCmd.Text, ref TXCmd));
                if (status == 0)
                {
                    if (textBox_TXCmd.Text.Length > 0)
                    {
                        MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!");
                        return;
                    }
                } // ***** end if status == 0

                // Tests the raw text length. A short hex entry such as "12" passes the conversion
                // and is stopped here, and so is an empty entry.
                if (textBox_TXCmd.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!");
                    return;
                } // ***** end if textBox_TXCmd.Text.Length != 4
                string strHex;
                byte[] TXDataPkt;
                byte[] RXDataPkt;
                int TXDataPktLen = 0;
                // Spaces are removed first, so "01 A2" becomes "01A2". The code treats status 0 as
                // non-hex data and -1 as an odd digit count. TXDataPktLen is filled by reference
                // and then used as the send length.
                strHex = textBox_TXDataPck.Text.Replace(" ", "");
                TXDataPkt = new byte[textBox_TXDataPck.Text.Length / 2];
                status = (Commu1.ConvertHexStr2ByteArray(strHex, ref TXDataPkt, ref TXDataPktLen));
                if (status == 0)
                {
                    MessageBox.Show("Tx Data must be Hex Number!", "Warning!");
                    return;
                } // ***** end if status == 0
                if (status == -1)
                {
                    MessageBox.Show("Tx Data must have even digit!", "Warning!");
                    return;
                }
                // 256-byte reply buffer. RXCmd and RXCmdLen receive the reply command and length
                // by reference.
                RXDataPkt = new byte[256];
                status = ( Commu1.PollingCmd(TXCmd, TXDataPkt, TXDataPktLen, ref RXCmd, ref RXDataPkt, ref RXCmdLen));
                // Adds one log line per status: 1 complete, 0 cannot communicate, -1 no reply, -2
                // bad TX packet, -3 bad RX packet. Any other value adds nothing.
                switch (status)
                {
                    case 1:
                        richTextBox_CommLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        richTextBox_CommLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        richTextBox_CommLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        richTextBox_CommLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                // Moves the caret to the end and scrolls to it so the newest line is visible.
                // Refresh repaints the log before the handler returns.
                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
            else
            {
                // Raw mode: the data box is sent as a whole packet with no command word. The same
                // hex checks and status messages apply.
                byte[] TXDataPkt;
                byte[] RXDataPkt;
                int RXDataPktLen;
                int TXDataPktLen = 0;
                string strHex;
                strHex = textBox_TXDataPck.Text.Replace(" ", "");
                TXDataPkt = new byte[textBox_TXDataPck.Text.Length / 2];
                status = (Commu1.ConvertHexStr2ByteArray( strHex, ref TXDataPkt, ref TXDataPktLen));
                if (status == 0)
                {
                    MessageBox.Show("Tx Pck must be Hex Number!", "Warning!");
                    return;
                } // ***** end if status == 0
                 if (status == -1)
                 {
                     MessageBox.Show("Tx Pck must have even digit!", "Warning!");
                     return;
                 }
                RXDataPkt = new byte[256];
                RXDataPktLen = 0;
                
                // RXDataPktLen starts at 0 and receives the reply length by reference.
                status = (Commu1.Polling(TXDataPkt, TXDataPktLen, ref RXDataPkt, ref RXDataPktLen));
                switch (status)
                {
                    case 1:
                        richTextBox_CommLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        richTextBox_CommLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        richTextBox_CommLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        richTextBox_CommLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            }// ****** else of checkBox_EncapPck.checked
        }
        /// <summary>
        /// Clears only the main send and receive boxes; the A and B rows keep their text.
        /// </summary>
        private void button_ClearPck_Click(object sender, EventArgs e)
        {
            textBox_TXCmd.Text = "";
            textBox_TXDataPck.Text = "";
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
        }

        /// <summary>
        /// Empties only the shared log; the packet boxes are left as they are.
        /// </summary>
        private void button_ClearLog_Click(object sender, EventArgs e)
        {
            richTextBox_CommLog.Clear();
        }

        /// <summary>
        /// Shows the command boxes when encapsulation is on. When it is off, their text is emptied
        /// before they are hidden, so no old command stays behind while hidden.
        /// </summary>
        private void checkBox_EncapPck_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                textBox_TXCmd.Visible = true;
                textBox_RXCmd.Visible = true;
                label_Cmd.Visible = true;
            }
            else
            {
                textBox_TXCmd.Text = "";
                textBox_RXCmd.Text = "";
                textBox_TXCmd.Visible = false;
                textBox_RXCmd.Visible = false;
                label_Cmd.Visible = false;
            }
        }

        /// <summary>
        /// 515 is the splitter distance set in InitializeComponent, so this restores the left
        /// pane's original width.
        /// </summary>
        private void button_ReturnSize_Click(object sender, EventArgs e)
        {
            splitContainer1.SplitterDistance = 515;
        }

        /// <summary>
        /// Checked selects raw display mode for Commu1's logging; unchecked returns to command
        /// mode.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                Commu1.DisplayLogMode = ClassCommu.DisplayMode.RawMode;
            }
            else
            {
                Commu1.DisplayLogMode = ClassCommu.DisplayMode.CmdMode;

            }

        }

        /// <summary>
        /// Reloads the box from Commu1. This replaces any text that TextChanged rejected, since a
        /// rejected edit leaves the old value in Commu1.
        /// </summary>
        private void SET_INIT_SEQNUM_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripTextBox_SeqNum.Text = Convert.ToString(Commu1.SeqNum_Tx, 16).ToUpper().PadLeft(2, '0');
        }

        private void SET_DEV_ID_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStripTextBox_DevID.Text = Convert.ToString(Commu1.DevID_Tx, 16).ToUpper().PadLeft(2, '0');
        }

        /// <summary>
        /// Runs on every edit. The text is padded to two characters, so "A" is parsed as "0A" (10)
        /// and an empty box as "00". Only status 1 updates Commu1.SeqNum_Tx; any other status shows
        /// a warning and keeps the old value.
        /// </summary>
        private void toolStripTextBox_SeqNum_TextChanged(object sender, EventArgs e)
        {
            byte sval = 0;
            int status= LANRELIX_ISO14443A.ConvertHexStr2Byte(toolStripTextBox_SeqNum.Text.PadLeft(2, '0'), ref sval);
            if (status != 1)
            {
                MessageBox.Show("SeqNum not correct !", "Warnning", MessageBoxButtons.OK);
                return;
            }
            else
                Commu1.SeqNum_Tx = sval;
        }

        /// <summary>
        /// Same rule as the sequence number box, but the parsed byte goes to Commu1.DevID_Tx.
        /// </summary>
        private void toolStripTextBox_DevID_TextChanged(object sender, EventArgs e)
        {
            byte sval = 0;
            int status = LANRELIX_ISO14443A.ConvertHexStr2Byte(toolStripTextBox_DevID.Text.PadLeft(2, '0'), ref sval);
            if (status != 1)
            {
                MessageBox.Show("DevID not correct !", "Warnning", MessageBoxButtons.OK);
                return;
            }
            else
                Commu1.DevID_Tx = sval;
        }

        /// <summary>
        /// Modal: the main window is blocked until the About box is closed.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form_About vForm_About = new Form_About();
            vForm_About.ShowDialog();
        }

        /// <summary>
        /// Send for row A. It uses the same checks and status logging as the main Send but reads
        /// the A boxes, and it sends nothing when encapsulation is off. It still clears the main RX
        /// boxes first.
        /// </summary>
        private void button_SendPck_A_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                ushort RXCmd = 0;
                int RXCmdLen = 0;
                status = (Commu1.ConvertHexStr2Ushort(textBox_TXCmd_A.Text, ref TXCmd));
                if (status == 0)
                {
                    if (textBox_TXCmd_A.Text.Length > 0)
                    {
                        MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!");
                        return;
                    }
                } // ***** end if status == 0

                if (textBox_TXCmd_A.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!");
                    return;
                } // ***** end if textBox_TXCmd_A.Text.Length != 4
                string strHex;
                byte[] TXDataPkt;
                byte[] RXDataPkt;
                int TXDataPktLen = 0;
                strHex = textBox_TXDataPck_A.Text.Replace(" ", "");
                TXDataPkt = new byte[textBox_TXDataPck_A.Text.Length / 2];
                status = (Commu1.ConvertHexStr2ByteArray(strHex, ref TXDataPkt, ref TXDataPktLen));
                if (status == 0)
                {
                    MessageBox.Show("Tx Data must be Hex Number!", "Warning!");
                    return;
                } // ***** end if status == 0
                if (status == -1)
                {
                    MessageBox.Show("Tx Data must have even digit!", "Warning!");
                    return;
                }
                RXDataPkt = new byte[256];
                status = (Commu1.PollingCmd(TXCmd, TXDataPkt, TXDataPktLen, ref RXCmd, ref RXDataPkt, ref RXCmdLen));
                switch (status)
                {
                    case 1:
                        richTextBox_CommLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        richTextBox_CommLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        richTextBox_CommLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        richTextBox_CommLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// Row B version of the row A handler; the two differ only in the text boxes they read.
        /// </summary>
        private void button_SendPck_B_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                ushort RXCmd = 0;
                int RXCmdLen = 0;
                status = (Commu1.ConvertHexStr2Ushort(textBox_TXCmd_B.Text, ref TXCmd));
                if (status == 0)
                {
                    if (textBox_TXCmd_B.Text.Length > 0)
                    {
                        MessageBox.Show("Tx Cmd must be Hex Number!", "Warning!");
                        return;
                    }
                } // ***** end if status == 0

                if (textBox_TXCmd_B.Text.Length != 4)
                {
                    MessageBox.Show("Tx Cmd must have 4 digit!", "Warning!");
                    return;
                } // ***** end if textBox_TXCmd_B.Text.Length != 4
                string strHex;
                byte[] TXDataPkt;
                byte[] RXDataPkt;
                int TXDataPktLen = 0;
                strHex = textBox_TXDataPck_B.Text.Replace(" ", "");
                TXDataPkt = new byte[textBox_TXDataPck_B.Text.Length / 2];
                status = (Commu1.ConvertHexStr2ByteArray(strHex, ref TXDataPkt, ref TXDataPktLen));
                if (status == 0)
                {
                    MessageBox.Show("Tx Data must be Hex Number!", "Warning!");
                    return;
                } // ***** end if status == 0
                if (status == -1)
                {
                    MessageBox.Show("Tx Data must have even digit!", "Warning!");
                    return;
                }
                RXDataPkt = new byte[256];
                status = (Commu1.PollingCmd(TXCmd, TXDataPkt, TXDataPktLen, ref RXCmd, ref RXDataPkt, ref RXCmdLen));

                switch (status)
                {
                    case 1:
                        richTextBox_CommLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        richTextBox_CommLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        richTextBox_CommLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        richTextBox_CommLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        richTextBox_CommLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                richTextBox_CommLog.SelectionStart = richTextBox_CommLog.Text.Length;
                richTextBox_CommLog.ScrollToCaret();
                richTextBox_CommLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// The 4-byte buffer is passed by reference to the version dialog, which is also handed
        /// Run_GetFW_Version as a delegate. The dialog is shown modally.
        /// </summary>
        private void gETFWVERSIONToolStripMenuItem_Click(object sender, EventArgs e)
        {
            byte[] FW_Version4Bytes = new byte[4];
            Form_FWVersion vFormFWVersion = new Form_FWVersion(ref FW_Version4Bytes);
            vFormFWVersion.SetRun_GetFW_VersionFunction(new Form_FWVersion.Run_GetFW_Version(Run_GetFW_Version));
            vFormFWVersion.ShowDialog();
        }
        /// <summary>
        /// Returns 1 only when the exchange status is 1, the first reply byte is 1 and
        /// GetFirmwareVersion_CONVRX returns 1 after filling FW_Version4Bytes. An exchange status
        /// other than 1 is returned unchanged, and a good exchange that fails either check returns
        /// 0.
        /// </summary>
        public int Run_GetFW_Version(ref byte[] FW_Version4Bytes)
        {
            ushort TXCmd = 0;
            byte[] TXCmdPkt = new byte[256];
            int TXCmdLen = 0;
            ushort RXCmd = 0;
            byte[] RXCmdPkt = new byte[256];
            int RXCmdLen = 0;
            
            // The helper fills in the command word, packet and length. The packet is sent through
            // the Device_Fn object, whose polling delegate was set to Commu1.PollingCmd in the
            // constructor.
            LANRELIX_Device_Fn.GetFirmwareVersion_CONVTX(ref TXCmd, ref TXCmdPkt, ref TXCmdLen);
            int status = LANRELIX_Device_Fn.PollingCmd(TXCmd, TXCmdPkt, TXCmdLen, ref RXCmd, ref RXCmdPkt, ref RXCmdLen);
            switch (status)
            {
                case 1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                    break;
                case 0:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                    break;
                case -1:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "No RX response!" + "\r\n";
                    break;
                case -2:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                    break;
                case -3:
                    LANRELIX_Device_Fn.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                    break;
                default:
                    break;
            }
            LANRELIX_Device_Fn.TextBoxLog.SelectionStart = LANRELIX_Device_Fn.TextBoxLog.Text.Length;
            LANRELIX_Device_Fn.TextBoxLog.ScrollToCaret();
            LANRELIX_Device_Fn.TextBoxLog.Refresh();
            if (status == 1)
            {
                // A first reply byte other than 1 is turned into 0 without decoding the version.
                if (RXCmdPkt[0] == 1)
                {
                    if ( LANRELIX_Device_Fn.GetFirmwareVersion_CONVRX(RXCmdPkt, RXCmdLen, ref FW_Version4Bytes) == 1)
                        status = 1;
                    else
                        status = 0;
                } // ***** End if RXCmdPkt[0] == 1
                else
                    status = 0;

                return status;
            }
            else
                return status;
        }

        /// <summary>
        /// Sends the reset command built by LANRELIX931x_Fn and logs the status. Afterwards the
        /// combo goes back to index 3 (Level 4), the value set in the constructor, whatever the
        /// status was. Nothing is sent when encapsulation is off.
        /// </summary>
        private void button_Reset_Reader_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                byte[] TXCmdPkt = new byte[256];
                int TXCmdLen = 0;
                
                ushort RXCmd = 0;
                byte[] RXCmdPkt = new byte[256];
                int RXCmdLen = 0;
                

                LANRELIX931x_Fn.TYPESIC931x_Reset_ASIC_CONVTX(ref TXCmd, ref TXCmdPkt, ref TXCmdLen);
                status = LANRELIX931x_Fn.PollingCmd(TXCmd, TXCmdPkt, TXCmdLen, ref RXCmd, ref RXCmdPkt, ref RXCmdLen);
                switch (status)
                {
                    case 1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        LANRELIX931x_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        LANRELIX931x_Fn.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                LANRELIX931x_Fn.TextBoxLog.SelectionStart = LANRELIX931x_Fn.TextBoxLog.Text.Length;
                LANRELIX931x_Fn.TextBoxLog.ScrollToCaret();
                LANRELIX931x_Fn.TextBoxLog.Refresh();
                comboBox_RF_Power_Level.SelectedIndex = 3;
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// Same send-and-log steps as the reset handler, using the field-on command; it runs only
        /// in encapsulated mode.
        /// </summary>
        private void button_On_Field_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                byte[] TXCmdPkt = new byte[256];
                int TXCmdLen = 0;

                ushort RXCmd = 0;
                byte[] RXCmdPkt = new byte[256];
                int RXCmdLen = 0;

                LANRELIX931x_Fn.TYPESIC931x_ON_Field_CONVTX(ref TXCmd, ref TXCmdPkt, ref TXCmdLen);
                status = LANRELIX931x_Fn.PollingCmd(TXCmd, TXCmdPkt, TXCmdLen, ref RXCmd, ref RXCmdPkt, ref RXCmdLen);
                switch (status)
                {
                    case 1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        LANRELIX931x_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        LANRELIX931x_Fn.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                LANRELIX931x_Fn.TextBoxLog.SelectionStart = LANRELIX931x_Fn.TextBoxLog.Text.Length;
                LANRELIX931x_Fn.TextBoxLog.ScrollToCaret();
                LANRELIX931x_Fn.TextBoxLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// Field-off version of button_On_Field_Click, with the same logging and the same
        /// encapsulation condition.
        /// </summary>
        private void button_Off_Field_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                byte[] TXCmdPkt = new byte[256];
                int TXCmdLen = 0;

                ushort RXCmd = 0;
                byte[] RXCmdPkt = new byte[256];
                int RXCmdLen = 0;

                LANRELIX931x_Fn.TYPESIC931x_OFF_Field_CONVTX(ref TXCmd, ref TXCmdPkt, ref TXCmdLen);
                status = LANRELIX931x_Fn.PollingCmd(TXCmd, TXCmdPkt, TXCmdLen, ref RXCmd, ref RXCmdPkt, ref RXCmdLen);
                switch (status)
                {
                    case 1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        LANRELIX931x_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        LANRELIX931x_Fn.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                LANRELIX931x_Fn.TextBoxLog.SelectionStart = LANRELIX931x_Fn.TextBoxLog.Text.Length;
                LANRELIX931x_Fn.TextBoxLog.ScrollToCaret();
                LANRELIX931x_Fn.TextBoxLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// The button text holds the state: "&lt;" means the left part is open. Collapsing sets the
        /// distance to 0, which Panel1MinSize = 0 allows; reopening restores 281, the designer
        /// width.
        /// </summary>
        private void button_Zoom_Click(object sender, EventArgs e)
        {
            if (button_Zoom.Text == "<")
            {
                button_Zoom.Text = ">";
                splitContainer_TopRight.SplitterDistance = 0;
            }
            else
            {
                button_Zoom.Text = "<";
                splitContainer_TopRight.SplitterDistance = 281;
            }
        }

        /// <summary>
        /// The combo index is cast straight to the RFPower enum, so the four items map to numeric
        /// values 0 to 3 in list order. The list is a DropDownList given index 3 at start-up, so it
        /// starts with an item selected.
        /// </summary>
        private void button_RF_Power_Level_Click(object sender, EventArgs e)
        {
            int status;
            textBox_RXCmd.Text = "";
            textBox_RXDataPck.Text = "";
            if (checkBox_EncapPck.Checked)
            {
                ushort TXCmd = 0;
                byte[] TXCmdPkt = new byte[256];
                int TXCmdLen = 0;

                ushort RXCmd = 0;
                byte[] RXCmdPkt = new byte[256];
                int RXCmdLen = 0;

                LANRELIX931x_Fn.TYPESIC931x_RF_Power_Level_CONVTX(( ClassLANRELIX931x_Fn.RFPower ) comboBox_RF_Power_Level.SelectedIndex, ref TXCmd, ref TXCmdPkt, ref TXCmdLen);
                status = LANRELIX931x_Fn.PollingCmd(TXCmd, TXCmdPkt, TXCmdLen, ref RXCmd, ref RXCmdPkt, ref RXCmdLen);
                switch (status)
                {
                    case 1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Complete Communicate!" + "\r\n";
                        break;
                    case 0:
                        LANRELIX931x_Fn.TextBoxLog.Text += "Can not Communicate!" + "\r\n";
                        break;
                    case -1:
                        LANRELIX931x_Fn.TextBoxLog.Text += "No RX response!" + "\r\n";
                        break;
                    case -2:
                        LANRELIX931x_Fn.TextBoxLog.Text += "\r\nTX Data Pck not correct!" + "\r\n";
                        break;
                    case -3:
                        LANRELIX931x_Fn.TextBoxLog.Text += "RX Data Pck not correct!" + "\r\n";
                        break;
                    default:
                        break;
                }
                LANRELIX931x_Fn.TextBoxLog.SelectionStart = LANRELIX931x_Fn.TextBoxLog.Text.Length;
                LANRELIX931x_Fn.TextBoxLog.ScrollToCaret();
                LANRELIX931x_Fn.TextBoxLog.Refresh();
            } // ****** end if checkBox_EncapPck.checked
        }

        /// <summary>
        /// Disposed by Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// dispose its controls, including the child forms added to the panels.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The left side of splitContainer1 is the tab control with six pages in
        /// this order: Reader Configulation, ISO15693, ISO14443A, ISO14443B, PicoTag, Felica. The
        /// right side puts the manual send area and the extended panel above the log, the A and B
        /// send rows, and the status strip. The tab, port menu and wheel handlers are wired in the
        /// constructor, not here.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.panel_ReaderConf = new System.Windows.Forms.Panel();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel_ISO15693 = new System.Windows.Forms.Panel();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel_ISO14443A = new System.Windows.Forms.Panel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel_ISO14443B = new System.Windows.Forms.Panel();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.panel_pico = new System.Windows.Forms.Panel();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.panel_Felica = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer_TopRight = new System.Windows.Forms.SplitContainer();
            this.group_General_Reader_Cmd = new System.Windows.Forms.GroupBox();
            this.comboBox_RF_Power_Level = new System.Windows.Forms.ComboBox();
            this.button_RF_Power_Level = new System.Windows.Forms.Button();
            this.button_Off_Field = new System.Windows.Forms.Button();
            this.button_On_Field = new System.Windows.Forms.Button();
            this.button_Reset_Reader = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.button_ClearPck = new System.Windows.Forms.Button();
            this.button_ReturnSize = new System.Windows.Forms.Button();
            this.textBox_TXDataPck = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.textBox_RXDataPck = new System.Windows.Forms.TextBox();
            this.button_ClearLog = new System.Windows.Forms.Button();
            this.Tx = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox_TXCmd = new System.Windows.Forms.TextBox();
            this.checkBox_EncapPck = new System.Windows.Forms.CheckBox();
            this.textBox_RXCmd = new System.Windows.Forms.TextBox();
            this.button_SendPck = new System.Windows.Forms.Button();
            this.label_Cmd = new System.Windows.Forms.Label();
            this.panel_ExtendSendCmd = new System.Windows.Forms.Panel();
            this.button_Zoom = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.richTextBox_CommLog = new System.Windows.Forms.RichTextBox();
            this.button_SendPck_B = new System.Windows.Forms.Button();
            this.textBox_TXDataPck_A = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox_TXCmd_A = new System.Windows.Forms.TextBox();
            this.textBox_TXCmd_B = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox_TXDataPck_B = new System.Windows.Forms.TextBox();
            this.button_SendPck_A = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_COMPORT = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_BaudRate = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.oPENPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cLOSEPORTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SET_INIT_SEQNUM_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_SeqNum = new System.Windows.Forms.ToolStripTextBox();
            this.SET_DEV_ID_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripTextBox_DevID = new System.Windows.Forms.ToolStripTextBox();
            this.gETFWVERSIONToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer_TopRight.Panel1.SuspendLayout();
            this.splitContainer_TopRight.Panel2.SuspendLayout();
            this.splitContainer_TopRight.SuspendLayout();
            this.group_General_Reader_Cmd.SuspendLayout();
            this.panel_ExtendSendCmd.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1272, 665);
            this.splitContainer1.SplitterDistance = 515;
            this.splitContainer1.TabIndex = 1;
            this.splitContainer1.TabStop = false;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(513, 663);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.panel_ReaderConf);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(505, 638);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Reader Configulation";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // panel_ReaderConf
            // 
            this.panel_ReaderConf.AutoScroll = true;
            this.panel_ReaderConf.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ReaderConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ReaderConf.Location = new System.Drawing.Point(0, 0);
            this.panel_ReaderConf.Name = "panel_ReaderConf";
            this.panel_ReaderConf.Size = new System.Drawing.Size(505, 638);
            this.panel_ReaderConf.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.panel_ISO15693);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(505, 658);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "ISO15693";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel_ISO15693
            // 
            this.panel_ISO15693.AutoScroll = true;
            this.panel_ISO15693.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO15693.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO15693.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO15693.Margin = new System.Windows.Forms.Padding(2);
            this.panel_ISO15693.Name = "panel_ISO15693";
            this.panel_ISO15693.Size = new System.Drawing.Size(505, 658);
            this.panel_ISO15693.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.panel_ISO14443A);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(505, 658);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "ISO14443A";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel_ISO14443A
            // 
            this.panel_ISO14443A.AutoScroll = true;
            this.panel_ISO14443A.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO14443A.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO14443A.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO14443A.Margin = new System.Windows.Forms.Padding(2);
            this.panel_ISO14443A.Name = "panel_ISO14443A";
            this.panel_ISO14443A.Size = new System.Drawing.Size(505, 658);
            this.panel_ISO14443A.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.Transparent;
            this.tabPage3.Controls.Add(this.panel_ISO14443B);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(505, 658);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "ISO14443B";
            this.tabPage3.UseVisualStyleBackColor = true;
            this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
            // 
            // panel_ISO14443B
            // 
            this.panel_ISO14443B.AutoScroll = true;
            this.panel_ISO14443B.BackColor = System.Drawing.SystemColors.Control;
            this.panel_ISO14443B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ISO14443B.Location = new System.Drawing.Point(0, 0);
            this.panel_ISO14443B.Margin = new System.Windows.Forms.Padding(2);
            this.panel_ISO14443B.Name = "panel_ISO14443B";
            this.panel_ISO14443B.Size = new System.Drawing.Size(505, 658);
            this.panel_ISO14443B.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.panel_pico);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(505, 658);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "PicoTag";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // panel_pico
            // 
            this.panel_pico.BackColor = System.Drawing.SystemColors.Control;
            this.panel_pico.Location = new System.Drawing.Point(0, 0);
            this.panel_pico.Name = "panel_pico";
            this.panel_pico.Size = new System.Drawing.Size(505, 659);
            this.panel_pico.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.panel_Felica);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(505, 658);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Felica";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // panel_Felica
            // 
            this.panel_Felica.BackColor = System.Drawing.SystemColors.Control;
            this.panel_Felica.Location = new System.Drawing.Point(0, 0);
            this.panel_Felica.Name = "panel_Felica";
            this.panel_Felica.Size = new System.Drawing.Size(505, 659);
            this.panel_Felica.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer_TopRight);
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(751, 663);
            this.splitContainer2.SplitterDistance = 328;
            this.splitContainer2.TabIndex = 14;
            // 
            // splitContainer_TopRight
            // 
            this.splitContainer_TopRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_TopRight.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer_TopRight.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_TopRight.Name = "splitContainer_TopRight";
            this.splitContainer_TopRight.Panel1.Controls.Add(this.group_General_Reader_Cmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ClearPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ReturnSize);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_TXDataPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.checkBox1);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_RXDataPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_ClearLog);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.Tx);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label1);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label2);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_TXCmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.checkBox_EncapPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.textBox_RXCmd);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.button_SendPck);
            this.splitContainer_TopRight.Panel1.Controls.Add(this.label_Cmd);
            this.splitContainer_TopRight.Panel1MinSize = 0;
            this.splitContainer_TopRight.Panel2.Controls.Add(this.panel_ExtendSendCmd);
            this.splitContainer_TopRight.Size = new System.Drawing.Size(751, 328);
            this.splitContainer_TopRight.SplitterDistance = 281;
            this.splitContainer_TopRight.TabIndex = 57;
            // 
            // group_General_Reader_Cmd
            // 
            this.group_General_Reader_Cmd.BackColor = System.Drawing.SystemColors.Control;
            this.group_General_Reader_Cmd.Controls.Add(this.comboBox_RF_Power_Level);
            this.group_General_Reader_Cmd.Controls.Add(this.button_RF_Power_Level);
            this.group_General_Reader_Cmd.Controls.Add(this.button_Off_Field);
            this.group_General_Reader_Cmd.Controls.Add(this.button_On_Field);
            this.group_General_Reader_Cmd.Controls.Add(this.button_Reset_Reader);
            this.group_General_Reader_Cmd.Controls.Add(this.label4);
            this.group_General_Reader_Cmd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.group_General_Reader_Cmd.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.group_General_Reader_Cmd.Location = new System.Drawing.Point(8, 6);
            this.group_General_Reader_Cmd.Name = "group_General_Reader_Cmd";
            this.group_General_Reader_Cmd.Size = new System.Drawing.Size(263, 125);
            this.group_General_Reader_Cmd.TabIndex = 240;
            this.group_General_Reader_Cmd.TabStop = false;
            this.group_General_Reader_Cmd.Text = "General Reader Command";
            // 
            // comboBox_RF_Power_Level
            // 
            this.comboBox_RF_Power_Level.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RF_Power_Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.comboBox_RF_Power_Level.FormattingEnabled = true;
            this.comboBox_RF_Power_Level.Items.AddRange(new object[] {
            "Level 1",
            "Level 2",
            "Level 3",
            "Level 4"});
            this.comboBox_RF_Power_Level.Location = new System.Drawing.Point(40, 95);
            this.comboBox_RF_Power_Level.Name = "comboBox_RF_Power_Level";
            this.comboBox_RF_Power_Level.Size = new System.Drawing.Size(68, 21);
            this.comboBox_RF_Power_Level.TabIndex = 435;
            // 
            // button_RF_Power_Level
            // 
            this.button_RF_Power_Level.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_RF_Power_Level.Location = new System.Drawing.Point(134, 86);
            this.button_RF_Power_Level.Name = "button_RF_Power_Level";
            this.button_RF_Power_Level.Size = new System.Drawing.Size(104, 30);
            this.button_RF_Power_Level.TabIndex = 434;
            this.button_RF_Power_Level.Text = "Set up";
            this.button_RF_Power_Level.UseVisualStyleBackColor = true;
            this.button_RF_Power_Level.Click += new System.EventHandler(this.button_RF_Power_Level_Click);
            // 
            // button_Off_Field
            // 
            this.button_Off_Field.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_Off_Field.Location = new System.Drawing.Point(134, 50);
            this.button_Off_Field.Name = "button_Off_Field";
            this.button_Off_Field.Size = new System.Drawing.Size(104, 22);
            this.button_Off_Field.TabIndex = 434;
            this.button_Off_Field.Text = "OFF RF";
            this.button_Off_Field.UseVisualStyleBackColor = true;
            this.button_Off_Field.Click += new System.EventHandler(this.button_Off_Field_Click);
            // 
            // button_On_Field
            // 
            this.button_On_Field.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_On_Field.Location = new System.Drawing.Point(24, 50);
            this.button_On_Field.Name = "button_On_Field";
            this.button_On_Field.Size = new System.Drawing.Size(104, 22);
            this.button_On_Field.TabIndex = 433;
            this.button_On_Field.Text = "ON RF";
            this.button_On_Field.UseVisualStyleBackColor = true;
            this.button_On_Field.Click += new System.EventHandler(this.button_On_Field_Click);
            // 
            // button_Reset_Reader
            // 
            this.button_Reset_Reader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.button_Reset_Reader.Location = new System.Drawing.Point(24, 20);
            this.button_Reset_Reader.Name = "button_Reset_Reader";
            this.button_Reset_Reader.Size = new System.Drawing.Size(215, 28);
            this.button_Reset_Reader.TabIndex = 432;
            this.button_Reset_Reader.Text = "Reset ASIC ( LANRELIX9310 )";
            this.button_Reset_Reader.UseVisualStyleBackColor = true;
            this.button_Reset_Reader.Click += new System.EventHandler(this.button_Reset_Reader_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.Location = new System.Drawing.Point(37, 81);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "RF Power Level";
            // 
            // button_ClearPck
            // 
            this.button_ClearPck.Location = new System.Drawing.Point(215, 141);
            this.button_ClearPck.Name = "button_ClearPck";
            this.button_ClearPck.Size = new System.Drawing.Size(56, 52);
            this.button_ClearPck.TabIndex = 23;
            this.button_ClearPck.Text = "Clear";
            this.button_ClearPck.UseVisualStyleBackColor = true;
            this.button_ClearPck.Click += new System.EventHandler(this.button_ClearPck_Click);
            // 
            // button_ReturnSize
            // 
            this.button_ReturnSize.Location = new System.Drawing.Point(7, 141);
            this.button_ReturnSize.Name = "button_ReturnSize";
            this.button_ReturnSize.Size = new System.Drawing.Size(24, 44);
            this.button_ReturnSize.TabIndex = 26;
            this.button_ReturnSize.Text = "<";
            this.button_ReturnSize.UseVisualStyleBackColor = true;
            this.button_ReturnSize.Click += new System.EventHandler(this.button_ReturnSize_Click);
            // 
            // textBox_TXDataPck
            // 
            this.textBox_TXDataPck.Location = new System.Drawing.Point(87, 200);
            this.textBox_TXDataPck.Name = "textBox_TXDataPck";
            this.textBox_TXDataPck.Size = new System.Drawing.Size(184, 21);
            this.textBox_TXDataPck.TabIndex = 13;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(136, 282);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(136, 15);
            this.checkBox1.TabIndex = 25;
            this.checkBox1.Text = "Show Raw Pck";
            this.checkBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // textBox_RXDataPck
            // 
            this.textBox_RXDataPck.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RXDataPck.Location = new System.Drawing.Point(87, 222);
            this.textBox_RXDataPck.Name = "textBox_RXDataPck";
            this.textBox_RXDataPck.ReadOnly = true;
            this.textBox_RXDataPck.Size = new System.Drawing.Size(184, 21);
            this.textBox_RXDataPck.TabIndex = 14;
            // 
            // button_ClearLog
            // 
            this.button_ClearLog.Location = new System.Drawing.Point(136, 247);
            this.button_ClearLog.Name = "button_ClearLog";
            this.button_ClearLog.Size = new System.Drawing.Size(136, 29);
            this.button_ClearLog.TabIndex = 24;
            this.button_ClearLog.Text = "Clear Logs";
            this.button_ClearLog.UseVisualStyleBackColor = true;
            this.button_ClearLog.Click += new System.EventHandler(this.button_ClearLog_Click);
            // 
            // Tx
            // 
            this.Tx.AutoSize = true;
            this.Tx.Location = new System.Drawing.Point(15, 200);
            this.Tx.Name = "Tx";
            this.Tx.Size = new System.Drawing.Size(17, 12);
            this.Tx.TabIndex = 15;
            this.Tx.Text = "TX";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 222);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "RX";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 282);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 12);
            this.label2.TabIndex = 22;
            this.label2.Text = "Communication Logs";
            // 
            // textBox_TXCmd
            // 
            this.textBox_TXCmd.Location = new System.Drawing.Point(39, 200);
            this.textBox_TXCmd.MaxLength = 4;
            this.textBox_TXCmd.Name = "textBox_TXCmd";
            this.textBox_TXCmd.Size = new System.Drawing.Size(40, 21);
            this.textBox_TXCmd.TabIndex = 17;
            // 
            // checkBox_EncapPck
            // 
            this.checkBox_EncapPck.AutoSize = true;
            this.checkBox_EncapPck.Enabled = false;
            this.checkBox_EncapPck.Location = new System.Drawing.Point(87, 178);
            this.checkBox_EncapPck.Name = "checkBox_EncapPck";
            this.checkBox_EncapPck.Size = new System.Drawing.Size(132, 16);
            this.checkBox_EncapPck.TabIndex = 21;
            this.checkBox_EncapPck.Text = "Enable Encapsulate";
            this.checkBox_EncapPck.UseVisualStyleBackColor = true;
            this.checkBox_EncapPck.Visible = false;
            this.checkBox_EncapPck.CheckedChanged += new System.EventHandler(this.checkBox_EncapPck_CheckedChanged);
            // 
            // textBox_RXCmd
            // 
            this.textBox_RXCmd.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_RXCmd.Location = new System.Drawing.Point(39, 222);
            this.textBox_RXCmd.MaxLength = 4;
            this.textBox_RXCmd.Name = "textBox_RXCmd";
            this.textBox_RXCmd.ReadOnly = true;
            this.textBox_RXCmd.Size = new System.Drawing.Size(40, 21);
            this.textBox_RXCmd.TabIndex = 18;
            // 
            // button_SendPck
            // 
            this.button_SendPck.Location = new System.Drawing.Point(39, 141);
            this.button_SendPck.Name = "button_SendPck";
            this.button_SendPck.Size = new System.Drawing.Size(168, 30);
            this.button_SendPck.TabIndex = 20;
            this.button_SendPck.Text = "Send";
            this.button_SendPck.UseVisualStyleBackColor = true;
            this.button_SendPck.Click += new System.EventHandler(this.button_SendPck_Click);
            // 
            // label_Cmd
            // 
            this.label_Cmd.AutoSize = true;
            this.label_Cmd.Location = new System.Drawing.Point(39, 178);
            this.label_Cmd.Name = "label_Cmd";
            this.label_Cmd.Size = new System.Drawing.Size(23, 12);
            this.label_Cmd.TabIndex = 19;
            this.label_Cmd.Text = "Cmd";
            // 
            // panel_ExtendSendCmd
            // 
            this.panel_ExtendSendCmd.AutoScroll = true;
            this.panel_ExtendSendCmd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_ExtendSendCmd.Controls.Add(this.button_Zoom);
            this.panel_ExtendSendCmd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ExtendSendCmd.Location = new System.Drawing.Point(0, 0);
            this.panel_ExtendSendCmd.Name = "panel_ExtendSendCmd";
            this.panel_ExtendSendCmd.Size = new System.Drawing.Size(466, 328);
            this.panel_ExtendSendCmd.TabIndex = 56;
            // 
            // button_Zoom
            // 
            this.button_Zoom.FlatAppearance.BorderSize = 0;
            this.button_Zoom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.button_Zoom.Location = new System.Drawing.Point(8, 1);
            this.button_Zoom.Margin = new System.Windows.Forms.Padding(0);
            this.button_Zoom.Name = "button_Zoom";
            this.button_Zoom.Size = new System.Drawing.Size(32, 18);
            this.button_Zoom.TabIndex = 209;
            this.button_Zoom.Text = "<";
            this.button_Zoom.UseVisualStyleBackColor = true;
            this.button_Zoom.Click += new System.EventHandler(this.button_Zoom_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.richTextBox_CommLog);
            this.splitContainer3.Panel1.Controls.Add(this.button_SendPck_B);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXDataPck_A);
            this.splitContainer3.Panel1.Controls.Add(this.label5);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXCmd_A);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXCmd_B);
            this.splitContainer3.Panel1.Controls.Add(this.label3);
            this.splitContainer3.Panel1.Controls.Add(this.textBox_TXDataPck_B);
            this.splitContainer3.Panel1.Controls.Add(this.button_SendPck_A);
            this.splitContainer3.Panel2.Controls.Add(this.statusStrip1);
            this.splitContainer3.Size = new System.Drawing.Size(751, 331);
            this.splitContainer3.SplitterDistance = 301;
            this.splitContainer3.TabIndex = 16;
            // 
            // richTextBox_CommLog
            // 
            this.richTextBox_CommLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox_CommLog.Font = new System.Drawing.Font("Lucida Console", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox_CommLog.Location = new System.Drawing.Point(0, 0);
            this.richTextBox_CommLog.Name = "richTextBox_CommLog";
            this.richTextBox_CommLog.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedBoth;
            this.richTextBox_CommLog.Size = new System.Drawing.Size(751, 301);
            this.richTextBox_CommLog.TabIndex = 15;
            this.richTextBox_CommLog.Text = "";
            this.richTextBox_CommLog.WordWrap = false;
            // 
            // button_SendPck_B
            // 
            this.button_SendPck_B.Location = new System.Drawing.Point(608, 42);
            this.button_SendPck_B.Name = "button_SendPck_B";
            this.button_SendPck_B.Size = new System.Drawing.Size(64, 22);
            this.button_SendPck_B.TabIndex = 35;
            this.button_SendPck_B.Text = "Send";
            this.button_SendPck_B.UseVisualStyleBackColor = true;
            this.button_SendPck_B.Click += new System.EventHandler(this.button_SendPck_B_Click);
            // 
            // textBox_TXDataPck_A
            // 
            this.textBox_TXDataPck_A.Location = new System.Drawing.Point(424, 22);
            this.textBox_TXDataPck_A.Name = "textBox_TXDataPck_A";
            this.textBox_TXDataPck_A.Size = new System.Drawing.Size(184, 21);
            this.textBox_TXDataPck_A.TabIndex = 27;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(344, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 34;
            this.label5.Text = "TX B";
            // 
            // textBox_TXCmd_A
            // 
            this.textBox_TXCmd_A.Location = new System.Drawing.Point(376, 22);
            this.textBox_TXCmd_A.MaxLength = 4;
            this.textBox_TXCmd_A.Name = "textBox_TXCmd_A";
            this.textBox_TXCmd_A.Size = new System.Drawing.Size(40, 21);
            this.textBox_TXCmd_A.TabIndex = 28;
            // 
            // textBox_TXCmd_B
            // 
            this.textBox_TXCmd_B.Location = new System.Drawing.Point(376, 44);
            this.textBox_TXCmd_B.MaxLength = 4;
            this.textBox_TXCmd_B.Name = "textBox_TXCmd_B";
            this.textBox_TXCmd_B.Size = new System.Drawing.Size(40, 21);
            this.textBox_TXCmd_B.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(344, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 29;
            this.label3.Text = "TX A";
            // 
            // textBox_TXDataPck_B
            // 
            this.textBox_TXDataPck_B.Location = new System.Drawing.Point(424, 44);
            this.textBox_TXDataPck_B.Name = "textBox_TXDataPck_B";
            this.textBox_TXDataPck_B.Size = new System.Drawing.Size(184, 21);
            this.textBox_TXDataPck_B.TabIndex = 32;
            // 
            // button_SendPck_A
            // 
            this.button_SendPck_A.Location = new System.Drawing.Point(608, 20);
            this.button_SendPck_A.Name = "button_SendPck_A";
            this.button_SendPck_A.Size = new System.Drawing.Size(64, 22);
            this.button_SendPck_A.TabIndex = 31;
            this.button_SendPck_A.Text = "Send";
            this.button_SendPck_A.UseVisualStyleBackColor = true;
            this.button_SendPck_A.Click += new System.EventHandler(this.button_SendPck_A_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_COMPORT,
            this.toolStripStatusLabel_BaudRate});
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(751, 26);
            this.statusStrip1.TabIndex = 16;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_COMPORT
            // 
            this.toolStripStatusLabel_COMPORT.Name = "toolStripStatusLabel_COMPORT";
            this.toolStripStatusLabel_COMPORT.Size = new System.Drawing.Size(0, 21);
            // 
            // toolStripStatusLabel_BaudRate
            // 
            this.toolStripStatusLabel_BaudRate.Name = "toolStripStatusLabel_BaudRate";
            this.toolStripStatusLabel_BaudRate.Size = new System.Drawing.Size(0, 21);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oPENPORTToolStripMenuItem,
            this.cLOSEPORTToolStripMenuItem,
            this.SET_INIT_SEQNUM_ToolStripMenuItem,
            this.SET_DEV_ID_ToolStripMenuItem,
            this.gETFWVERSIONToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1272, 24);
            this.menuStrip1.TabIndex = 2;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // oPENPORTToolStripMenuItem
            // 
            this.oPENPORTToolStripMenuItem.Name = "oPENPORTToolStripMenuItem";
            this.oPENPORTToolStripMenuItem.Size = new System.Drawing.Size(71, 20);
            this.oPENPORTToolStripMenuItem.Text = "OPEN PORT";
            // 
            // cLOSEPORTToolStripMenuItem
            // 
            this.cLOSEPORTToolStripMenuItem.Name = "cLOSEPORTToolStripMenuItem";
            this.cLOSEPORTToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.cLOSEPORTToolStripMenuItem.Text = "CLOSE PORT";
            // 
            // SET_INIT_SEQNUM_ToolStripMenuItem
            // 
            this.SET_INIT_SEQNUM_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_SeqNum});
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Name = "SET_INIT_SEQNUM_ToolStripMenuItem";
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Size = new System.Drawing.Size(107, 20);
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Text = "SET INIT SEQNUM";
            this.SET_INIT_SEQNUM_ToolStripMenuItem.Click += new System.EventHandler(this.SET_INIT_SEQNUM_ToolStripMenuItem_Click);
            // 
            // toolStripTextBox_SeqNum
            // 
            this.toolStripTextBox_SeqNum.MaxLength = 2;
            this.toolStripTextBox_SeqNum.Name = "toolStripTextBox_SeqNum";
            this.toolStripTextBox_SeqNum.Size = new System.Drawing.Size(25, 21);
            this.toolStripTextBox_SeqNum.Text = "11";
            this.toolStripTextBox_SeqNum.TextChanged += new System.EventHandler(this.toolStripTextBox_SeqNum_TextChanged);
            // 
            // SET_DEV_ID_ToolStripMenuItem
            // 
            this.SET_DEV_ID_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripTextBox_DevID});
            this.SET_DEV_ID_ToolStripMenuItem.Name = "SET_DEV_ID_ToolStripMenuItem";
            this.SET_DEV_ID_ToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.SET_DEV_ID_ToolStripMenuItem.Text = "SET DEV ID";
            this.SET_DEV_ID_ToolStripMenuItem.Click += new System.EventHandler(this.SET_DEV_ID_ToolStripMenuItem_Click);
            // 
            // toolStripTextBox_DevID
            // 
            this.toolStripTextBox_DevID.MaxLength = 2;
            this.toolStripTextBox_DevID.Name = "toolStripTextBox_DevID";
            this.toolStripTextBox_DevID.Size = new System.Drawing.Size(25, 21);
            this.toolStripTextBox_DevID.TextChanged += new System.EventHandler(this.toolStripTextBox_DevID_TextChanged);
            // 
            // gETFWVERSIONToolStripMenuItem
            // 
            this.gETFWVERSIONToolStripMenuItem.Name = "gETFWVERSIONToolStripMenuItem";
            this.gETFWVERSIONToolStripMenuItem.Size = new System.Drawing.Size(101, 20);
            this.gETFWVERSIONToolStripMenuItem.Text = "GET FW VERSION";
            this.gETFWVERSIONToolStripMenuItem.Click += new System.EventHandler(this.gETFWVERSIONToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.aboutToolStripMenuItem.Text = "ABOUT";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1272, 689);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Form1";
            this.Text = "GARDERA HF SDK";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer_TopRight.Panel1.ResumeLayout(false);
            this.splitContainer_TopRight.Panel1.PerformLayout();
            this.splitContainer_TopRight.Panel2.ResumeLayout(false);
            this.splitContainer_TopRight.ResumeLayout(false);
            this.group_General_Reader_Cmd.ResumeLayout(false);
            this.group_General_Reader_Cmd.PerformLayout();
            this.panel_ExtendSendCmd.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The order of pages in this control sets the SelectedIndex values that
        /// tabControl1_SelectedIndexChanged switches on.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Holds the ISO15693 child form; its MouseWheel event drives the stepped scrolling
        /// handler.
        /// </summary>
        private System.Windows.Forms.Panel panel_ISO15693;
        private System.Windows.Forms.Panel panel_ISO14443A;
        private System.Windows.Forms.MenuStrip menuStrip1;
        /// <summary>
        /// Its drop-down is filled from myAL_MenuPORT at start-up and again on every click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem oPENPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cLOSEPORTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SET_INIT_SEQNUM_ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SET_DEV_ID_ToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button button_ClearLog;
        private System.Windows.Forms.Button button_ClearPck;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Hidden and disabled in the designer and set to checked in the constructor.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox_EncapPck;
        private System.Windows.Forms.Button button_SendPck;
        private System.Windows.Forms.Label label_Cmd;
        private System.Windows.Forms.TextBox textBox_RXCmd;
        /// <summary>
        /// MaxLength 4 matches the four-digit command check in the send handlers.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_TXCmd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Tx;
        private System.Windows.Forms.TextBox textBox_RXDataPck;
        private System.Windows.Forms.TextBox textBox_TXDataPck;
        private System.Windows.Forms.Panel panel_ISO14443B;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button button_ReturnSize;
        private System.Windows.Forms.SplitContainer splitContainer3;
        /// <summary>
        /// Shared log written by this form and by every helper given it in the constructor.
        /// </summary>
        private System.Windows.Forms.RichTextBox richTextBox_CommLog;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Both status labels are cleared on any close, removal or failed open, and set only after
        /// a successful open.
        /// </summary>
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_COMPORT;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_BaudRate;
        /// <summary>
        /// MaxLength 2 keeps an entry to one hex byte, which the TextChanged handler pads to two
        /// digits.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_SeqNum;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBox_DevID;
        private System.Windows.Forms.Button button_SendPck_A;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox_TXCmd_A;
        private System.Windows.Forms.TextBox textBox_TXDataPck_A;
        private System.Windows.Forms.Button button_SendPck_B;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox_TXCmd_B;
        private System.Windows.Forms.TextBox textBox_TXDataPck_B;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel_ReaderConf;
        private System.Windows.Forms.ToolStripMenuItem gETFWVERSIONToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        /// <summary>
        /// Panel1MinSize is 0, so button_Zoom can collapse the left part entirely.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer_TopRight;
        private System.Windows.Forms.GroupBox group_General_Reader_Cmd;
        private System.Windows.Forms.Button button_Off_Field;
        private System.Windows.Forms.Button button_On_Field;
        private System.Windows.Forms.Button button_Reset_Reader;
        private System.Windows.Forms.Panel panel_ExtendSendCmd;
        private System.Windows.Forms.Button button_Zoom;
        /// <summary>
        /// Holds "Level 1" to "Level 4"; the selected index is what the RF power command sends.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_RF_Power_Level;
        private System.Windows.Forms.Button button_RF_Power_Level;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Unlike the other tab panels, the PicoTag and Felica panels are not docked to fill their
        /// pages.
        /// </summary>
        private System.Windows.Forms.Panel panel_pico;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Panel panel_Felica;
    }
}
