using System;
using System.Windows.Forms;

namespace WindowsApplication1
{
    /// <summary>
    /// Class responsible for handling the communication pipeline.
    /// </summary>
    public class ClassCommu
    {
        /// <summary>
        /// Display mode enumeration.
        /// </summary>
        public enum DisplayMode
        {
            RawMode = 0,
            CmdMode = 1,
        }

        private enum DisplayWay
        {
            Tx = 0,
            Rx = 1,
        }

        private RawPolling TempRawPolling;

        private byte saveSeqNum_Tx = 0x50;
        private byte saveDevID_Tx = 0x00;
        private byte saveSeqNum_Rx;
        private byte saveDevID_Rx;

        private RichTextBox ptTextBoxLog = null;
        private TextBox ptTextBoxTxCmd = null;
        private TextBox ptTextBoxRxCmd = null;
        private TextBox ptTextBoxRxDataPck = null;
        private TextBox ptTextBoxTxDataPck = null;

        private DisplayMode saveDisplayLogMode = DisplayMode.CmdMode;

        /// <summary>
        /// Communicator constructor.
        /// </summary>
        public ClassCommu()
        {
            Random Rn = new Random();
            byte[] RandomByte = new byte[1];
            Rn.NextBytes(RandomByte);

            // init sequence.
            saveSeqNum_Tx = 0x50;
            // init Dev id.
            saveDevID_Tx = 0x00;

            saveDisplayLogMode = DisplayMode.CmdMode;
        }

        /// <summary>
        /// Protocol layer, handles raw input and output, with checks on both Tx and Rx packets.
        /// </summary>
        /// <param name="bufferTx">Byte Array containing command to be sent to PCD.</param>
        /// <param name="countTx">length of Byte Array sent to PCD.</param>
        /// <param name="bufferRx">Byte Array containing pcd response.</param>
        /// <param name="countRx">length of response expected.</param>
        /// <returns>-2 if Tx pck is wrong, 0 if timeout, -1 if no response, -3 if response pck is wrong, 1 otherwise.</returns>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx)
        {
            int returnValue = Polling(bufferTx, countTx, ref bufferRx, ref countRx, 1, 1);
            return returnValue;
        }//Polling(...) protocol layer with checks on transmission.

        /// <summary>
        /// Protocol layer, handles raw input and output, optionally checking the packets.
        /// </summary>
        /// <param name="bufferTx">Byte Array containing command to be sent to PCD.</param>
        /// <param name="countTx">length of Byte Array sent to PCD.</param>
        /// <param name="bufferRx">Byte Array containing pcd response.</param>
        /// <param name="countRx">length of response expected.</param>
        /// <param name="checkTxPck">0 to disable checks on transmission packets, 1 to enable.</param>
        /// <param name="checkRxPck">0 to disable response checks on transmission packets, 1 to enable.</param>
        /// <returns>-2 if Tx pck is wrong, 0 if timeout, -1 if no response, -3 if response pck is wrong, 1 otherwise.</returns>
        public int Polling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx, int checkTxPck, int checkRxPck)
        {
            // Check Tx PCK.
            if (checkTxPck == 1)
            {
                int returnValue = CheckTxPck(bufferTx, countTx);
                if (returnValue == 0)
                { // Incorrect Tx PCK.
                    return -2;
                }
            }//if (CheckTxPck==1)

            // Log Tx PCK.
            DisplayLog_RawMode(DisplayWay.Tx, bufferTx, countTx);
            DisplayManualSend_RawMode(DisplayWay.Tx, bufferTx, countTx);

            int result = TempRawPolling(bufferTx, countTx, ref bufferRx, ref countRx);

            if (result == 0)
            {
                return 0;
            }

            if (result == -1)
            {
                return -1;
            }

            // Optional, check response.
            if (checkRxPck == 1)
            {
                int returnValue = CheckRxPck(ref bufferRx, ref countRx);

                if (returnValue == 0)
                { // Incorrect Resp PCK.
                    return -3;
                }
            }//if (checkRxPck==1)

            // Log RX PCK.
            DisplayLog_RawMode(DisplayWay.Rx, bufferRx, countRx);
            DisplayManualSend_RawMode(DisplayWay.Rx, bufferRx, countRx);

            return 1;
        }//Polling(...) protocol layer.

        /// <summary>
        /// High level Lanrelix Transparent Polling.
        /// </summary>
        /// <param name="TxCmd">The command to send to PCD. It should not be modified depending on concerned PCD.
        ///                     It's four chars string.
        /// </param>
        /// <param name="TxDataPck"> Command paramenters to send to PCD, It's a byte Array.
        /// </param>
        /// <param name="countTxData"> Command parameters length.
        /// </param>
        /// <param name="RxCmd">Command answered by PCD if any. RxCmd returned is a two chars value.</param>
        /// <param name="RxDataPck">InputData sent by PCD, if any.</param>
        /// <param name="countRxData">RxData length.</param>
        /// <returns>
        ///     return -2, if Any of the Input parameters are malformed.
        ///     return  0, if PCD  Timesout, (Assumes that PCD is not communicating anymore in this setting).
        ///     return -1 , if det pck<DETPCKLEN. Nothing returned from PCD, and No TimeOuts flag.
        ///     return -3 , if the response packet is incorrect.
        ///     return  1 , if Command was accepted and a return Data returned.
        /// </returns>
        public int PollingCmd(UInt16 TxCmd, byte[] TxDataPck, int countTxData,
                              ref UInt16 RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {

            // Both buffers are fixed at 256 bytes, so the framed command (7 header bytes, the data
            // and 1 checksum byte) has to fit in 256.
            byte[] bufferTx = new byte[256];
            int countTx = 0;
            byte[] bufferRx = new byte[256];
            int countRx = 0;
            int returnValue;

            // Encapsulate the the given cmd to the adequate Tx buffer, prepare for sending.
            returnValue = EncapPck(TxCmd, TxDataPck, countTxData,
                                   ref bufferTx, ref countTx);

            // EncapPck returns 0 only when the caller's data array is shorter than countTxData;
            // nothing is sent in that case.
            if (returnValue != 1)
            {  // Wrongly encapsulated commands.
                return -2;
            }

            // The log shows either the whole framed packet or the decoded command, depending on
            // DisplayLogMode; the manual-send boxes always get the decoded form.
            if (saveDisplayLogMode == DisplayMode.RawMode)
                DisplayLog_RawMode(DisplayWay.Tx, bufferTx, countTx);//ISO 14443 A Transparent without CRC Command - Tx
            else


                DisplayLog_CmdMode(DisplayWay.Tx, TxCmd, TxDataPck, countTxData, saveSeqNum_Tx, saveDevID_Tx);

            DisplayManualSend_CmdMode(DisplayWay.Tx, TxCmd, TxDataPck, countTxData);
            // Wait for response
            returnValue = TempRawPolling(bufferTx, countTx, ref bufferRx, ref countRx);

            // Any result other than 1 from the raw routine is passed through unchanged, so the
            // caller sees 0 for a timeout and -1 for no response.
            if (returnValue != 1)
            {
                return returnValue;
            }


            //Check Pck received.
            returnValue = CheckRxPck(ref bufferRx, ref countRx);
            // CheckRxPck also moves the packet so it starts at the 0xAA byte. DecapPck reads fixed
            // offsets from index 0, so it must run after this check.
            if (returnValue == 0)
            {
                return -3;
            }

            // Display
            DecapPck(bufferRx, countRx, ref RxCmd, ref RxDataPck, ref countRxData);

            if (saveDisplayLogMode == DisplayMode.RawMode)
                DisplayLog_RawMode(DisplayWay.Rx, bufferRx, countRx);//ISO 14443 A Transparent without CRC Command - Rx
            else
                //Display Rx Data in Cmd format.
                DisplayLog_CmdMode(DisplayWay.Rx, RxCmd, RxDataPck, countRxData, saveSeqNum_Rx, saveDevID_Rx);

            DisplayManualSend_CmdMode(DisplayWay.Rx, RxCmd, RxDataPck, countRxData);
            //sequence number increment.
            if (saveSeqNum_Tx == 0xff)
            {
                saveSeqNum_Tx = 0x00;
            }
            else
            {
                saveSeqNum_Tx++;
            }

            Console.WriteLine("End --------------------------------------------");

            return 1;

        }//PollingCmd(...) high level lanrelix polling.



        /// <summary>
        /// Checkes a bytearray representing the answer to a sent command.
        /// A valid rx packet is moved to the start of bufferPck, and its length
        /// is stored in countPck by a side effect.
        /// </summary>
        /// <param name="bufferPck">Byte array packet to be checked received from the pcd.</param>
        /// <param name="countPck"> bytearray packet length.</param>
        /// <returns>
        ///     return 0, if not valid packetreceived. 
        ///     return 1, if a valid Packet.
        /// </returns>
        public int CheckRxPck(ref byte[] bufferPck, ref int countPck)
        {

            int returnValue = 0;
            int countValue = countPck;
            int countCheck = 0;
            byte XOR_sum = 0;
            UInt16 SOP = 0; // start of pck.
            UInt16 PckLen; // Packet length.
            UInt16 BodyLen; // Body length.



            // The bytes are copied first because the valid packet is written back into bufferPck
            // from index 0, which may overlap the bytes being read.
            byte[] A = new byte[countPck];
            Console.WriteLine("Check Rx pck");
            for (int i = 0; i < countPck; i++)
            {//To buffer avoid corruption.
                A[i] = bufferPck[i];
            }
            // Bytes before the first 0xAA are skipped; countCheck ends as the index of that byte.
            // If no 0xAA is found, the packet is rejected.
            while (countValue != 0)
            {// Browse to count the length of the received pck.                
                countValue--;

                // Finds the SOP (Start Of packet).
                if (A[countCheck] == 0xAA)
                {
                    returnValue = 1;
                    break;
                }
                countCheck++;
            }

            // If nothing found.
            if (returnValue == 0)
                return 0;

            // We want the XOR from the byte following the SOP to the penultimate Bytes.
            BodyLen = (ushort)(countPck - countCheck - 1);


            for (int i = 0; i < BodyLen; i++)
            {
                XOR_sum = (byte)(XOR_sum ^ A[countCheck + 1 + i]);
            }
            // if the packet has a mistake.
            if (XOR_sum != 0)
            {
                return 0;
            }

            // If no prolem the XOR is equal to 0.

            // Check also the PCK length from the received.
            if (BodyLen < 2)
                return 0;
            PckLen = (UInt16)A[countCheck + 1];
            PckLen = (UInt16)(PckLen << 8);
            PckLen = (UInt16)(PckLen + (UInt16)A[countCheck + 2]);

            // The length field leaves out its own two bytes and the checksum. Example: 0xAA
            // followed by 9 bytes (2 length, seq, dev, 2 cmd, 2 data, checksum) gives BodyLen 9
            // and PckLen 6.
            if (PckLen != (BodyLen - 3))
            {//Packet Length Received is Incorrect
                return 0;
            }

            // Reconstruct the packet.
            countPck = countPck - countCheck;
            for (int i = 0; i < countPck; i++)
                bufferPck[i] = A[countCheck + i];
            return 1;
        }//CheckRxPack(ref ...) packet Check.


        /// <summary>
        /// Check Transmission packet formed correctly.
        /// </summary>
        /// <param name="bufferPck">Tx packet to be checked.</param>
        /// <param name="countPck">Tx packet length.</param>
        /// <returns>1 if the packet is correct, 0 otherwise.</returns>
        public int CheckTxPck(byte[] bufferPck, int countPck)
        {
            int countValue;
            byte XOR_sum = 0;
            // Reading past the end of a short buffer throws an exception. The catch turns that
            // into a rejected packet instead of letting it reach the caller.
            try
            {
                // Check SYNC.
                if (bufferPck[0] != 0xAA)
                    return 0;

                // Check Length.
                UInt16 pckLength;

                pckLength = bufferPck[1];
                pckLength = (UInt16)(pckLength << 8);
                pckLength = (UInt16)(pckLength + bufferPck[2]);
                // The total length is pckLength plus the start byte, the two length bytes and the
                // checksum. Example: 2 data bytes give pckLength 6 and a total of 10 bytes.
                if (((pckLength + 1) + 3) != countPck)
                    return 0;

                // Check Checksum.
                countValue = (pckLength + 3);
                for (int i = 0; i < countValue; i++)
                    XOR_sum = (byte)(XOR_sum ^ bufferPck[1 + i]);
                if (XOR_sum != 0)
                    return (0);
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }//CheckTxPck(...)





        /// <summary>
        /// Expects a packet that starts at the 0xAA byte, as CheckRxPck leaves it: length at 1-2,
        /// sequence at 3, device ID at 4, command at 5-6, data from 7.
        /// </summary>
        public int DecapPck(byte[] InputPck, int InputCountPck,
                                    ref UInt16 ReturnCmd, ref byte[] ReturnDataPck, ref int ReturnCountData)
        {

            UInt16 pckLength = InputPck[1]; // MSB first


            if (pckLength > InputCountPck)
            {
                return 0;
            }

            pckLength <<= 8;
            pckLength = (UInt16)(pckLength | InputPck[2]); // Pck length = Data length + Seq# + Dev ID + Cmd(size of 2Bytes)
            // Get Pck secquencenumber.
            saveSeqNum_Rx = InputPck[3];

            // Get PCK's device ID
            saveDevID_Rx = InputPck[4];

            // Get PCK cmd
            ReturnCmd = InputPck[5];
            ReturnCmd = (UInt16)(ReturnCmd << 8);
            ReturnCmd = (UInt16)(ReturnCmd | InputPck[6]);

            //Get data
            ReturnCountData = pckLength - 4;
            for (int i = 0; i < ReturnCountData; i++)
            {
                ReturnDataPck[i] = InputPck[7 + i];
            }
            return 1;
        }




        // Builds the outgoing packet.
        public int EncapPck(UInt16 InputCmd, byte[] InputDataPck, int InputCountData,
                                     ref byte[] ReturnPck, ref int ReturnCountPck)
        {
            int j;
            // The length field counts the sequence, device ID, two command bytes and the data.
            // Example: 3 data bytes give length 7, and the whole packet is 3 + 7 + 1 = 11 bytes.
            int length = (4 + InputCountData);
            byte XOR_sum = 0; // set Initial value. Here it is initialized to 0.

            // This is the only input check. ReturnPck must still hold 8 + InputCountData bytes.
            if (InputDataPck.Length < InputCountData)
                return 0;

            ReturnPck[0] = (byte)0xAA;
            ReturnPck[1] = Convert.ToByte(length >> 8);
            ReturnPck[2] = Convert.ToByte(length & 0xFF);
            // The current sequence number is stamped here. PollingCmd advances it only after a
            // valid reply.
            ReturnPck[3] = saveSeqNum_Tx;
            ReturnPck[4] = saveDevID_Tx;
            ReturnPck[5] = Convert.ToByte(InputCmd >> 8);
            ReturnPck[6] = Convert.ToByte(InputCmd & 0xFF);
            for (j = 0; j < InputCountData; j++)
            {
                ReturnPck[7 + j] = InputDataPck[j];
            }

            int loop = (length + 3);
            for (j = 0; j < loop; j++)
            {
                XOR_sum = (byte)(XOR_sum ^ ReturnPck[1 + j]);
            }
            ReturnPck[7 + InputCountData] = XOR_sum;
            // The packet is the start byte, 2 length bytes, the 4 counted header bytes, the data
            // and 1 checksum byte.
            ReturnCountPck = 7 + InputCountData + 1;

            return 1;
        }

        /// <summary>
        /// Function to set the RawPolling Function used to exchange Data with the PCD.
        /// It should have the specified format 
        /// int RawPolling (byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx)
        /// </summary>
        /// <param name="myrawPolling">The raw polling function used to exchange data with the pcd.</param>
        public void SetRawPollingFunction(RawPolling myrawPolling)
        {
            // Polling and PollingCmd call this delegate without checking it, so it must be set
            // before the first exchange.
            TempRawPolling = new RawPolling(myrawPolling);
        }






        // Select whole messages values, not just data TX
        // message
        public byte SeqNum_Tx
        {
            get { return saveSeqNum_Tx; }
            internal set { saveSeqNum_Tx = value; }
        }

        public byte DevID_Tx
        {
            get { return saveDevID_Tx; }
            internal set { saveDevID_Tx = value; }
        }
        // or to access the reponse
        public byte SeqNum_Rx
        {
            get { return saveSeqNum_Rx; }
            internal set { saveSeqNum_Rx = value; }
        }

        public byte DevID_Rx
        {
            get { return saveDevID_Rx; }
            internal set { saveDevID_Rx = value; }
        }

        public DisplayMode DisplayLogMode
        {
            get { return saveDisplayLogMode; }
            internal set { saveDisplayLogMode = value; }
        }


        /// <summary>
        /// Displays the the log in the log textbox
        /// using the specified way Tx or Rx.
        /// </summary>
        /// <param name="Direction">The way Tx or Rx.</param>
        /// <param name="RawPck">Raw Pck Type of byte[].</param>
        /// <param name="CountRawPck">Length of the raw pck.</param>
        private void DisplayLog_RawMode(DisplayWay Direction, byte[] RawPck, int CountRawPck)
        {
            String output = "";
            if (ptTextBoxLog == null)
                return;

            if (Direction == DisplayWay.Tx)
            {
                output = "Tx";
                output += "> ";
                output += BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", " ");
                // A blank line is written before each Tx entry, so every request and its reply
                // appear as one group in the log.
                ptTextBoxLog.Text += ("\r\n");
                ptTextBoxLog.Text += (output + "\r\n");
            }
            else
            {
                output = "Rx";
                output += "> ";
                output += BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", " ");
                ptTextBoxLog.Text += (output + "\r\n");
            }

            ptTextBoxLog.SelectionStart = ptTextBoxLog.Text.Length;
            ptTextBoxLog.ScrollToCaret();
            ptTextBoxLog.Refresh();
        }//DisplayLog_RawMode(...)


        /// <summary>
        /// Displays Log in the specified way Tx or Rx.
        /// </summary>
        /// <param name="Direction">Enum Type DisplayWay</param>
        /// <param name="InputCmd">Cmd</param>
        /// <param name="InputDataPck">Data Bytearray Pck associated</param>
        /// <param name="InputCountData">Length of the bytearray Data Pck</param>
        /// <param name="SeqNum">Sequence number</param>
        /// <param name="DevID">device ID number</param>
        /// <param name="DisplaySeqNum">Seq number flag. 1 Display, 0 to remove</param>
        /// <param name="DisplayDevID">Dev id flag. 1 Display, 0 to remove</param>
        private void DisplayLog_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData,
                                        byte SeqNum, byte DevID, int DisplaySeqNum, int DisplayDevID)
        {
            String output = "";
            if (ptTextBoxLog == null)
                return;

            if (Direction == DisplayWay.Tx)
            {
                output = "Tx";
                if (DisplayDevID == 1)
                {
                    output += Convert.ToString(DevID, 16).ToUpper().PadLeft(2, '0');
                }
                if (DisplaySeqNum == 1)
                {
                    output += "_";
                    output += Convert.ToString(SeqNum, 16).ToUpper().PadLeft(2, '0');
                }
                output += "> ";
                output += Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                output += " ";
                output += BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", " ");
                ptTextBoxLog.Text += ("\r\n");
                ptTextBoxLog.Text += (output + "\r\n");
            }
            else
            {
                output = "Rx";
                if (DisplayDevID == 1)
                {
                    output += Convert.ToString(DevID, 16).ToUpper().PadLeft(2, '0');
                }
                if (DisplaySeqNum == 1)
                {
                    output += "_";
                    output += Convert.ToString(SeqNum, 16).ToUpper().PadLeft(2, '0');
                }
                output += "> ";
                output += Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                output += " ";
                output += BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", " ");
                ptTextBoxLog.Text += (output + "\r\n");
            }

            ptTextBoxLog.SelectionStart = ptTextBoxLog.Text.Length;
            ptTextBoxLog.ScrollToCaret();
            ptTextBoxLog.Refresh();
        }//DisplayLog_CmdMode(...)

        //OverLoading
        private void DisplayLog_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData,
                                        byte SeqNum, byte DevID)
        {
            // The shorter overload always shows both the device ID and the sequence number.
            DisplayLog_CmdMode(Direction, InputCmd, InputDataPck, InputCountData, SeqNum, DevID, 1, 1);
        }//OverLoading DisplayLog_CmdMode(..)


        /// <summary>
        /// Displays the raw packet to the specified textbox that is used to manually
        /// send the hexadecimal pck content.
        /// </summary>
        /// <param name="Direction">the way TX or RX</param>
        /// <param name="RawPck">pck data in bytearray</param>
        /// <param name="CountRawPck">length of the pck if.</param>
        private void DisplayManualSend_RawMode(DisplayWay Direction, byte[] RawPck, int CountRawPck)
        {
            if (Direction == DisplayWay.Tx)
            {
                if (ptTextBoxTxDataPck != null)
                {
                    ptTextBoxTxDataPck.Text = BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", "");
                    ptTextBoxTxDataPck.Refresh();
                }
            }
            else
            {
                if (ptTextBoxRxDataPck != null)
                {
                    ptTextBoxRxDataPck.Text = BitConverter.ToString(RawPck, 0, CountRawPck).Replace("-", "");
                    ptTextBoxRxDataPck.Refresh();
                }
            }
        }//DisplayManualSend_RawMode(...)

        private void DisplayManualSend_CmdMode(DisplayWay Direction, UInt16 InputCmd, byte[] InputDataPck, int InputCountData)
        {
            if (Direction == DisplayWay.Tx)
            {
                if (ptTextBoxTxCmd != null)
                {

                    ptTextBoxTxCmd.Text = Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                    ptTextBoxTxCmd.Refresh();

                }
                if (ptTextBoxTxDataPck != null)
                {

                    ptTextBoxTxDataPck.Text = BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", "");
                    ptTextBoxTxDataPck.Refresh();
                }
            }
            else
            {
                if (ptTextBoxRxCmd != null)
                {

                    ptTextBoxRxCmd.Text = Convert.ToString(InputCmd, 16).ToUpper().PadLeft(4, '0');
                    ptTextBoxRxCmd.Refresh();

                }
                if (ptTextBoxRxDataPck != null)
                {
                    ptTextBoxRxDataPck.Text = BitConverter.ToString(InputDataPck, 0, InputCountData).Replace("-", "");
                    ptTextBoxRxDataPck.Refresh();
                }
            }
        }//DisplayManualSend_CmdMode(...)


        public void setTextboxLog(RichTextBox TextBoxLog)
        {
            ptTextBoxLog = TextBoxLog;
        }

        public void setTextboxCmd(TextBox TextBoxTxCmd, TextBox TextBoxRxCmd)
        {
            ptTextBoxTxCmd = TextBoxTxCmd;
            ptTextBoxRxCmd = TextBoxRxCmd;
        }

        public void setTextboxDataPck(TextBox TextBoxTxDataPck, TextBox TextBoxRxDataPck)
        {
            ptTextBoxTxDataPck = TextBoxTxDataPck;
            ptTextBoxRxDataPck = TextBoxRxDataPck;
        }

        /// <summary>
        /// This function is used to convert hexadecimal string to Bytearray. Useful for
        /// sending data to reader. This modifies the buffer given by side effect and the
        /// data length is stored in a given variable
        /// </summary>
        /// <param name="HexString">Hexadecimal string to be converted</param>
        /// <param name="returnByte">Buffer receiving the converted bytes.</param>
        /// <param name="countArray">Number of converted bytes.</param>
        /// <returns>
        /// Return 1 if everything went well.
        /// Return 0 if the string contains any characters which is not a valid hex value (0-9, a-f)
        /// Return -1 if User chek wrongly entered the value(odd number of inputs)
        /// </returns>
        public int ConvertHexStr2ByteArray(String HexString, ref byte[] returnByte, ref int countArray)
        {
            int inputLen;
            int temp;

            // The odd-length check comes first, so an odd string gives -1 even when it also has
            // characters that are not hex.
            if ((HexString.Length % 2) == 1)
            {
                return -1;
            }

            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, "\\A\\b[0-9a-fA-F]+\\b\\Z"))
            {
                // The pattern needs at least one hex digit, so an empty string fails it. It is
                // then accepted as zero bytes rather than rejected.
                if (HexString.Length == 0)
                {
                    countArray = 0;
                    return 1;
                }else
                return 0;
            }

            inputLen = HexString.Length;

            // returnByte must hold at least HexString.Length / 2 bytes. Example: "0A1B" fills 2
            // bytes, 0x0A and 0x1B.
            for (int i = 0; i < inputLen; i += 2)
            {
                returnByte[i / 2] = System.Convert.ToByte(HexString.Substring(i, 2), 16);
            }

            countArray = inputLen / 2;
            return 1;

        }

        public int ConvertHexStr2Ushort(String HexString, ref UInt16 returnUshort)
        {
            // At most 4 hex digits fit in 16 bits; a longer string returns -1, as an odd-length
            // one does in ConvertHexStr2ByteArray.
            if (HexString.Length > 4) return -1;
            if (!System.Text.RegularExpressions.Regex.IsMatch(HexString, "\\A\\b[0-9a-fA-F]+\\b\\Z"))
            {
                return 0;
            }

            returnUshort = System.Convert.ToUInt16(HexString, 16);

            return 1;
        }

        /// <summary>
        /// Raw polling function.
        /// Polling raw function used with Tx and Rx pcks.
        /// </summary>
        /// <param name="bufferTx">Tx pck.</param>
        /// <param name="countTx">Tx count</param>
        /// <param name="bufferRx">Rx pck.</param>
        /// <param name="countRx">Rx count.</param>
        /// <returns>1 if okay, or -1 if some timeout occurs.</returns>
        public delegate int RawPolling(byte[] bufferTx, int countTx, ref byte[] bufferRx, ref int countRx);
    }//class ClassCommu
}//namespace WindowsApplication1
