/*
 * Produces command codes and payloads for a reader's reset, field on/off and RF-power operations,
 * and hands exchanges to a delegate supplied from outside. Each builder only fills the caller's
 * ref outputs, which line up with PollingCmd's TxCmd, TxDataPck and countTxData parameters.
 */
using System.Windows.Forms;

namespace WindowsApplication1
{
    public class ClassLANRELIX931x_Fn
    {
        public enum RFPower { Level1, Level2, Level3, Level4 };

        internal RichTextBox TextBoxLog;

        public delegate int PollingCmdFunction(ushort TxCmd, byte[] TxDataPck, int countTxData, ref ushort RxCmd, ref byte[] RxDataPck, ref int countRxData);

        PollingCmdFunction TempPollingCmd;
        /// <summary>
        /// Must run before PollingCmd: TempPollingCmd starts null, so calling PollingCmd first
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
        /// Fixed builders like this one set only a command code and a zero count; ReturnTxDataPck
        /// is never touched, so any buffer may be passed.
        /// </summary>
        public void TYPESIC931x_Reset_ASIC_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0120;
            ReturnCountTxData = 0;
        }
        public void TYPESIC931x_ON_Field_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0130;
            ReturnCountTxData = 0;
        }
        public void TYPESIC931x_OFF_Field_CONVTX(ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0131;
            ReturnCountTxData = 0;
        }
        /// <summary>
        /// Fills four payload bytes: bytes 0 and 2 are always 0x12 and 0x13, and bytes 1 and 3
        /// depend on the level. Each step up adds 0x10 to byte 1 and 6 to byte 3, so Level2 gives
        /// 12 1F 13 0C. Any value not matched, including an out-of-range cast, gets the Level4
        /// bytes. The buffer must hold at least four bytes.
        /// </summary>
        public void TYPESIC931x_RF_Power_Level_CONVTX(RFPower RFPower_In, ref ushort ReturnTxCmd, ref byte[] ReturnTxDataPck, ref int ReturnCountTxData)
        {
            ReturnTxCmd = 0x0124;
            ReturnTxDataPck[0] = 0x12;
            ReturnTxDataPck[2] = 0x13;
            if (RFPower_In == RFPower.Level1)
            {
                ReturnTxDataPck[1] = 0x0f;
                ReturnTxDataPck[3] = 0x06;
            }
            else if (RFPower_In == RFPower.Level2)
            {
                ReturnTxDataPck[1] = 0x1f;
                ReturnTxDataPck[3] = 0x0c;
            }
            else if (RFPower_In == RFPower.Level3)
            {
                ReturnTxDataPck[1] = 0x2f;
                ReturnTxDataPck[3] = 0x12;
            }
            else
            {
                ReturnTxDataPck[1] = 0x3f;
                ReturnTxDataPck[3] = 0x18;
            }
            ReturnCountTxData = 4;
        }
    }
}
