/*
 * Builds an ISO/IEC 14443 Type B ATTRIB frame from the form, sends it through the shared helper
 * object and shows the decoded reply in richTextBox_Resp. Run reads the PUPI and the four
 * parameter bytes, then the higher-layer hex. When Direct Input is off, the parameter bytes are
 * computed from the combo boxes and check boxes; when it is on, they are parsed from the text
 * boxes. Run then packs the frame with TYPESTD_B_ATTRIB_CONVTX, sends it with PollingCmd and
 * writes the link status to the helper's TextBoxLog. SetClassLANRELIX_ISO14443B must supply the
 * helper before Run is called.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using ClassSP_ISO14443B             = WindowsApplication1.ClassLANRELIX_ISO14443B;

namespace WindowsApplication1
{
    public partial class Form_ISO14443B_ATTRIB : Form
    {
        /// <summary>
        /// Set only by SetClassLANRELIX_ISO14443B and null until then. Run and the log output both
        /// go through it.
        /// </summary>
        ClassSP_ISO14443B LANRELIX_ISO14443B;

        public Form_ISO14443B_ATTRIB()
        {
            InitializeComponent();

            // DropDownList combos start with SelectedIndex -1. Run casts these indexes straight to
            // enums, so each one is given a valid starting selection here.
            comboBox_SpeedTX.SelectedIndex = 0;
            comboBox_SpeedRX.SelectedIndex = 0;

            Combobox_TR0.SelectedIndex = 0;
            Combobox_TR1.SelectedIndex = 0;

            Combobox_MaxFrameSize.SelectedIndex = 0;

            comboBox_SendCID.SelectedIndex = 0;

            // Checked by default, so Run replaces the PUPI text box contents with the helper's
            // SavePUPI before parsing it.
            checkBox_LoadSavedPUPI.Checked = true;
        }
          
        /// <summary>
        /// Wired to checkBox_DirectInput in the designer. When it is unchecked, the four Param
        /// boxes are read-only and only display the bytes that Run computes.
        /// </summary>
        private void checkBox_ManualInput_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_DirectInput.Checked)
            {
                textBox_Param1.ReadOnly = false;
                textBox_Param2.ReadOnly = false;
                textBox_Param3.ReadOnly = false;
                textBox_Param4.ReadOnly = false;

            }
            else
            {
                textBox_Param1.ReadOnly = true;
                textBox_Param2.ReadOnly = true;
                textBox_Param3.ReadOnly = true;
                textBox_Param4.ReadOnly = true;
            }
        }

        public void SetClassLANRELIX_ISO14443B(ClassSP_ISO14443B myLANRELIX_ISO14443B)
        {
            LANRELIX_ISO14443B       = myLANRELIX_ISO14443B;
        }

        /// <summary>
        /// Builds and sends the card-select command, then shows the reply. Call
        /// SetClassLANRELIX_ISO14443B first, or this method fails with a null reference. It returns
        /// 1 on success. It returns 0 on bad hex input or an error reply. Link failures come back
        /// as the negative code from PollingCmd.
        /// </summary>
        public int Run()
        {
            ushort TxPackingBufferCount = 0;
            byte[] TxPackingBufferProcess = new byte[256];
            int TxPackingBuffer_Length = 0;

            ushort RxReceiveBufferCount = 0;
            byte[] RxReceiveBufferProcess = new byte[256];
            int RxReceiveBuffer_Length = 0;

            int result;

            byte[] PUPI = new byte[4];
            int PUPI_Length = 0;

            byte Param1 = 0;
            byte Param2 = 0;
            byte Param3 = 0;
            byte Param4 = 0;

            byte HighLayerLength = 0;

            // Sizes the buffer at one byte per two hex characters, dropping any odd trailing
            // character. For example, "A1B2C" (5 chars) gives 2. Empty text gives a zero-length
            // array.
            int HighLayerLengthMax = Textbox_SendHighLayer.Text.Length / 2;
            byte[] HigherLayer = new byte[HighLayerLengthMax];

            richTextBox_Resp.Text = "";
            richTextBox_Resp.Refresh();

            string currentStatusString;

            byte MBLI_CID;
            byte[] HigherLayerRx;
            byte HigherLayerRx_Length;

            ClassSP_ISO14443B.MBL MaximumBufferLength = ClassSP_ISO14443B.MBL.No_Information;
            ClassSP_ISO14443B.CID CardID = ClassSP_ISO14443B.CID.ID0;

            // While this box is checked, anything typed into the PUPI box is overwritten on every
            // run.
            if (checkBox_LoadSavedPUPI.Checked)
            {
                Textbox_SendPUPI.Text = LANRELIX_ISO14443B.SavePUPI;
            }

            // Pads short input to 8 hex digits, so "1A2B" becomes "00001A2B". Results 0 and -1
            // both abort before anything is sent; any other result continues.
            result = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendPUPI.Text.PadLeft(8, '0'), ref PUPI, ref PUPI_Length);
            if (result == 0)
            {
                return 0;
            }
            else if (result == -1)
            {
                return 0;
            }

            if (checkBox_DirectInput.Checked)
            {
                // Padding turns "5" into "05" and empty text into "00". Any result other than 1
                // stops Run before the frame is built.
                result = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param1.Text.PadLeft(2, '0'), ref Param1);
                if (result != 1)
                {
                    return 0;
                }

                result = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param2.Text.PadLeft(2, '0'), ref Param2);
                if (result != 1)
                {
                    return 0;
                }

                result = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param3.Text.PadLeft(2, '0'), ref Param3);
                if (result != 1)
                {
                    return 0;
                }

                result = LANRELIX_ISO14443B.ConvertHexStr2Byte(textBox_Param4.Text.PadLeft(2, '0'), ref Param4);
                if (result != 1)
                {
                    return 0;
                }
            }
            else
            {
                // The SelectedIndex values are cast directly to the helper's enums. Reordering the
                // designer's item lists therefore changes the encoded bits.
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param1((ClassSP_ISO14443B.TR0)Combobox_TR0.SelectedIndex, (ClassSP_ISO14443B.TR1)Combobox_TR1.SelectedIndex, Checkbox_DisableEOF.Checked, Checkbox_DisableSOF.Checked, ref Param1);
  
                LANRELIX_ISO14443B.ASTFUNC_CONV_Param2((ClassSP_ISO14443B.SpeedTx)comboBox_SpeedTX.SelectedIndex, (ClassSP_ISO14443B.SpeedRx)comboBox_SpeedRX.SelectedIndex, (ClassSP_ISO14443B.MaxFrameSize)Combobox_MaxFrameSize.SelectedIndex, ref Param2);

                LANRELIX_ISO14443B.ASTFUNC_CONV_Param3(Checkbox_Compliant4.Checked, ref Param3);

                LANRELIX_ISO14443B.ASTFUNC_CONV_Param4((ClassSP_ISO14443B.CID)comboBox_SendCID.SelectedIndex, ref Param4);
            }

            // Runs in both modes, so the boxes always show the exact bytes being sent as two-digit
            // uppercase hex; 0x5 shows as "05".
            textBox_Param1.Text = Convert.ToString(Param1, 16).ToUpper().PadLeft(2, '0');
            textBox_Param2.Text = Convert.ToString(Param2, 16).ToUpper().PadLeft(2, '0');
            textBox_Param3.Text = Convert.ToString(Param3, 16).ToUpper().PadLeft(2, '0');
            textBox_Param4.Text = Convert.ToString(Param4, 16).ToUpper().PadLeft(2, '0');

            // HighLayerLengthMax goes in by ref, and its value after this call becomes the
            // higher-layer length below. The 100-character limit on the text box keeps typed input
            // to at most 50 bytes, which fits the byte cast.
            result = LANRELIX_ISO14443B.ConvertHexStr2ByteArray(Textbox_SendHighLayer.Text, ref HigherLayer, ref HighLayerLengthMax);
            if (result == 0)
            {
                return 0;
            }
            else if (result == -1)
            {
                return 0;
            }

            // Tx-Buffer
            HighLayerLength = (byte)HighLayerLengthMax;
            // Packs the PUPI, the four parameter bytes and the higher-layer bytes into the
            // transmit buffer and count that PollingCmd sends.
            LANRELIX_ISO14443B.TYPESTD_B_ATTRIB_CONVTX(PUPI, Param1, Param2, Param3, Param4, HigherLayer, HighLayerLength,
                                               ref TxPackingBufferCount, ref TxPackingBufferProcess, ref TxPackingBuffer_Length);

            // Send data
            result = LANRELIX_ISO14443B.PollingCmd(TxPackingBufferCount, TxPackingBufferProcess, TxPackingBuffer_Length,
                                               ref RxReceiveBufferCount, ref RxReceiveBufferProcess, ref RxReceiveBuffer_Length);

            // Each known link code gets one log line. Any other code adds no text, though the log
            // is still scrolled and refreshed.
            switch (result)
            {
                case 1: { LANRELIX_ISO14443B.TextBoxLog.Text += "Complete Communicate!\r\n"; break; }
                case 0: { LANRELIX_ISO14443B.TextBoxLog.Text += "Can not Communicate!\r\n"; break; }
                case -1: { LANRELIX_ISO14443B.TextBoxLog.Text += "No RX response!\r\n"; break; }
                case -2: { LANRELIX_ISO14443B.TextBoxLog.Text += "\r\nTX Data Pck not correct!\r\n"; break; }
                case -3: { LANRELIX_ISO14443B.TextBoxLog.Text += "RX Data Pck not correct!\r\n"; break; }
            }
            // Moves the caret to the end of the log and scrolls, so the newest line stays visible.
            LANRELIX_ISO14443B.TextBoxLog.SelectionStart = LANRELIX_ISO14443B.TextBoxLog.Text.Length;
            LANRELIX_ISO14443B.TextBoxLog.ScrollToCaret();
            LANRELIX_ISO14443B.TextBoxLog.Refresh();

            // Link failures pass through unchanged. The reply box stays empty because it was
            // cleared at the start of Run.
            if (result != 1)
            {
                return result;
            }
            else
            {
                currentStatusString = "";

                // A first reply byte of 1 is treated as an accepted ATTRIB; any other value is
                // reported as an error status.
                if (RxReceiveBufferProcess[0] == 1)
                {
                    MBLI_CID = 0;
                    // Passed by ref, so the decoder may replace this array. Only
                    // HigherLayerRx_Length bytes of it are printed.
                    HigherLayerRx = new byte[10];
                    HigherLayerRx_Length = 0;
                    MaximumBufferLength = ClassSP_ISO14443B.MBL.No_Information;
                    CardID = ClassSP_ISO14443B.CID.ID0;

                    // If decoding fails, Run returns 0 and the reply box is left empty.
                    result = LANRELIX_ISO14443B.TYPESTD_B_ATTRIB_CONVRX_OK(RxReceiveBufferProcess, RxReceiveBuffer_Length, ref MBLI_CID, ref HigherLayerRx, ref HigherLayerRx_Length);
                    if (result != 1)
                    {
                        return 0;
                    }
                
                    currentStatusString += "Response> 01 - Resp OK\r\n";
                    currentStatusString += "MBLI_CID> " + Convert.ToString(MBLI_CID, 16).ToUpper().PadLeft(2, '0') + "\r\n";
                    // Splits the combined MBLI_CID byte into a buffer-length enum and a card
                    // identifier, which are printed on the next two lines.
                    LANRELIX_ISO14443B.ASTFUNC_CONV_MBLI_CID(MBLI_CID, ref MaximumBufferLength, ref CardID);
                    currentStatusString += "    Maximum Buffer length = " + MaximumBufferLength.ToString() + "\r\n";
                    // Unlike MBLI_CID above, the card identifier is printed in hex without zero
                    // padding.
                    currentStatusString += "    Card Identifier = " + Convert.ToString((byte)CardID, 16).ToUpper() + "\r\n";
                    currentStatusString += "Higher Layer Information> " + System.BitConverter.ToString(HigherLayerRx, 0, HigherLayerRx_Length).Replace("-", "") + "\r\n";

                    result = 1;
                }
                else
                {
                    // Shows the status byte, then any remaining reply bytes as one hex string
                    // starting at index 1. The Err Data line appears only when the reply has more
                    // than one byte.
                    currentStatusString += "Response> " + Convert.ToString(RxReceiveBufferProcess[0], 16).ToUpper().PadLeft(2, '0') + " - Resp Err\r\n";
                    if (RxReceiveBuffer_Length > 1)
                        currentStatusString += "Err Data> " + System.BitConverter.ToString(RxReceiveBufferProcess, 1, (RxReceiveBuffer_Length - 1)).Replace("-", "") + "\r\n"; ;

                    result = 0;
                }

                // The reply box is filled only on paths that reached a decoded or error reply.
                richTextBox_Resp.Text = currentStatusString;
                richTextBox_Resp.Refresh();

                return result;
            }
        }
    }
}
