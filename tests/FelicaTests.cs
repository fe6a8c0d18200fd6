using Xunit;

namespace Tests
{
    [Collection("App")]
    public class FelicaTests
    {
        const string Idm = "012E4C6A88A6C4E2";
        const string Pmm = "03014B024F4993FF";
        /// <summary>
        /// The exact text of a status 01 reply with no data, so Assert.Equal against it also proves
        /// that no UID or system code line came back.
        /// </summary>
        const string Ok = "Response> 01 - Resp OK\r\n";
        private readonly App app;
        private readonly Panel tab;

        public FelicaTests(App app)
        {
            this.app = app;
            tab = new Panel(app, "panel_Felica");
        }

        [Fact]
        public void SetupAndSpeedButtons()
        {
            app.ClearLog();
            tab.Click("button_Setup");
            tab.Click("button_Set_ConfigSpeed");
            tab.Click("button_Get_ConfigSpeed");
            // Line ends are folded to \r, so "> 0C00 \r" proves the setup request carried no data
            // bytes, whether the log ends the line with \r\n or \n.
            Assert.Contains("> 0C00 \r", app.Log.Replace("\n", "\r"));
            Assert.Contains("> 0C01 00", app.Log);
            Assert.Contains("> 0C02 01 00", app.Log);
        }

        [Fact]
        public void PollingShowsTheCardAndItsSystemCodeOnlyForItsCode()
        {
            // Polling with FFFF and textBox_Reserved 00 gives IDm and PMm only. The card's own
            // code 88B4 with textBox_Reserved 01 adds its system code. A code the card lacks, such
            // as 1234, gets only the bare OK.
            string wild = tab.Run("C_Polling", "textBox_System_Code", "FFFF", "textBox_Reserved", "00");
            Assert.Contains("UID> " + Idm + Pmm, wild);
            Assert.DoesNotContain("System Code>", wild);
            Assert.Contains("System Code> 88B4", tab.Run("C_Polling", "textBox_System_Code", "88B4", "textBox_Reserved", "01"));
            Assert.Equal(Ok, tab.Run("C_Polling", "textBox_System_Code", "1234", "textBox_Reserved", "00"));

            // A non-hex system code is refused by the form: nothing is sent.
            app.ClearLog();
            Assert.Equal("", tab.Run("C_Polling", "textBox_System_Code", "XYZW"));
            Assert.Equal("", app.Log);
        }

        [Fact]
        public void TransparentPollingAndStartSendMultiCmd()
        {
            app.ClearLog();
            Assert.StartsWith(Ok, tab.Run("C_TransparentWithCRC", "Textbox_TxRF", "06 00 FF FF 00 00"));
            Assert.Contains("> 0CC0 01 12 01 01 2E 4C 6A", app.Log);
            // The same transparent frame with 12 34 in place of FF FF gets status 05 instead of
            // OK.
            Assert.StartsWith("Response> 05 - Resp Err", tab.Run("C_TransparentWithCRC", "Textbox_TxRF", "06 00 12 34 00 00"));

            tab.Fill(tab.Select("C_TransparentWithCRC"), new object[] { "Textbox_TxRF", "06 00 FF FF 00 00" });
            tab.Fill(tab.Select("C_Polling"), new object[] { "textBox_System_Code", "FFFF", "textBox_Reserved", "00" });
            app.ClearLog();
            tab.RunChecked("C_Polling", "C_TransparentWithCRC");
            Assert.Contains("> 0C10", app.Log);
            Assert.Contains("> 0CC0 01 12", app.Log);

            // One checked row that fails the form's check stops the whole batch, so even the valid
            // transparent row after it is never sent.
            tab.Fill(tab.Select("C_Polling"), new object[] { "textBox_System_Code", "XYZW" });
            app.ClearLog();
            tab.RunChecked("C_Polling", "C_TransparentWithCRC");
            Assert.Equal("", app.Log);
        }
    }
}
