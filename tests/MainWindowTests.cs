/*
 * Drives the program's main window through a shared App fixture, wrapping every control read or
 * write in app.Do and asserting on control text, status-strip labels and the text of app.Log.
 * Controls are located by name with App.Find or app.Find, and private members with App.Field.
 * app.Modal wraps an action and returns the texts of the dialogs it raised. Every test shares one
 * form, so tests that close the port, tick checkBox1 or change the device ID put that state back
 * in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WindowsApplication1;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tests in one xUnit collection do not run in parallel and share one fixture instance, so each
    /// test sees whatever the previous one left on the form.
    /// </summary>
    [Collection("App")]
    public class MainWindowTests
    {
        private readonly App app;
        /// <summary>
        /// xUnit passes the collection's shared App instance here; it is never created per test.
        /// </summary>
        public MainWindowTests(App app) { this.app = app; }

        private string Text(string name) { return app.Do(() => App.Find(app.Form, name).Text); }
        /// <summary>
        /// Status-strip labels are read as ToolStripItem fields of the form rather than through
        /// control lookup.
        /// </summary>
        private string Status(string name) { return app.Do(() => ((ToolStripItem)App.Field(app.Form, name)).Text); }
        /// <summary>
        /// The form's next transmit sequence number, read before a send so the test can predict the
        /// tag and raw bytes it will log.
        /// </summary>
        private byte Seq { get { return app.Do(() => app.Form.Commu1.SeqNum_Tx); } }

        [Fact]
        public void MainWindowShowsSixTabsWithTheirPanelForms()
        {
            // Each tab page is expected to hold one container whose first child is the panel form,
            // so the pair is written as "tab text=type name".
            string[] tabs = app.Do(() => ((TabControl)App.Find(app.Form, "tabControl1")).TabPages.Cast<TabPage>()
                .Select(p => p.Text + "=" + p.Controls[0].Controls[0].GetType().Name).ToArray());
            Assert.Equal(new[] { "Reader Configulation=Form_ReaderConf", "ISO15693=Form_ISO15693", "ISO14443A=Form_ISO14443A",
                "ISO14443B=Form_ISO14443B", "PicoTag=Form_PICO", "Felica=Form_FELICA" }, tabs);
        }

        [Fact]
        public void OpenPortListsTheStandInAndRefusesAMissingPort()
        {
            // Whatever happens inside, the finally block reopens App.Port so later tests still
            // have an open port.
            try
            {
                string[] listed = app.Do(() =>
                {
                    ToolStripMenuItem menu = (ToolStripMenuItem)App.Field(app.Form, "oPENPORTToolStripMenuItem");
                    // Clicking the menu fills its drop-down with the available port names, which
                    // are read straight afterwards.
                    menu.PerformClick();
                    return menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
                });
                Assert.Contains(App.Port, listed);
                Assert.Equal("Open " + App.Port, Status("toolStripStatusLabel_COMPORT"));
                Assert.Equal("115200", Status("toolStripStatusLabel_BaudRate"));

                // A port that cannot be opened yields exactly one dialog and blanks both status
                // labels, as the next two asserts check.
                Assert.Equal(new[] { "Cannot Open Serial Port!" }, app.OpenPort("/dev/ttyUSB_missing"));
                Assert.Equal("", Status("toolStripStatusLabel_COMPORT"));
                Assert.Equal("", Status("toolStripStatusLabel_BaudRate"));
            }
            finally { app.OpenPort(App.Port); }
        }

        [Fact]
        public void ClosePortClearsTheLabelsAndLaterSendsCannotCommunicate()
        {
            try
            {
                app.Do(() => ((ToolStripMenuItem)App.Field(app.Form, "cLOSEPORTToolStripMenuItem")).PerformClick());
                Assert.Equal("", Status("toolStripStatusLabel_COMPORT"));
                Assert.Equal("", Status("toolStripStatusLabel_BaudRate"));
                // The log is cleared so Contains can only match output from this send.
                app.ClearLog();
                app.Set("textBox_TXCmd", "0004");
                app.Set("textBox_TXDataPck", "");
                app.Click("button_SendPck");
                Assert.Contains("Can not Communicate!", app.Log);
            }
            finally { app.OpenPort(App.Port); }
        }

        [Fact]
        public void SendWrapsTheCommandAndShowsTheReply()
        {
            app.ClearLog();
            byte seq = Seq;
            // The log tag is the device ID, an underscore and the sequence byte in two-digit hex;
            // with seq 0x1F the expected tag is "00_1F".
            string tag = "00_" + seq.ToString("X2");
            app.Set("textBox_TXCmd", "0001");
            app.Set("textBox_TXDataPck", "00");
            app.Click("button_SendPck");
            Assert.Equal("0001", Text("textBox_RXCmd"));
            Assert.Equal("01", Text("textBox_RXDataPck"));
            // The two Replace calls make "\n" and "\r\n" endings compare the same: "\r\n" first
            // becomes "\r\r\n", then "\r\n" again.
            Assert.Contains("Tx" + tag + "> 0001 00\r\nRx" + tag + "> 0001 01\r\nComplete Communicate!", app.Log.Replace("\n", "\r\n").Replace("\r\r", "\r"));
            // The byte cast makes the expected value wrap, so a sequence of 0xFF is expected to
            // become 0x00.
            Assert.Equal((byte)(seq + 1), Seq);

            app.Click("button_ClearPck");
            Assert.Equal("", Text("textBox_TXCmd") + Text("textBox_RXCmd") + Text("textBox_RXDataPck"));
            app.Click("button_ClearLog");
            Assert.Equal("", app.Log);
        }

        [Fact]
        public void ReplyCheckRefusesAReplyThatEndsAtItsSyncByte()
        {
            // A two-byte reply ending in 0xAA, checked directly on a new ClassCommu instance with
            // no form or port involved.
            byte[] reply = { 0x00, 0xAA };
            int count = reply.Length;
            Assert.Equal(0, new ClassCommu().CheckRxPck(ref reply, ref count));
        }

        [Theory]
        [InlineData("button_SendPck", "textBox_TXCmd", "textBox_TXDataPck")]
        [InlineData("button_SendPck_A", "textBox_TXCmd_A", "textBox_TXDataPck_A")]
        [InlineData("button_SendPck_B", "textBox_TXCmd_B", "textBox_TXDataPck_B")]
        public void SendRowsCheckTheirBoxesAndSendNothingOnAMistake(string button, string cmd, string data)
        {
            app.ClearLog();
            // Each case holds the command text, the data text and the one dialog message expected
            // for that mistake.
            string[][] cases = {
                new[] { "00G4", "", "Tx Cmd must be Hex Number!" },
                new[] { "004", "", "Tx Cmd must have 4 digit!" },
                new[] { "10004", "", "Tx Cmd must have 4 digit!" },
                new[] { "0004", "0G", "Tx Data must be Hex Number!" },
                new[] { "0004", "012", "Tx Data must have even digit!" },
            };
            foreach (string[] c in cases)
            {
                app.Set(cmd, c[0]);
                app.Set(data, c[1]);
                Assert.Equal(new[] { c[2] }, app.Modal(() => app.Click(button)));
            }
            // An empty log after all five cases shows that none of them reached the port.
            Assert.Equal("", app.Log);

            // A valid send afterwards proves the row still works; every row writes its reply into
            // the main RX boxes.
            app.Set(cmd, "0004");
            app.Set(data, "");
            app.Click(button);
            Assert.Equal("0004", Text("textBox_RXCmd"));
            Assert.Equal("0101020304", Text("textBox_RXDataPck"));
        }

        [Fact]
        public void ShowRawPckLogsWholeFrames()
        {
            try
            {
                app.Do(() => ((CheckBox)App.Find(app.Form, "checkBox1")).Checked = true);
                app.ClearLog();
                string seq = Seq.ToString("X2");
                app.Set("textBox_TXCmd", "0000");
                app.Set("textBox_TXDataPck", "");
                app.Click("button_SendPck");
                // The sequence number read before the click appears in both the transmitted and
                // the received raw frame, and the reply frame carries one more byte.
                Assert.Contains("Tx> AA 00 04 " + seq + " 00 00 00 ", app.Log);
                Assert.Contains("Rx> AA 00 06 " + seq + " 00 00 00 01 ", app.Log);
            }
            finally { app.Do(() => ((CheckBox)App.Find(app.Form, "checkBox1")).Checked = false); }
        }

        [Fact]
        public void SeqNumAndDevIdGoIntoTheNextFrameAndBadHexKeepsTheLastValue()
        {
            Func<string, ToolStripTextBox> box = name => (ToolStripTextBox)App.Field(app.Form, name);
            try
            {
                // Setting the tool-strip text boxes changes Commu1 directly, so the next frame
                // uses seq 0x7A and device ID 0x05.
                app.Do(() => box("toolStripTextBox_SeqNum").TextBox.Text = "7A");
                app.Do(() => box("toolStripTextBox_DevID").TextBox.Text = "05");
                app.ClearLog();
                app.Set("textBox_TXCmd", "0000");
                app.Set("textBox_TXDataPck", "");
                app.Click("button_SendPck");
                Assert.Contains("Tx05_7A> 0000", app.Log);
                Assert.Contains("Rx05_7A> 0000 01", app.Log);

                // Invalid hex raises one dialog and keeps the old value, so the sequence stays
                // 0x7B, one past the 0x7A used by the send above.
                Assert.Equal(new[] { "SeqNum not correct !" }, app.Modal(() => box("toolStripTextBox_SeqNum").TextBox.Text = "ZZ"));
                Assert.Equal(new[] { "DevID not correct !" }, app.Modal(() => box("toolStripTextBox_DevID").TextBox.Text = "Q"));
                Assert.Equal(0x7B, app.Do(() => app.Form.Commu1.SeqNum_Tx));
                Assert.Equal(0x05, app.Do(() => app.Form.Commu1.DevID_Tx));
            }
            finally
            {
                // Device ID 00 is restored so later tests still get "00_" log tags.
                app.Modal(() => box("toolStripTextBox_DevID").TextBox.Text = "00");
                Assert.Equal(0x00, app.Do(() => app.Form.Commu1.DevID_Tx));
            }
        }

        [Fact]
        public void GetFwVersionShowsTheStandInsVersion()
        {
            var shown = app.Modal(() => ((ToolStripMenuItem)App.Field(app.Form, "gETFWVERSIONToolStripMenuItem")).PerformClick());
            Assert.Single(shown);
            // Each version number is right-aligned in three characters, so the reply's four
            // numbers show as "  1.  2.  3.  4".
            Assert.Contains("  1.  2.  3.  4", shown[0]);
        }

        [Fact]
        public void AboutOpensItsDialog()
        {
            var shown = app.Modal(() => ((ToolStripMenuItem)App.Field(app.Form, "aboutToolStripMenuItem")).PerformClick());
            // Assert.Single returns the only dialog text, which is then checked for its prefix.
            Assert.StartsWith("Form_About: WindowsApplication1|Version 1.0.0", Assert.Single(shown));
        }

        [Fact]
        public void ResetRfAndPowerButtonsSendTheirCommands()
        {
            ComboBox power = (ComboBox)app.Find("comboBox_RF_Power_Level");
            // Expected command data for combo indexes 0 to 3, each sent with command 0124.
            string[] sent = { "12 0F 13 06", "12 1F 13 0C", "12 2F 13 12", "12 3F 13 18" };
            for (int level = 0; level < 4; level++)
            {
                app.ClearLog();
                app.Do(() => power.SelectedIndex = level);
                app.Click("button_RF_Power_Level");
                Assert.Contains("> 0124 " + sent[level] + "\r\n", app.Log.Replace("\n", "\r\n").Replace("\r\r", "\r"));
                Assert.Contains("Complete Communicate!", app.Log);
            }
            foreach (var b in new[] { new[] { "button_Off_Field", "0131" }, new[] { "button_On_Field", "0130" }, new[] { "button_Reset_Reader", "0120" } })
            {
                // The power index is set back to 0 before each of the other buttons is pressed.
                app.Do(() => power.SelectedIndex = 0);
                app.ClearLog();
                app.Click(b[0]);
                Assert.Contains("> " + b[1] + " ", app.Log);
                Assert.Contains("Complete Communicate!", app.Log);
            }
            // Index 0 of the power combo box displays "Level 4".
            Assert.Equal("Level 4", app.Do(() => power.Text));
        }

        [Fact]
        public void ZoomHidesAndShowsTheLeftPaneAndReturnSizeRestoresTheSplitter()
        {
            SplitContainer topRight = (SplitContainer)app.Find("splitContainer_TopRight");
            SplitContainer main = (SplitContainer)app.Find("splitContainer1");
            // The first click collapses the left pane to 0 and the second restores the distance to
            // 281.
            app.Click("button_Zoom");
            Assert.Equal(0, app.Do(() => topRight.SplitterDistance));
            app.Click("button_Zoom");
            Assert.Equal(281, app.Do(() => topRight.SplitterDistance));
            app.Do(() => main.SplitterDistance = 300);
            // ReturnSize puts the main splitter back at 515 whatever it was moved to, here 300.
            app.Click("button_ReturnSize");
            Assert.Equal(515, app.Do(() => main.SplitterDistance));
        }

        [Fact]
        public void ExtendedSendRowsSendTheirOwnCommandAndFillTheMainRxBoxes()
        {
            // The first and last extended rows are used; each sends command 0001 with its row
            // number in hex ("01", "18"), which GetDeviceID then reads back.
            foreach (int row in new[] { 1, 24 })
            {
                app.Set("textBox_TXCmd_" + row, "0001");
                app.Set("textBox_TXDataPck_" + row, row.ToString("X2"));
                app.Click("button_SendPck_" + row);
                Assert.Equal("0001", Text("textBox_RXCmd"));
                Assert.Equal("01", Text("textBox_RXDataPck"));
                app.Click("button_GetDeviceID");
                Assert.Equal(row.ToString("X2"), Text("textBox_GetDevID"));
            }
        }

        [Fact]
        public void ReaderConfigurationSetsAndGetsDeviceIdAndRfDriverMode()
        {
            // A set-then-get round trip: the value written with SetDeviceID must come back in
            // textBox_GetDevID.
            app.Set("textBox_SetDevID", "3C");
            app.Click("button_SetDeviceID");
            app.Click("button_GetDeviceID");
            Assert.Equal("3C", Text("textBox_GetDevID"));

            ComboBox write = (ComboBox)app.Find("comboBox_WriteRFDriverConf");
            ComboBox read = (ComboBox)app.Find("comboBox_ReadRFDriverConf");
            // Writing 2 and then 1 makes the read combo change between iterations, so a read that
            // never updates would fail.
            foreach (int mode in new[] { 2, 1 })
            {
                app.Do(() => write.SelectedIndex = mode);
                app.Click("button_WriteRFDriverConf");
                app.Click("button_ReadRFDriverConf");
                Assert.Equal(mode, app.Do(() => read.SelectedIndex));
            }
        }

        [Fact]
        public void RemovingTheOpenPortsDeviceClosesIt()
        {
            try
            {
                // The reader is stopped before the message is delivered and is restarted and
                // reopened in the finally block.
                app.StopReader();
                // WndProc is protected, so the message is delivered through reflection with
                // NonPublic and Instance binding flags.
                Message m = Message.Create(IntPtr.Zero, 0x0219, (IntPtr)0x8004, IntPtr.Zero);
                app.Do(() => typeof(Form1).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(app.Form, new object[] { m }));
                Assert.Equal("", Status("toolStripStatusLabel_COMPORT"));
                Assert.Equal("", Status("toolStripStatusLabel_BaudRate"));
                // The removal flag must be cleared again once the message has been handled.
                Assert.False(Form1.Flg_Check_Removed_ComPort);
                app.ClearLog();
                app.Set("textBox_TXCmd", "0004");
                // With the port closed by the removal, the send is expected to log "Can not
                // Communicate!".
                app.Click("button_SendPck");
                Assert.Contains("Can not Communicate!", app.Log);
            }
            finally
            {
                app.StartReader();
                app.OpenPort(App.Port);
            }
        }
    }
}
