/*
 * Drives the PICO panel in both of its modes, chosen with a radio button followed by Setup. Each
 * mode is expected to log its own command prefix: 0D for the ISO15693 choice and 0B for ISO14443.
 * Select runs ACTALL, IDENTIFY and SELECT ASNB, which save the ASNB and the UID that later rows
 * load. Each test ends in a finally block that restarts the reader, and tests that switch modes
 * set ISO15693 mode again first.
 */
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Tests
{
    [Collection("App")]
    public class PicoTests
    {
        /// <summary>
        /// Csn is the UID that SELECT ASNB reports and the data READ4 shows in block 0.
        /// </summary>
        const string Asnb = "1F2E3D4C5B6A7988";
        const string Csn = "8C7B6A594837F7FF";
        const string Ok = "Response> 01 - Resp OK\r\n";
        private readonly App app;
        private readonly Panel tab;

        public PicoTests(App app)
        {
            this.app = app;
            tab = new Panel(app, "panel_pico");
        }

        /// <summary>
        /// The radio is checked and then Setup is clicked, which logs words 00 and 01 under the
        /// chosen mode's prefix.
        /// </summary>
        void Mode(bool iso15693)
        {
            app.Do(() => ((RadioButton)App.Find(tab.Form, iso15693 ? "Rdi_ISO15693" : "Rdi_ISO14443")).Checked = true);
            tab.Click("button_Setup");
        }

        /// <summary>ACTALL, IDENTIFY (which saves the ASNB) and SELECT ASNB.</summary>
        void Select()
        {
            Assert.Equal(Ok, tab.Run("ACTALL"));
            // IDENTIFY shows the ASNB and stores it in the static Form1.LANRELIX_PICO.SaveASNB
            // that checkBox_LoadSavedASNB rows load. SELECT ASNB then saves the UID for
            // checkBox_LoadSavedUID rows.
            Assert.Equal(Ok + "ASNB> " + Asnb + "\r\n", tab.Run("IDENTIFY"));
            Assert.Equal(Asnb, app.Do(() => Form1.LANRELIX_PICO.SaveASNB));
            Assert.Contains("UID> " + Csn, tab.Run("SELECT ASNB", "checkBox_LoadSavedASNB", true, "checkBox_SaveUID", true));
        }

        [Fact]
        public void SetupSpeedAndModeChoiceUseTheChosenProtocolsWords()
        {
            // Each pass clears the log before switching mode, so the checks see only that mode's
            // words.
            try
            {
                foreach (bool iso15693 in new[] { true, false })
                {
                    string word = iso15693 ? "0D" : "0B";
                    app.ClearLog();
                    Mode(iso15693);
                    // Setup logs word 00 with no payload and 01 with one, Get logs 02 with no
                    // payload, and ACTALL goes out as word C1 with 00 0A.
                    Assert.Contains("> " + word + "00 \r", app.Log.Replace("\n", "\r"));
                    Assert.Contains("> " + word + "01 ", app.Log);
                    tab.Click("button_Set_ConfigSpeed");
                    tab.Click("button_Get_ConfigSpeed");
                    Assert.Contains("> " + word + "02 \r", app.Log.Replace("\n", "\r"));
                    app.ClearLog();
                    Assert.Equal(Ok, tab.Run("ACTALL"));
                    Assert.Contains("> " + word + "C1 00 0A", app.Log);

                    // The FSK register command follows SET only for the ISO15693 two-subcarrier choice.
                    app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_56")).SelectedIndex = 1);
                    tab.Click("button_Set_ConfigSpeed");
                    // The log was last cleared before ACTALL, so "0122 1B D0" can only come from
                    // this Set. It is expected with the ISO15693 choice and absent with ISO14443.
                    Assert.Equal(iso15693, app.Log.Contains("> 0122 1B D0"));
                    app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_56")).SelectedIndex = 0);
                }
            }
            finally { app.Do(() => ((ComboBox)App.Find(tab.Form, "comboBox_SpeedRX_56")).SelectedIndex = 0); Mode(true); app.RestartReader(); }
        }

        [Fact]
        public void IdentifySelectReadAndUpdateOnBothProtocols()
        {
            try
            {
                foreach (bool iso15693 in new[] { true, false })
                {
                    Mode(iso15693);
                    Select();
                    Assert.Contains("UID> " + Csn, tab.Run("SELECT SNB", "checkBox_LoadSavedUID", true));
                    // Each protocol writes different data, so the second pass cannot succeed on
                    // the first pass's block.
                    string block = iso15693 ? "0102030405060708" : "1112131415161718";
                    Assert.Equal(Ok + "Block Data > 05> " + block + "\r\n", tab.Run("UPDATE", "Textbox_BlockAddr", "05", "Textbox_SendDataBlock", block));
                    Assert.Equal(Ok + "Block Data > 05> " + block + "\r\n", tab.Run("READ", "Textbox_BlockAddr", "05"));
                    // READ4 numbers blocks with single digits. From 04 it shows block 4 still zero
                    // and block 5 as just written; from 00 it shows the CSN in block 0.
                    string four = tab.Run("READ4", "Textbox_BlockAddr", "04");
                    Assert.Contains("Block Data > 4> 0000000000000000\r\n", four);
                    Assert.Contains("Block Data > 5> " + block + "\r\n", four);
                    Assert.Contains("Block Data > 0> " + Csn, tab.Run("READ4", "Textbox_BlockAddr", "00"));
                }
            }
            finally { Mode(true); app.RestartReader(); }
        }

        [Fact]
        public void HaltActDetectAndTransparentFrames()
        {
            // The steps sit in a helper so the restart in finally follows however the helper ends.
            try { HaltActDetectAndTransparent(); }
            finally { app.RestartReader(); }
        }

        void HaltActDetectAndTransparent()
        {
            Select();
            // After HALT, READ and ACTALL get error 05, while DETECT still gets Ok.
            Assert.Equal(Ok, tab.Run("HALT"));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("READ", "Textbox_BlockAddr", "00"));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("ACTALL"));
            Assert.Equal(Ok, tab.Run("DETECT"));
            app.ClearLog();
            Assert.Equal(Ok, tab.Run("ACT"));
            // ACT is logged under word 0DC1 with 00 8E.
            Assert.Contains("> 0DC1 00 8E", app.Log);
            // The reply to frame 0C is logged as status 01 followed by the ASNB bytes. 81 followed
            // by the ASNB is accepted, while 81 00 draws error 05.
            Assert.StartsWith(Ok, tab.Run("TransparentWithCRC", "Textbox_TxRF", "0C"));
            Assert.Contains("01 " + "1F 2E 3D 4C 5B 6A 79 88", app.Log);
            Assert.StartsWith(Ok, tab.Run("TransparentWithoutCRC", "Textbox_TxRF", "81" + Asnb));
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("TransparentWithoutCRC", "Textbox_TxRF", "8100"));

            // A non-hex block address is refused by the form: nothing is sent.
            app.ClearLog();
            Assert.Equal("", tab.Run("READ4", "Textbox_BlockAddr", "ZZ"));
            Assert.Equal("", app.Log);
        }

        [Fact]
        public void StartSendMultiCmdRunsACheckedSequence()
        {
            try
            {
                // Response only reads READ's box, so this checks what the multi send left there
                // after running the four rows in order.
                tab.RunChecked("ACTALL", "IDENTIFY", "SELECT ASNB", "READ");
                Assert.EndsWith("> " + Csn + "\r\n", tab.Response("READ"));
            }
            finally { app.RestartReader(); }
        }
    }
}
