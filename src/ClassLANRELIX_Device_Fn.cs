/*
 * Builds and parses the byte packets for a device's command/response protocol, and sends them
 * through a polling function that the caller supplies. Each operation has a _CONVTX method that
 * fills in a command code, a payload and a byte count. The caller then sends these through
 * PollingCmd. The matching _CONVRX method checks the reply and pulls out its value, returning 1 on
 * success and 0 otherwise. Two helpers turn user-entered hex or decimal text into numbers.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WindowsApplication1;

namespace WindowsApplication1
{
    public class ClassLANRELIX_Device_Fn
    {
        internal RichTextBox TextBoxLog;

        /// <summary>
        /// Signature of the transport routine that sends one command packet and fills in the reply
        /// command, reply payload and reply length.
        /// </summary>
        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);
        private PollingCmdFunction TempPollingCmd;
        /// <summary>
        /// Must be called before PollingCmd; until then TempPollingCmd is null and PollingCmd
        /// throws NullReferenceException.
        /// </summary>
        public void SetPollingCmdFunction(PollingCmdFunction myPollingCmd)
        {
            TempPollingCmd = new PollingCmdFunction(myPollingCmd);
        }

        public int PollingCmd(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData)
        {
            return TempPollingCmd(TxCmd, TxDataPck, countTxData, ref RxCmd, ref RxDataPck, ref countRxData);
        }

        /// <summary>
        /// The caller must pass a payload array of at least one byte, because this only writes
        /// element 0 and does not allocate.
        /// </summary>
        public void SetDevID_CONVTX(byte DevID, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x01;
            ReturnTxDataPck[0] = DevID;
            ReturnCountTxData = 1;
        }

        /// <summary>
        /// The Get requests carry no payload, so the payload array is left unchanged and the count
        /// is set to 0.
        /// </summary>
        public void GetDevID_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x00;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// A valid reply has status byte 1 followed by exactly one data byte, so the count must be
        /// 2; any other status or length gives 0 and leaves ReturnDevID unchanged.
        /// </summary>
        public int GetDevID_CONVRX(byte[] RxDataPck, int CountRxData, ref byte ReturnDevID)
        {
            if (RxDataPck[0] != 1) return 0;
            if (CountRxData != 2) return 0;

            try
            {
                ReturnDevID = (byte)RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }

        public enum RFDriverConfMode : int
        {
            DRIVER_CONFIG_X_CC = 0,
            DRIVER_CONFIG_X_CCXENV = 1,
            DRIVER_CONFIG_X_S50OUT = 2,
            DRIVER_CONFIG_X_E50OUT = 3,
        }

        public void WriteRFDriverConf_CONVTX(RFDriverConfMode myRFDriverConf, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x41;
            ReturnTxDataPck[0] = (byte)myRFDriverConf;
            ReturnCountTxData = 1;
        }

        public void ReadRFDriverConf_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x40;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// The byte is cast to the enum without a range check, so a reply byte above 3 still
        /// returns 1, with a value that has no named member.
        /// </summary>
        public int ReadRFDriverConf_CONVRX(byte[] RxDataPck, int CountRxData, ref RFDriverConfMode ReturnRFDriverConf)
        {
            if (RxDataPck[0] != 1) return 0;
            if (CountRxData != 2) return 0;

            try
            {
                ReturnRFDriverConf = (RFDriverConfMode)RxDataPck[1];
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Writes the timeout high byte first: 1000 ms = 0x03E8 becomes payload bytes 03 E8 with
        /// count 2, so the array needs at least two elements.
        /// </summary>
        public void SetReaderIC_TimeOut_CONVTX(ushort TimeoutMillisec, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xE4;
            ReturnTxDataPck[0] = (byte)(TimeoutMillisec >> 8);
            ReturnTxDataPck[1] = (byte)(TimeoutMillisec & 0xFF);
            ReturnCountTxData = 2;
        }

        public void GetReaderIC_TimeOut_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0xE3;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Expects status 1 and then two bytes, high byte first, which are rebuilt into the ushort:
        /// reply 01 03 E8 gives 1000.
        /// </summary>
        public int GetReaderIC_TimeOut_CONVRX(byte[] RxDataPck, int CountRxData, ref ushort ReturnTimeoutMillisec)
        {
            if (RxDataPck[0] != 1) return 0;
            if (CountRxData != 3) return 0;

            try
            {
                ReturnTimeoutMillisec = RxDataPck[1];
                ReturnTimeoutMillisec = (ushort)(ReturnTimeoutMillisec << 8);
                ReturnTimeoutMillisec = (ushort)(ReturnTimeoutMillisec | RxDataPck[2]);
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }

        public void GetFirmwareVersion_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x04;
            ReturnCountTxData = 0;
        }

        /// <summary>
        /// Copies reply bytes 1 to 4 in order. If ReturnVersion4Bytes has fewer than four elements,
        /// the exception is caught and 0 is returned, and any bytes already copied stay in the
        /// array.
        /// </summary>
        public int GetFirmwareVersion_CONVRX(byte[] RxDataPck, int CountRxData, ref byte[] ReturnVersion4Bytes)
        {
            int i = 0;

            if (RxDataPck[0] != 1) return 0;
            if (CountRxData != 5) return 0;

            try
            {
                for (i = 0; i < 4; i++)
                {
                    ReturnVersion4Bytes[i] = RxDataPck[1 + i];
                }
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }

        /// <summary>
        /// Returns -1 if the text is longer than two characters, 0 if it is not hex, and 1 on
        /// success: "A5" gives 0xA5 (165). An empty string gives 1 with returnByte set to 0.
        /// </summary>
        public int ConvertHexStr2Byte(string HexString, ref byte returnByte)
        {
            if (HexString.Length > 2) return -1;
            if (!Regex.IsMatch(HexString, @"\A\b[0-9a-fA-F]+\b\Z"))
            {
                if (HexString.Length == 0)
                {
                    returnByte = 0;
                    return 1;
                }
                else
                {
                    return 0;
                }
            }

            returnByte = Convert.ToByte(HexString, 16);

            return 1;
        }

        /// <summary>
        /// Parses base 10 despite the parameter name. Text that is not a number, or a value above
        /// 65535 such as "70000", is caught and returns 0.
        /// </summary>
        public int ConvertDecStr2Ushort(string HexString, ref ushort returnUshort)
        {
            try
            {
                returnUshort = Convert.ToUInt16(HexString, 10);
            }
            catch (Exception)
            {
                return 0;
            }

            return 1;
        }
    }
}
