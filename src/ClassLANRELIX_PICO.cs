/*
 * Builds request packets for a contactless reader as a command code, a payload in a caller-owned
 * buffer and a byte count, and reads a few reply layouts back. Most builders pick a 0x0D.. code
 * when Standard_mode is "ISO15693" and a 0x0B.. code when it is "ISO14443B"; the mode starts as
 * ISO15693. Custom-instruction builders put a TimeOutMode byte first and an opcode from
 * TYPESICCus_OpCode_CONVTX second, which mixes in M0 and M1, and the Update and Read builders
 * append two bytes from the shared CRC_PICO instance. The three TYPESICCus_Get_ parsers skip the
 * first reply byte and the last two. Speed and hex helpers convert between enums, strings and raw
 * bytes, and PollingCmd forwards to a delegate that SetPollingCmdFunction must store first.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace WindowsApplication1
{
    public class ClassLANRELIX_PICO
    {
        /// <summary>
        /// Each value becomes the low four bits of an opcode in TYPESICCus_OpCode_CONVTX, so only 0
        /// to 15 fit; READ and INDENTIFY both equal 12 and yield the same opcode.
        /// </summary>
        public enum Instruction { READ = 12, READ4 = 6, UPDATE = 7, READCHECK = 8, CHECK = 5, ACTALL = 10, ACT = 14, INDENTIFY = 12, SELECT = 1, DETECT = 15, HALT = 0, PAGESEL = 4, };
        public enum TimeOutMode { UsePreviousTimeout = 0, Use1ms = 1, Use2ms = 2, Use4ms = 3, Use8ms = 4, Use16ms = 5, Use32ms = 6, Use64ms = 7, Use128ms = 8, Use256ms = 9, Use512ms = 10, Use1s = 11 };
        /// <summary>
        /// The ASTFUNC_CONV_SpeedTXRX helpers put the TX value in the high nibble and the RX value
        /// in the low nibble of one byte; the REVERT helpers split it back.
        /// </summary>
        public enum SpeedTx { Spd_1Out256, Spd_1Out4 };
        public enum SpeedRx { Spd_1SubLowRate, Spd_1SubHighRate, Spd_1SubUltraHighRate, Spd_2SubLowRate, Spd_2SubHighRate };
        public enum SpeedTx_56 { Spd_1Out256, Spd_1Out4 };
        public enum SpeedRx_56 { Spd_1SubLowRate, Spd_1SubHighRate, Spd_1SubUltraHighRate, Spd_2SubLowRate, Spd_2SubHighRate };
        public enum SpeedTx_43B { Spd_106Kb, Spd_212Kb, Spd_424Kb, Spd_848Kb };
        public enum SpeedRx_43B { Spd_106Kb, Spd_212Kb, Spd_424Kb, Spd_848Kb };
        internal RichTextBox TextBoxLog;
        internal ComboBox ComboBox_RF_Power;

        /// <summary>Return codes of PollingCmd (ClassCommu.PollingCmd).</summary>
        public enum PollingReturn
        {
            POLLING_Retcd_NormalEnd = 1,
            POLLING_Retcd_PollingFail = 0,
            POLLING_Retcd_PollingNoRx = -1,
            POLLING_Retcd_TxDataPckError = -2,
            POLLING_Retcd_RxDataPckError = -3
        }

        /// <summary>PollingCmd return codes and the reader's OK status byte, as one form names them.</summary>
        public enum RET_FLAG
        {
            EXCHANGE_LANRELIX_OK = 1,
            FUNC_FAIL = 0,
            EXCHANGE_LANRELIX_NODATA_RESPONSE = -1,
            EXCHANGE_LANRELIX_TX_DATAPACK_NOTCORRECT = -2,
            EXCHANGE_LANRELIX_RX_DATAPACK_NOTCORRECT = -3
        }
        public enum AS3993_CONSTANTS
        {
            RSP_OK = 0x01
        }
        public enum TransparentCmd
        {
            RESP_OK = 0x01
        }
        /// <summary>
        /// One CRC engine shared by the Update and Read builders and every ASTFUNC CRC wrapper, so
        /// all checksums here come from the same instance and constructor argument.
        /// </summary>
        private ClassCRC CRC_PICO = new ClassCRC(0x4807);
        /// <summary>
        /// Feed bit 5 (M0), bit 6 (M1) and the parity bit 7 of every opcode; both start at zero and
        /// can be set only from within this assembly through SetM0 and SetM1.
        /// </summary>
        private ushort M0, M1;
        /// <summary>
        /// Only stored and returned through SaveASNB and SaveUID; no builder here reads them.
        /// </summary>
        private string SaveStrASNB, SaveStrUID;
        /// <summary>
        /// Compared with case-sensitive Equals; any other value leaves ReturnTxCmd as the caller
        /// passed it in every mode-switched builder except TransparentWithCRC, which presets 0xDC0.
        /// </summary>
        private string Standard_mode;

        public ClassLANRELIX_PICO()
        {
            SaveStrASNB = ""; SaveStrUID = ""; Standard_mode = "ISO15693";
        }
        public string SaveASNB
        {
            get { return SaveStrASNB; }
            internal set { SaveStrASNB = value; }
        }
        public string SaveUID
        {
            get { return SaveStrUID; }
            internal set { SaveStrUID = value; }
        }

        public ushort SetM0
        {
            get { return M0; }
            internal set { M0 = value; }
        }
        public ushort SetM1
        {
            get { return M1; }
            internal set { M1 = value; }
        }

        public string SetMode
        {
            get { return Standard_mode; }
            internal set { Standard_mode = value; }
        }

        public void TYPECONFIG_Setup_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0D00; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0B00;
            }
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// SpeedTXRX is copied as the one payload byte, so ReturnTxDataPck needs at least one
        /// element.
        /// </summary>
        public void TYPECONFIG_SetSpeed_CONVTX(byte SpeedTXRX, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0D01; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0B01;
            }

            ReturnTxDataPck[0] = SpeedTXRX;
            ReturnCountTxData = 1;
        }
//--------------------------special function for config 931x IC
        public void TYPECONFIG_SetRegiFSK_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            // Uses one fixed code and two fixed payload bytes whatever Standard_mode holds.
            ReturnTxCmd = 0x0122;
            ReturnTxDataPck[0] = 0x1b;
            ReturnTxDataPck[1] = 0xd0;
            ReturnCountTxData = 2;
        }


        public void TYPECONFIG_GetSpeed_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0D02; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0B02;
            }
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// Returns 1 and sets ReturnSpeedTXRX only when the first reply byte is 1 and the reply is
        /// exactly two bytes long; for example 01 21 yields 0x21. Any other reply returns 0 and
        /// leaves ReturnSpeedTXRX unchanged.
        /// </summary>
        public int TYPECONFIG_GetSpeed_CONVRX_OK(byte[] RxDataPck, int CountRxData, ref byte ReturnSpeedTXRX)
        {
            if (RxDataPck[0] != 1)
                return 0;

            if (CountRxData != 2)
                return 0;

            try { ReturnSpeedTXRX = RxDataPck[1]; }
            catch (System.Exception)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Payload layout: timeout, opcode, Addr, lenData data bytes, then two CRC bytes computed
        /// over Addr followed by the data. With lenData 4 the packet is 9 bytes; ReturnTxDataPck
        /// must hold lenData + 5 bytes and Data at least lenData. The command code is fixed, unlike
        /// the mode-switched builders.
        /// </summary>
        public void TYPESICCus_Update_CONVTX(TimeOutMode TimeOut, byte Addr, byte[] Data, int lenData, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            int i = 0;
            int j = 0;
            byte[] crcvalue = new byte[2];
            byte[] packet_buff = new byte[lenData + 1];

            ReturnTxCmd = 0xDC1;
            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.UPDATE);
            ReturnTxDataPck[2] = Addr;

            for (i = 0; i < lenData; i++)
                ReturnTxDataPck[i + 3] = Data[i];

            // j keeps lenData, the loop's final index, so the CRC lands right after the last data
            // byte.
            j = i;
            // packet_buff holds Addr then Data so the checksum covers exactly the bytes after the
            // opcode.
            packet_buff[0] = Addr;
            for (i = 1; i < (lenData + 1); i++)
                packet_buff[i] = Data[i - 1];
            CRC_PICO.ComputeChecksum_byteArray(packet_buff, (lenData + 1), ref crcvalue);

            for (i = 0; i < 2; i++)
                ReturnTxDataPck[i + j + 3] = crcvalue[i];

            // j + i + 3 is lenData + 2 + 3, since i ends at 2 after the CRC loop.
            ReturnCountTxData = (j + i + 3);
        }

        /// <summary>
        /// Detect, Halt, ActAll, Act and Identify share this two-byte payload, timeout then opcode,
        /// and differ only in the Instruction passed to the opcode encoder.
        /// </summary>
        public void TYPESICCus_Detect_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.DETECT);
            ReturnCountTxData = 2;
        }

        public void TYPESICCus_Halt_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.HALT);
            ReturnCountTxData = 2;
        }


        public void TYPESICCus_ActAll_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.ACTALL);
            ReturnCountTxData = 2;
        }


        public void TYPESICCus_Act_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.ACT);
            ReturnCountTxData = 2;
        }

        /// <summary>
        /// Encodes Instruction.READ, whose value equals INDENTIFY, so the opcode matches either
        /// name; unlike the Read builder it sends no block address or CRC.
        /// </summary>
        public void TYPESICCus_Identify_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.READ);
            ReturnCountTxData = 2;
        }

        /// <summary>
        /// Payload is timeout, opcode, then the lenASNB_UID identifier bytes with no CRC; an 8-byte
        /// identifier gives a count of 10.
        /// </summary>
        public void TYPESICCus_Select_CONVTX(TimeOutMode TimeOut, byte[] ASNB_UID, int lenASNB_UID, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            int i;
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }

            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.SELECT);
            for (i = 0; i < lenASNB_UID; i++)
                ReturnTxDataPck[i + 2] = ASNB_UID[i];

            ReturnCountTxData = (i + 2);
        }

        /// <summary>
        /// Payload is timeout, opcode, BlockAddr and two CRC bytes computed over BlockAddr alone,
        /// so the count is always 5.
        /// </summary>
        public void TYPESICCus_Read_CONVTX(TimeOutMode TimeOut, byte BlockAddr, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte[] crcvalue = new byte[2];
            int i;
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }
            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.READ);
            ReturnTxDataPck[2] = BlockAddr;
            ASTFUNC_COMPUTE_CRC_byte(BlockAddr, ref crcvalue);
            for (i = 0; i < 2; i++)
                ReturnTxDataPck[i + 3] = crcvalue[i];

            ReturnCountTxData = (i + 3);

        }

        /// <summary>
        /// Same five-byte layout as the single read, with the READ4 instruction in the opcode.
        /// </summary>
        public void TYPESICCus_Read4_CONVTX(TimeOutMode TimeOut, byte BlockAddr, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte[] crcvalue = new byte[2];
            int i;
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }
            ReturnTxDataPck[0] = (byte)TimeOut;
            ReturnTxDataPck[1] = (byte)TYPESICCus_OpCode_CONVTX(Instruction.READ4);
            ReturnTxDataPck[2] = BlockAddr;
            ASTFUNC_COMPUTE_CRC_byte(BlockAddr, ref crcvalue);
            for (i = 0; i < 2; i++)
                ReturnTxDataPck[i + 3] = crcvalue[i];

            ReturnCountTxData = (i + 3);

        }
        
        /// <summary>
        /// Copies Data[1] through Data[CountData - 3] to the start of ReturnAsnbUID, skipping the
        /// first byte and the last two; an 11-byte reply yields 8 bytes, and CountData of 3 or less
        /// copies nothing.
        /// </summary>
        public void TYPESICCus_Get_ASNB_UID_CONVTX_OK(byte[] Data, int CountData, ref byte[] ReturnAsnbUID)
        {
            int j = 0;
            for (int i = 1; i < (CountData - 2); i++)
            {
                ReturnAsnbUID[j] = Data[i];
                j++;
            }
        }

        public void TYPESICCus_Get_BlockAddr_CONVTX_OK(byte[] Data, int CountData, ref byte[] ReturnAddr)
        {
            int j = 0;
            for (int i = 1; i < (CountData - 2); i++)
            {
                ReturnAddr[j] = Data[i];
                j++;
            }
        }

        /// <summary>
        /// Splits the same byte range into 8-byte blocks: Data[1..8] to ReturnAddr1, [9..16] to
        /// ReturnAddr2, [17..24] to ReturnAddr3 and [25..32] to ReturnAddr4. A 35-byte reply fills
        /// all four.
        /// </summary>
        public void TYPESICCus_Get_BlockAddr4_CONVTX_OK(byte[] Data, int CountData, ref byte[] ReturnAddr1, ref byte[] ReturnAddr2, ref byte[] ReturnAddr3, ref byte[] ReturnAddr4)
        {
            int j = 0;
            int nloop = 0;
            for (int i = 1; i < (CountData - 2); i++)
            {
                // At each 8-byte boundary the target advances and j restarts at zero; from index
                // 33 nloop is 4 and further bytes are dropped.
                if (((i == 9) || (i == 17) || (i == 25) || (i == 33)) == true)
                {
                    nloop++;
                    j = 0;
                }

                if (nloop == 0)
                    ReturnAddr1[j] = Data[i];
                else if (nloop == 1)
                    ReturnAddr2[j] = Data[i];
                else if (nloop == 2)
                    ReturnAddr3[j] = Data[i];
                else if (nloop == 3)
                    ReturnAddr4[j] = Data[i];

                j++;
            }
        }

        /// <summary>
        /// Encodes an instruction as command bits 0 to 3, M0 at bit 5, M1 at bit 6 and bit 7 as the
        /// XOR of M0, M1 and the four command bits, so when M0 and M1 are 0 or 1 the set bits in
        /// bits 0 to 7 always total an even number. A is always zero and adds nothing.
        /// </summary>
        public ushort TYPESICCus_OpCode_CONVTX(Instruction Instruction)
        {
            ushort A, B, C;
            ushort command = 0;
            ushort[] cmd = new ushort[4];


            A = 0;
            C = 0;
            command = (ushort)Instruction;
            B = M0;
            C = M1;
            for (int i = 0; i < 4; i++)
                cmd[i] = (ushort)((command & (ushort)(1 << i)) >> i);


            // Example with M0 = M1 = 0: SELECT (1) has one set bit, so bit 7 is set and the opcode
            // is 0x81; DETECT (15) has four, so it stays 0x0F.
            ushort bit8 = (ushort)((B ^ C ^ A ^ cmd[0] ^ cmd[1] ^ cmd[2] ^ cmd[3]) << 7);

            A <<= 4;
            B <<= 5;
            C <<= 6;

            // Example with M0 = 1, M1 = 0 and UPDATE (7): parity of 1 and three set bits is 0,
            // giving 0x20 | 0x07 = 0x27.
            return (ushort)(bit8 | C | B | A | command);
        }

        public int ASTFUNC_COMPARE_CRC(byte[] RxDataPck, int CountRxData)
        {
            return CRC_PICO.CompareCRC(RxDataPck, CountRxData);
        }

        public void ASTFUNC_COMPUTE_CRC_byteArray(byte[] RxDataPck, int CountRxData, ref byte[] Crc)
        {
            CRC_PICO.ComputeChecksum_byteArray(RxDataPck, CountRxData, ref Crc);
        }

        public void ASTFUNC_COMPUTE_CRC_byte(byte RxDataPck, ref byte[] Crc)
        {
            CRC_PICO.ComputeChecksum_byte(RxDataPck, ref Crc);
        }

        /// <summary>
        /// Example: Spd_1Out4 (1) and Spd_2SubLowRate (3) give 0x13. The 56 and 43B variants pack
        /// the same way; Spd_424Kb for TX with Spd_106Kb for RX gives 0x20.
        /// </summary>
        public void ASTFUNC_CONV_SpeedTXRX(SpeedTx SpdTX, SpeedRx SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0;
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)((byte)(SpdTX) << 4));
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)(SpdRX));
        }

        public void ASTFUNC_CONV_SpeedTXRX_56(SpeedTx_56 SpdTX, SpeedRx_56 SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0;
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)((byte)(SpdTX) << 4));
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)(SpdRX));
        }
        public void ASTFUNC_CONV_SpeedTXRX_43B(SpeedTx_43B SpdTX, SpeedRx_43B SpdRX, ref byte ReturnSpeedTXRX)
        {
            ReturnSpeedTXRX = 0;
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)((byte)(SpdTX) << 4));
            ReturnSpeedTXRX = (byte)(ReturnSpeedTXRX | (byte)(SpdRX));
        }

        /// <summary>
        /// Reverses the packing: 0x13 gives TX 1 and RX 3; the casts do not check that the nibbles
        /// name defined members.
        /// </summary>
        public void ASTFUNC_REVERT_SpeedTXRX(byte SpeedTXRX, ref SpeedTx ReturnSpdTX, ref SpeedRx ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx)(SpeedTXRX & 0x0F);
        }
        public void ASTFUNC_REVERT_SpeedTXRX_43B(byte SpeedTXRX, ref SpeedTx_43B ReturnSpdTX, ref SpeedRx_43B ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx_43B)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx_43B)(SpeedTXRX & 0x0F);
        }

        public void ASTFUNC_REVERT_SpeedTXRX_56(byte SpeedTXRX, ref SpeedTx_56 ReturnSpdTX, ref SpeedRx_56 ReturnSpdRX)
        {
            ReturnSpdTX = (SpeedTx_56)(SpeedTXRX >> 4);
            ReturnSpdRX = (SpeedRx_56)(SpeedTXRX & 0x0F);
        }
        /// <summary>
        /// Payload is the timeout byte followed by TxRfLen bytes of TxRfPck, so the count is
        /// TxRfLen + 1. The command is preset to 0xDC0, which stays when Standard_mode is neither
        /// recognised string.
        /// </summary>
        public void TYPESPC_TransparentWithCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte j = 0;

            ReturnTxCmd = 0xDC0;
            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0xDC0; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0xBC0;
            }
            
            ReturnTxDataPck[0] = (byte)TimeOut;
            // j is a byte, as is TxRfLen, so the loop ends after at most 255 bytes;
            // ReturnTxDataPck must hold TxRfLen + 1 elements.
            for (j = 0; j < TxRfLen; j++)
                ReturnTxDataPck[1 + j] = TxRfPck[j];

            ReturnCountTxData = (j + 1);
        }

        /// <summary>
        /// Same layout as the CRC variant, but sent with the 0x0DC1 and 0x0BC1 codes the
        /// custom-instruction builders use.
        /// </summary>
        public void TYPESPC_TransparentWithoutCRC_CONVTX(TimeOutMode TimeOut, byte[] TxRfPck, byte TxRfLen, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            byte j = 0;

            if (Standard_mode.Equals("ISO15693"))
            { ReturnTxCmd = 0x0DC1; }
            else if (Standard_mode.Equals("ISO14443B"))
            {
                ReturnTxCmd = 0x0BC1;
            }
            
            ReturnTxDataPck[0] = (byte)TimeOut;
            for (j = 0; j < TxRfLen; j++)
                ReturnTxDataPck[1 + j] = TxRfPck[j];

            ReturnCountTxData = (j + 1);
        }
        /// <summary>
        /// Sets only the command code and a zero count; the payload buffer is not written.
        /// </summary>
        public void TYPESPC_SendEOF_CONVTX(TimeOutMode TimeOut, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xDC2;
            ReturnCountTxData = 0;
        }
//Pub function
        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);
        PollingCmdFunction TempPollingCmd;
        /// <summary>
        /// Must run before PollingCmd, since TempPollingCmd starts null and PollingCmd would throw
        /// NullReferenceException.
        /// </summary>
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }
        public int PollingCmd(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }
        //--------------Convert data hex--------------
        public int ConvertHexStr2ByteArray(string HexString, ref byte[] returnByte, ref int countArray)
        {
            int i, length;
            // Returns -1 for an odd length after trimming, 0 for non-hex text and 1 on success; an
            // empty string passes the length check, fails the regex and is accepted with
            // countArray 0.
            HexString = HexString.Trim();
            if ((HexString.Length % 2) == 1)
                return -1;

            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if ((HexString.Length == 0))
                {
                    countArray = 0;
                    return 1;
                }

                return 0;
            }

            length = HexString.Length;
            // Each two-character pair becomes one byte: "0A1B" gives 0x0A, 0x1B and countArray 2.
            // returnByte must hold at least half the trimmed length.
            for (i = 0; i < length; i += 2)
                returnByte[i / 2] = Convert.ToByte(HexString.Substring(i, 2), 16);

            countArray = length / 2;

            return 1;
        }
        /// <summary>
        /// The input is not trimmed. Strings longer than two characters return -1, empty returns 1
        /// with returnByte 0, and non-hex returns 0; "A" parses as 0x0A and "7F" as 0x7F.
        /// </summary>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte)
        {
            if (HexString.Length > 2)
                return -1;

            if (Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z") == false)
            {
                if ((HexString.Length == 0))
                {
                    returnByte = 0;
                    return 1;
                }

                return 0;
            }

            returnByte = Convert.ToByte(HexString, 16);
            return 1;
        }
    }
}
