/*
 * Drives the main window through its jobs against a connected hand: reading the hand into the
 * controls, marking and sending edits, restoring defaults, the exit prompt, device information,
 * diagnostics and advanced options, plus the block decode and collect rules underneath. Each test
 * gets the window from Ui.Start, reaches its controls by field name, and checks the result in
 * GlobalClass statics and in control states. Sends go through Coms.Instance. A send counts as over
 * once currentlySending and bProgressFormOpen are both false, and GlobalProgressState is checked
 * after that. The window and the GlobalClass statics outlive a single test, so every test ends
 * with Reset in its finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    /// <summary>
    /// The main window's jobs with the stand-in RF hand connected, and the block rules they rest on.
    /// Each test leaves the program disconnected with default settings and the hand as it started.
    /// </summary>
    public class HandJobTests
    {
        // The stand-in hand's blocks as it starts (stubs/HandStandIn/Program.cs).
        internal static readonly byte[] Hand1 = { 4, 0, 1, 17, 1, 10, 1, 100, 100, 0, 60, 179, 60, 179, 1, 1 };
        /// <summary>
        /// Block 2 is seven bytes and block 3 is eleven. Reset writes all three arrays back
        /// whenever a test has written other blocks to the hand.
        /// </summary>
        internal static readonly byte[] Hand2 = { 0, 0x03, 0xE8, 0, 0, 100, 0 };
        /// <summary>
        /// The first byte of each array goes at index 0 of the matching GlobalClass.bDataBlock
        /// array in WriteHand. Any bytes past the array's length stay as they were.
        /// </summary>
        internal static readonly byte[] Hand3 = { 50, 0x01, 0x5E, 50, 50, 0x00, 0x32, 128, 128, 0x00, 0x50 };

        /// <summary>
        /// Reads a control or other field of the main window by its name. It is generic so that
        /// callers get the control's own type, such as Button or ComboBox.
        /// </summary>
        static T Get<T>(BBMainForm main, string name) => Ui.Run(() => Ui.Field<T>(main, name));

        /// <summary>
        /// Radio buttons and check boxes both derive from ButtonBase. The field is fetched once to
        /// tell which kind it is, and fetched again as a CheckBox when it is not a RadioButton.
        /// </summary>
        static bool Checked(BBMainForm main, string name) =>
            Ui.Run(() => Ui.Field<ButtonBase>(main, name) is RadioButton r ? r.Checked : Ui.Field<CheckBox>(main, name).Checked);

        /// <summary>
        /// Unsent changes show as two marks at once: the changes label and the orange Send button.
        /// Both must be visible for this to return true, and a test that expects no changes asserts
        /// false on both together.
        /// </summary>
        static bool ChangeMarks(BBMainForm main) =>
            Ui.Run(() => Ui.Field<Label>(main, "lbl_Changes").Visible && Ui.Field<Button>(main, "btn_SendhandActive").Visible);

        /// <summary>
        /// A received packet carries three bytes ahead of its payload. Payload(GlobalClass.bBlock1,
        /// 16) yields the sixteen block 1 bytes as they came back from the hand. Likewise,
        /// bBlock1[3 + 15] elsewhere is block 1's byte 15.
        /// </summary>
        static byte[] Payload(byte[] packet, int length) => packet.Skip(3).Take(length).ToArray();

        /// <summary>Connects as ComWin does, then reads the hand with Read from Hand.</summary>
        static void ConnectAndRead(BBMainForm main)
        {
            // The condition on btn_ReadHand is awaited before Read, so the click cannot land while
            // the button is still disabled after connecting.
            Ui.ConnectRF();
            Ui.WaitFor(() => Get<Button>(main, "btn_ReadHand").Enabled);
            Read(main);
        }

        static void Read(BBMainForm main)
        {
            // readinghand is asserted right after the click, so the read must have started while
            // the click was handled. Otherwise the wait below could pass at once on the state from
            // before the click.
            Ui.Click(main, "btn_ReadHand");
            Assert.True(main.readinghand);
            // The buttons come back once the read has ended and the controls are filled.
            Ui.WaitFor(() => !main.readinghand && Get<Button>(main, "btn_SendHand").Enabled, 30000);
        }

        static void Send(BBMainForm main, string button)
        {
            // 16 is the progress state that WriteHand also expects by default after a completed
            // write. A send that ends in any other state fails here.
            Ui.Click(main, button);
            Ui.WaitFor(() => !GlobalClass.currentlySending && !GlobalClass.bProgressFormOpen && Get<Button>(main, "btn_SendHand").Enabled, 30000);
            Assert.Equal(16, GlobalClass.GlobalProgressState);
        }

        /// <summary>
        /// Writes blocks to the hand through Coms' own send, as a fixture; <paramref name="lost"/>
        /// may change the assembled packets before they go out.
        /// </summary>
        internal static void WriteHand(byte[] b1, byte[] b2, byte[] b3, Action lost = null, int endState = 16)
        {
            Ui.Run(() =>
            {
                // The blocks are copied into the arrays that Coms assembles from. Arrays shorter
                // than their targets leave the remaining bytes unchanged.
                b1.CopyTo(GlobalClass.bDataBlock1, 0);
                b2.CopyTo(GlobalClass.bDataBlock2, 0);
                b3.CopyTo(GlobalClass.bDataBlock3, 0);
                // The packets are assembled before lost runs. A lost action can therefore alter
                // the finished packets, for example by bumping one byte of bBlock2, and the send
                // then goes out with that change.
                Assert.True(Coms.Instance.bAssembleTxDataBlocks());
                lost?.Invoke();
                // The cancel flag is cleared before the send so that a cancel left from earlier
                // cannot stop this write.
                GlobalClass.CancelTxRxCmd = false;
                Coms.Instance.vSendHandData();
            });
            // The wait sits outside the Ui.Run call, so vSendHandData only starts the send here.
            // The send's end is taken from the two flags.
            Ui.WaitFor(() => !GlobalClass.currentlySending && !GlobalClass.bProgressFormOpen, 30000);
            // Most callers expect the default 16. The unacknowledged-block test passes 60 instead.
            Assert.Equal(endState, GlobalClass.GlobalProgressState);
        }

        /// <summary>Closes what a failed test left open, so that later tests do not wait behind it.</summary>
        static void CloseOthers(BBMainForm main) =>
            Ui.Run(() => Array.ForEach(Application.OpenForms.Cast<Form>().Where(f => f != main).ToArray(), f => f.Close()));

        /// <summary>Puts the hand back as it started, disconnects and restores the defaults.</summary>
        static void Reset(BBMainForm main, bool handWritten)
        {
            // Dialogs are closed first, because an open prompt or form from a failed test could
            // otherwise hold up the write-back or the disconnect.
            CloseOthers(main);
            // The starting blocks are written back only if the test changed the hand and the link
            // is still up. Tests that pass false either wrote nothing or restore the hand
            // themselves.
            if (handWritten && Coms.Instance.boConnectedToHand)
                WriteHand(Hand1, Hand2, Hand3);
            if (Coms.Instance.boConnectedToHand)
                Ui.Disconnect();
            // Restore Defaults runs after disconnecting. Because the program is no longer
            // connected, the edit it makes does not leave changes that a later test would see as
            // unsent.
            Ui.Click(main, "btn_RestoreDfts");
            // These flags are cleared by hand, since the following tests assume a fresh start with
            // no closed connection, no pending settings change and no hand read.
            GlobalClass.connectionclosed = false;
            GlobalClass.settingschanged = false;
            GlobalClass.bHandRead = false;
        }

        /// <summary>
        /// Calls a private instance method of the window that takes one byte array and returns
        /// bool. Tests use it to feed a block straight into the controls without going through the
        /// radio link.
        /// </summary>
        static bool Decode(BBMainForm main, string method, byte[] data) =>
            Ui.Run(() => (bool)typeof(BBMainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(main, new object[] { data }));

        [Fact]
        public void ReadHandFillsEveryGroup()
        {
            BBMainForm main = Ui.Start();
            try
            {
                // The hand is first given a block 1 unlike Hand1 in every group, so each assertion
                // below can only pass if the read decoded that group.
                Ui.ConnectRF();
                // Single site Mode 2, electrode B first, proportional, four distinct grips, beep off.
                WriteHand(new byte[] { 2, 3, 13, 8, 22, 19, 2, 80, 70, 0, 50, 170, 55, 160, 0, 1 }, Hand2, Hand3);
                Ui.WaitFor(() => Get<Button>(main, "btn_ReadHand").Enabled);
                Read(main);

                // Mode byte 2 is below 4, so single site is checked, and the combo index is the
                // mode itself.
                Assert.True(Checked(main, "rb_SingleSite"));
                Assert.Equal(2, Get<ComboBox>(main, "cb_Modes").SelectedIndex);
                Assert.Equal(BBMainForm.Mode_2, GlobalClass.GlobalMode);
                // Option byte 3 has bit 0 set, giving electrode B, and bit 1 set, giving
                // proportional. Its input bits are 0, which gives the electrode input.
                Assert.True(Checked(main, "rb_Electrode_B") && Checked(main, "rb_Proportional"));
                Assert.True(Checked(main, "rb_NonOppPriDft_Mouse") && Checked(main, "rb_NonOppPriAlt_Column"));
                Assert.True(Checked(main, "rb_NonOppSecDft_Finger") && Checked(main, "rb_NonOppSecAlt_Column"));
                Assert.True(Checked(main, "rb_OppPriDft_PrecClose") && Checked(main, "rb_OppPriAlt_Trigger"));
                Assert.True(Checked(main, "rb_OppSecDft_PrecOpen") && Checked(main, "rb_OppSecAlt_PrecClose"));
                // Bytes 14 and 15 of block 1 are beep and vibrate. Here they are 0 and 1.
                Assert.False(Checked(main, "cb_Beep"));
                Assert.True(Checked(main, "cb_Vibrate"));
                Assert.Equal(GlobalClass.TD_ELECTRODES, GlobalClass.Transducer);
                // The control options group stays hidden while the input is the electrodes.
                Assert.False(Get<GroupBox>(main, "gb_ControlOptions").Visible);
                // Bytes 6, 7, 8, 10, 11, 12 and 13 of the written block come back unchanged here.
                // Because the input is the electrodes, the thresholds are not doubled.
                Assert.Equal(new[] { 2, 80, 70, 50, 170, 55, 160 }, new[] { GlobalClass.GlobalGripCurrent, GlobalClass.GlobalOpenSpeed,
                    GlobalClass.GlobalCloseSpeed, GlobalClass.GlobalThreshOn1, GlobalClass.GlobalThreshMax1, GlobalClass.GlobalThreshOn2, GlobalClass.GlobalThreshMax2 });
                // The model number and the enabled device-info button come from the read, not from
                // block 1.
                Assert.Equal("RP609-01", GlobalClass.GlobalModelNo);
                Assert.True(Get<Button>(main, "btn_DevInfo").Enabled);
                // Filling the controls from the hand must not count as an edit.
                Assert.False(ChangeMarks(main) || GlobalClass.settingschanged);
            }
            finally
            {
                Reset(main, true);
            }
        }

        [Fact]
        public void EditsMarkChangesAndSendReachesTheHand()
        {
            BBMainForm main = Ui.Start();
            try
            {
                ConnectAndRead(main);
                // Each kind of edit shows the unsent-changes label and the orange Send button.
                Action<BBMainForm>[] edits =
                {
                    m => Ui.Field<RadioButton>(m, "rb_SingleSite").Checked = true,
                    m => Ui.Field<ComboBox>(m, "cb_Modes").SelectedIndex = 0,
                    m => Ui.Field<RadioButton>(m, "rb_DualSite").Checked = true,
                    m => Ui.Field<ComboBox>(m, "cb_Modes").SelectedIndex = 1,
                    m => Ui.Field<RadioButton>(m, "rb_Threshold").Checked = true,
                    m => Ui.Field<RadioButton>(m, "rb_Electrode_B").Checked = true,
                    m => Ui.Field<RadioButton>(m, "rb_OppSecDft_PrecClose").Checked = true,
                    m => Ui.Field<RadioButton>(m, "rb_NonOppPriAlt_Relaxed").Checked = true,
                    m => Ui.Field<CheckBox>(m, "cb_Beep").Checked = false,
                    m => Ui.Field<CheckBox>(m, "cb_Vibrate").Checked = false,
                };
                // NoChanges clears the marks before each edit, so every edit is shown to raise
                // them on its own and not because an earlier edit left them set.
                foreach (Action<BBMainForm> edit in edits)
                {
                    Ui.Run(() => main.NoChanges());
                    Assert.False(ChangeMarks(main));
                    Ui.Run(() => edit(main));
                    Assert.True(ChangeMarks(main) && GlobalClass.settingschanged);
                }
                // This edit has no check of its own. It only feeds the send below.
                Ui.Run(() => Ui.Field<RadioButton>(main, "rb_OppSecAlt_Trigger").Checked = true);

                Send(main, "btn_SendhandActive");
                byte[] sent = (byte[])GlobalClass.bDataBlock1.Clone();
                // The order of the edits fixes what is sent. Dual site with combo index 1 gives
                // mode 5. Electrode B with threshold response gives option 1. Among the grip bytes
                // 2 to 5, only the two groups edited differ from Hand1.
                Assert.Equal(new byte[] { 5, 1, 4, 17, 1, 22 }, sent.Take(6).ToArray());
                // Bytes 14 and 15 are zero because both beep and vibrate were unchecked.
                Assert.Equal(new byte[] { 0, 0 }, sent.Skip(14).ToArray());
                Assert.False(ChangeMarks(main) || GlobalClass.settingschanged);

                // Restoring the defaults before reading again means the controls can only show the
                // sent settings if the read brought them back from the hand.
                Ui.Click(main, "btn_RestoreDfts");
                Read(main);
                // A clone of the sent block is compared, since later collections could overwrite
                // bDataBlock1.
                Assert.Equal(sent, Payload(GlobalClass.bBlock1, 16));
                Assert.True(Checked(main, "rb_DualSite") && Checked(main, "rb_Threshold") && Checked(main, "rb_Electrode_B"));
                Assert.Equal(1, Get<ComboBox>(main, "cb_Modes").SelectedIndex);
                Assert.True(Checked(main, "rb_OppSecDft_PrecClose") && Checked(main, "rb_OppSecAlt_Trigger"));
                Assert.False(Checked(main, "cb_Beep") || Checked(main, "cb_Vibrate"));
                // The co-contraction screen is offered in Mode 5 only.
                Assert.True(Get<Button>(main, "btn_CoconScreen").Enabled);
                Ui.Run(() => Ui.Field<RadioButton>(main, "rb_SingleSite").Checked = true);
                Assert.False(Get<Button>(main, "btn_CoconScreen").Enabled);
            }
            finally
            {
                Reset(main, true);
            }
        }

        [Fact]
        public void RestoreDefaultsGivesMode4WithDefaultGrips()
        {
            BBMainForm main = Ui.Start();
            try
            {
                Ui.ConnectRF();
                // Mode 0 and settings away from the defaults, so every assertion after Restore
                // Defaults shows a real change.
                WriteHand(new byte[] { 0, 1, 24, 0, 20, 3, 3, 40, 40, 0, 30, 120, 30, 120, 0, 0 }, Hand2, Hand3);
                Ui.WaitFor(() => Get<Button>(main, "btn_ReadHand").Enabled);
                Read(main);
                // Mode 0 reads as single site.
                Assert.True(Checked(main, "rb_SingleSite"));

                Ui.Click(main, "btn_RestoreDfts");

                Assert.True(Checked(main, "rb_DualSite"));
                // The defaults are dual site with combo index 0, which is Mode 4 according to the
                // Block1 rules (mode % 4).
                Assert.Equal(0, Get<ComboBox>(main, "cb_Modes").SelectedIndex);
                Assert.Equal(BBMainForm.Mode_4, GlobalClass.GlobalMode);
                Assert.True(Checked(main, "rb_OppPriDft_Tripod") && Checked(main, "rb_OppPriAlt_Power"));
                Assert.True(Checked(main, "rb_NonOppPriDft_Key") && Checked(main, "rb_NonOppPriAlt_Finger"));
                Assert.True(Checked(main, "rb_OppSecDft_Trigger") && Checked(main, "rb_OppSecAlt_Tripod"));
                Assert.True(Checked(main, "rb_NonOppSecDft_Column") && Checked(main, "rb_NonOppSecAlt_Mouse"));
                Assert.True(Checked(main, "rb_Proportional") && Checked(main, "rb_Electrode_A"));
                Assert.True(Checked(main, "cb_Beep") && Checked(main, "cb_Vibrate"));
                // DefaultParameters.xml's values.
                Assert.Equal(new[] { 60, 179, 60, 179, 100, 100, 1 }, new[] { GlobalClass.GlobalThreshOn1, GlobalClass.GlobalThreshMax1,
                    GlobalClass.GlobalThreshOn2, GlobalClass.GlobalThreshMax2, GlobalClass.GlobalOpenSpeed, GlobalClass.GlobalCloseSpeed, GlobalClass.GlobalGripCurrent });
                // Restoring defaults while connected counts as an unsent change.
                Assert.True(ChangeMarks(main));
            }
            finally
            {
                Reset(main, true);
            }
        }

        /// <summary>
        /// Closing with unsent changes while connected: Cancel keeps everything open; Send and exit
        /// cancels this close, sends, and subscribes closeForm to close the window once the send
        /// ends. Closing the window would end the program that all tests share, so the test takes
        /// closeForm off the event before the send ends and checks the rest.
        /// </summary>
        [Fact]
        public void ExitPromptCancelKeepsTheWindowAndSendSendsBeforeClosing()
        {
            BBMainForm main = Ui.Start();
            // Private members are reached through reflection. The settingssaved flag records a
            // Send and exit choice. EnableGUIButtonsEvent is the static Coms event that the window
            // subscribes closeForm to.
            FieldInfo saved = typeof(BBMainForm).GetField("settingssaved", BindingFlags.Instance | BindingFlags.NonPublic);
            FieldInfo buttonsEvent = typeof(Coms).GetField("EnableGUIButtonsEvent", BindingFlags.Static | BindingFlags.NonPublic);
            // Added after the program's own handler, so it counts the closings that have returned.
            // The next close may only be asked for then: Mono disposes a window whose close
            // arrives while its FormClosing still shows the prompt.
            int closings = 0;
            FormClosingEventHandler count = (s, e) => closings++;
            Ui.Run(() => main.FormClosing += count);
            // Each call closes the window once and answers the prompt with the given result. It
            // returns whether the window is still shown and not disposed.
            Func<DialogResult, bool> answer = result =>
            {
                int before = closings;
                Form prompt = null;
                // The close is posted with BeginInvoke because the prompt runs modally inside it.
                // A direct call would not return until the prompt was answered.
                main.BeginInvoke(new Action(main.Close));
                Ui.WaitFor(() => (prompt = Ui.Run(() => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault())) != null);
                // Setting DialogResult on a modal form closes it, which ends the prompt with this
                // answer.
                prompt.BeginInvoke(new Action(() => prompt.DialogResult = result));
                // The closings counter only rises after the program's own FormClosing handler has
                // returned, so the next close is never asked for too early.
                Ui.WaitFor(() => closings > before);
                return Ui.Run(() => main.Visible && !main.IsDisposed);
            };
            try
            {
                ConnectAndRead(main);
                // One edit is enough to make the close ask about unsent changes.
                Ui.Run(() => Ui.Field<CheckBox>(main, "cb_Vibrate").Checked = false);
                Assert.True(ChangeMarks(main));

                // Cancel must leave the window, the change marks and the connection as they were.
                Assert.True(answer(DialogResult.Cancel));
                Assert.True(ChangeMarks(main) && GlobalClass.settingschanged);
                Assert.True(Coms.Instance.boConnectedToHand);

                // Send and exit whose data cannot be collected (the -log start's TxData.txt held
                // open by another program) sends nothing: the window stays and the next close asks.
                GlobalClass.sAppPath = GlobalClass.dataPath;
                // The log directory is created so that the file below can be opened.
                // FileShare.None keeps any other open of it failing until the using block ends.
                System.IO.Directory.CreateDirectory(GlobalClass.sAppPath + Logs.sLogsDir);
                using (new System.IO.FileStream(GlobalClass.sAppPath + Logs.sLogsDir + "TxData.txt", System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.ReadWrite, System.IO.FileShare.None))
                {
                    Logs.bEnableTxLogFiles = true;
                    // With transmit logging on, collecting the data hits the locked file. The
                    // window must stay open anyway.
                    Assert.True(answer(DialogResult.Yes));
                }
                // A failed collection must set neither the saved flag nor the closeForm
                // subscription, and must not start a send.
                Assert.False((bool)saved.GetValue(main));
                Assert.DoesNotContain("closeForm", Ui.Run(() => ((Action)buttonsEvent.GetValue(null))?.GetInvocationList().Select(h => h.Method.Name).ToArray() ?? new string[0]));
                Assert.True(ChangeMarks(main) && !GlobalClass.currentlySending);

                // The file is released now, so the same answer goes through.
                Assert.True(answer(DialogResult.Yes));
                Assert.True((bool)saved.GetValue(main));
                // The send has only begun: its end would raise closeForm.
                Delegate closeForm = Ui.Run(() =>
                {
                    // closeForm is taken off the event before the send can end. Otherwise the
                    // send's end would close the shared window.
                    Delegate d = ((Action)buttonsEvent.GetValue(null)).GetInvocationList().First(h => h.Method.Name == "closeForm");
                    Coms.EnableGUIButtonsEvent -= (Action)d;
                    return d;
                });
                // The handler must belong to this window, not to some other object.
                Assert.Same(main, closeForm.Target);
                Ui.WaitFor(() => !GlobalClass.currentlySending && !GlobalClass.bProgressFormOpen, 30000);
                Assert.Equal(16, GlobalClass.GlobalProgressState);
                Assert.False(ChangeMarks(main) || GlobalClass.settingschanged);

                // The saved flag is cleared again so that a later close, or the Reset, is not
                // treated as Send and exit.
                saved.SetValue(main, false);
                Read(main);
                // Byte 15 of block 1 is vibrate, and it reads back 0. So the send really wrote the
                // unchecked box to the hand.
                Assert.Equal(0, GlobalClass.bBlock1[3 + 15]);
            }
            finally
            {
                // Removed first so the counter cannot fire on later tests' closes.
                Ui.Run(() => main.FormClosing -= count);
                Logs.bEnableTxLogFiles = false;
                saved.SetValue(main, false);
                Reset(main, true);
            }
        }

        [Fact]
        public void DeviceInfoShowsTheHandAndWritesAnAppliedSerialAtTheNextSend()
        {
            BBMainForm main = Ui.Start();
            try
            {
                ConnectAndRead(main);
                // Opens the device information form by clicking its button through BeginInvoke.
                // The test thread does not wait on the click, and the form is then found among the
                // open forms.
                Func<BuildStd> open = () =>
                {
                    BuildStd f = null;
                    main.BeginInvoke(new Action(() => Ui.Field<Button>(main, "btn_DevInfo").PerformClick()));
                    Ui.WaitFor(() => (f = Ui.Run(() => Application.OpenForms.OfType<BuildStd>().FirstOrDefault())) != null);
                    return f;
                };

                BuildStd info = open();
                // The labels show what the read brought from the hand, with the model described as
                // a medium hand.
                Assert.Equal("RP609-01 (medium hand)", Ui.Run(() => Ui.Field<Label>(info, "Model_No").Text));
                Assert.Equal("V003.012", Ui.Run(() => Ui.Field<Label>(info, "Fw_Rev_Main").Text));
                Assert.Equal("V002.003", Ui.Run(() => Ui.Field<Label>(info, "Hw_Rev_Main").Text));
                // The hand's serial GH00012345 is neither blank nor unlocked: no editing.
                Assert.False(Ui.Run(() => Ui.Field<TextBox>(info, "tb_Serial_No").Enabled || Ui.Field<Button>(info, "btn_Apply").Visible));
                Ui.Run(() => info.Close());
                Ui.WaitFor(() => Ui.Run(() => !Application.OpenForms.OfType<BuildStd>().Any()));
                Assert.False(ChangeMarks(main));

                // bAlterSerialNum makes the serial editable even though the hand's serial is set.
                GlobalClass.bAlterSerialNum = true;
                info = open();
                Assert.True(Ui.Run(() => Ui.Field<TextBox>(info, "tb_Serial_No").Enabled));
                Ui.Run(() =>
                {
                    // The two entries differ only in case and are accepted. The serial read back
                    // after the send is in upper case.
                    Ui.Field<TextBox>(info, "tb_Serial_No").Text = "abc0012345";
                    Ui.Field<TextBox>(info, "tb_confirm_Serial_No").Text = "ABC0012345";
                });
                info.BeginInvoke(new Action(() => Ui.Field<Button>(info, "btn_Apply").PerformClick()));
                // Applying only stores the serial and flags it. A message says it will go out with
                // the next send, and GlobalSerialNoAltered is awaited afterwards.
                Ui.Answer("next time the settings are sent", DialogResult.OK);
                Ui.WaitFor(() => GlobalClass.GlobalSerialNoAltered);
                Ui.Run(() => info.Close());
                // An applied serial counts as an unsent change in the main window.
                Ui.WaitFor(() => ChangeMarks(main));

                Send(main, "btn_SendhandActive");
                // A completed send clears both serial flags.
                Assert.False(GlobalClass.GlobalSerialNoAltered || GlobalClass.bAlterSerialNum);
                Read(main);
                Assert.Equal("ABC0012345", GlobalClass.GlobalSerialNo);
            }
            finally
            {
                // The stand-in hand's own serial back, through the same Parameter 1 packet.
                CloseOthers(main);
                if (Coms.Instance.boConnectedToHand)
                {
                    // The hand's own serial is written back the same way, as an altered serial
                    // that goes out with the next send. Reset then gets false, because this send
                    // carried the settings just read.
                    GlobalClass.GlobalSerialNo = "GH00012345";
                    GlobalClass.GlobalSerialNoAltered = true;
                    // The plain Send button is used here. The test only needs the send to finish
                    // in state 16.
                    Send(main, "btn_SendHand");
                }
                GlobalClass.bAlterSerialNum = false;
                Reset(main, false);
            }
        }

        /// <summary>
        /// A block that the hand does not acknowledge (it drops a packet whose checksum is off)
        /// ends the send as no reply, not as written on the ACK of the block before. Over
        /// Bluetooth no keep-alive reply comes in between.
        /// </summary>
        [Fact]
        public void ABlockTheHandDoesNotAcknowledgeEndsTheSendAsNoReply()
        {
            BBMainForm main = Ui.Start();
            try
            {
                // Connects over Bluetooth with what the scan advertised instead of the RF path the
                // other tests use.
                byte[] advertised = Ui.ScanBT();
                Ui.Run(() => Assert.True(Coms.Instance.bConnect(advertised)));
                Ui.WaitFor(() => Coms.Instance.boConnectedToHand);

                // Bumping byte 10 of block 2's assembled packet spoils that packet's checksum. The
                // hand drops it, and the send must end in state 60, not in the state 16 of a full
                // write.
                WriteHand(Hand1, Hand2, Hand3, () => GlobalClass.bBlock2[10]++, 60);
            }
            finally
            {
                // Disconnects first, so Reset finds no connection and writes nothing back. The
                // block 1 and block 3 values written were Hand1 and Hand3 anyway.
                Ui.Disconnect();
                Reset(main, false);
            }
        }

        [Fact]
        public void StatusLabelOpensOneDiagnosticsWindow()
        {
            BBMainForm main = Ui.Start();
            try
            {
                Ui.ConnectRF();
                // OnClick is protected on Control, so it is invoked through reflection. That
                // raises the label's Click event just as a user click would.
                MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
                for (int i = 0; i < 2; i++)
                    Ui.Run(() => onClick.Invoke(Ui.Field<Label>(main, "lbl_ComStatus"), new object[] { EventArgs.Empty }));
                // Single throws unless exactly one diagnostics window is open after the two
                // clicks. A second click therefore must not open another window.
                Form diag = Ui.Run(() => Application.OpenForms.OfType<Diag>().Single());
                // The first tick shows the RF dongle that is in use and the link's state.
                Ui.WaitFor(() => Ui.Run(() => Ui.Field<Label>(diag, "lbl_Interface").Text == "RF Dongle"
                    && Ui.Field<Label>(diag, "lbl_BTScanning").Text == "CONNECTED"));
                Ui.Run(() => diag.Close());
            }
            finally
            {
                Reset(main, false);
            }
        }

        [Fact]
        public void AdvancedOptionsStoresOnOkOnly()
        {
            BBMainForm main = Ui.Start();
            try
            {
                Ui.ConnectRF();
                // Opens the advanced options form, sets its first numeric field to speed, and
                // clicks the button whose DialogResult matches the answer.
                Action<DialogResult, decimal> edit = (answer, speed) =>
                {
                    AdvancedOptionsForm f = null;
                    // BeginInvoke lets the click show the form without the test thread waiting on
                    // it.
                    main.BeginInvoke(new Action(() => Ui.Field<Button>(main, "btn_AdvOptions").PerformClick()));
                    Ui.WaitFor(() => (f = Ui.Run(() => Application.OpenForms.OfType<AdvancedOptionsForm>().FirstOrDefault())) != null);
                    Ui.Run(() =>
                    {
                        f.Controls.OfType<NumericUpDown>().First().Value = speed;
                        f.Controls.OfType<Button>().First(b => b.DialogResult == answer).PerformClick();
                    });
                };

                edit(DialogResult.Cancel, 40);
                Ui.WaitFor(() => Ui.Run(() => !Application.OpenForms.OfType<AdvancedOptionsForm>().Any()));
                // After Cancel, the open speed is still the default and nothing counts as changed.
                Assert.Equal(BBMainForm.cOpenSpeed_DFT, GlobalClass.GlobalOpenSpeed);
                Assert.False(ChangeMarks(main));

                edit(DialogResult.OK, 40);
                // After OK, the new value of 40 is stored and marked as an unsent change.
                Ui.WaitFor(() => ChangeMarks(main));
                Assert.Equal(40, GlobalClass.GlobalOpenSpeed);
            }
            finally
            {
                Reset(main, false);
            }
        }

        [Fact]
        public void SetControlOptionSwitchesBetweenLinearInputAndElectrodes()
        {
            BBMainForm main = Ui.Start();
            try
            {
                Ui.ConnectRF();
                // Option byte 6: the linear input, proportional, electrode A; thresholds halved.
                WriteHand(new byte[] { 4, 6, 1, 17, 1, 10, 1, 100, 100, 2, 30, 89, 30, 89, 1, 1 }, Hand2, Hand3);
                Ui.WaitFor(() => Get<Button>(main, "btn_ReadHand").Enabled);
                Read(main);
                Assert.Equal(GlobalClass.TD_LINEAR, GlobalClass.Transducer);
                Assert.True(Get<Button>(main, "btn_ChangeElectrodes").Visible);
                // 30 doubled is 60.
                Assert.Equal(60, GlobalClass.GlobalThreshOn1);

                // Switching to the electrodes keeps the doubled threshold value but changes the
                // input.
                Ui.Click(main, "btn_ChangeElectrodes");
                Assert.Equal(GlobalClass.TD_ELECTRODES, GlobalClass.Transducer);
                Assert.True(ChangeMarks(main));
                Assert.True(Ui.Run(() => main.bCollectTxData()));
                // Collected for the electrodes: option 2, with the input bits cleared and
                // proportional kept. Byte 9 is 0 and threshold 60 is sent as is.
                Assert.Equal(new byte[] { 2, 0, 60 }, new[] { GlobalClass.bDataBlock1[1], GlobalClass.bDataBlock1[9], GlobalClass.bDataBlock1[10] });

                Ui.Click(main, "btn_ChangeElectrodes");
                Assert.Equal(GlobalClass.TD_LINEAR, GlobalClass.Transducer);
                Assert.True(Ui.Run(() => main.bCollectTxData()));
                // Back on the linear input: option 6 again, byte 9 is 2, and 60 is halved to 30
                // for sending.
                Assert.Equal(new byte[] { 6, 2, 30 }, new[] { GlobalClass.bDataBlock1[1], GlobalClass.bDataBlock1[9], GlobalClass.bDataBlock1[10] });
            }
            finally
            {
                Reset(main, true);
            }
        }

        /// <summary>
        /// Block 1 decoded into the controls and collected back gives the same bytes, for each
        /// mode and input: byte 0 the mode, byte 1 electrode order, response and input, the
        /// thresholds doubled for the linear input and halved again on a copy. A mode above 5 is
        /// read as Mode 4.
        /// </summary>
        [Theory]
        [InlineData(0, 1, 0)]
        [InlineData(1, 3, 1)]
        [InlineData(2, 2, 2)]
        [InlineData(3, 0, 3)]
        [InlineData(4, 3, 4)]
        [InlineData(5, 0, 5)]
        [InlineData(0, 5, 0)]
        [InlineData(4, 6, 4)]
        [InlineData(3, 11, 3)]
        [InlineData(6, 2, 4)]
        public void Block1DecodesAndCollectsPerMode(byte mode, byte option, byte collectedMode)
        {
            BBMainForm main = Ui.Start();
            try
            {
                // The input is option bits 2 and up. Options 0 to 3 give the electrodes (0), 5 and
                // 6 give 1, and 11 gives 2. Byte 9 is set to match the input through the {0, 2, 1}
                // table.
                int input = option >> 2;
                byte[] block = { mode, option, 7, 13, 16, 21, 2, 90, 80, new byte[] { 0, 2, 1 }[input], 30, 89, 35, 99, 0, 1 };
                Assert.True(Decode(main, "bUpdateControlsBlock1", block));

                // Worked case (6, 2, 4): mode 6 is read as 4. That is not below 4, so dual site,
                // with combo index 4 % 4 = 0. Option 2 gives electrode A, proportional, input 0.
                // The threshold stays 30 because only the linear input doubles it.
                Assert.Equal(collectedMode < 4, Checked(main, "rb_SingleSite"));
                Assert.Equal(collectedMode % 4, Get<ComboBox>(main, "cb_Modes").SelectedIndex);
                Assert.Equal((int)collectedMode, GlobalClass.GlobalMode);
                Assert.Equal(input, GlobalClass.Transducer);
                Assert.Equal((option & 1) != 0, Checked(main, "rb_Electrode_B"));
                Assert.Equal((option & 2) != 0, Checked(main, "rb_Proportional"));
                // The Transducer assertion above makes input equal Transducer, so this expects 60
                // only when input is TD_LINEAR. For the other inputs the byte 30 stays 30.
                Assert.Equal(input == GlobalClass.TD_LINEAR ? 60 : 30, GlobalClass.GlobalThreshOn1);

                // The collected block carries the mode as read, so case (6, 2, 4) sends 4 back
                // instead of 6.
                block[0] = collectedMode;
                // Collecting twice must give the same bytes both times. The halving for the linear
                // input must not change the stored thresholds, or the second pass would send 15.
                for (int i = 0; i < 2; i++)
                {
                    Assert.True(Ui.Run(() => main.bCollectTxData()));
                    Assert.Equal(block, GlobalClass.bDataBlock1);
                }
            }
            finally
            {
                Reset(main, false);
            }
        }

        [Fact]
        public void Blocks2And3DecodeAndCollectBack()
        {
            BBMainForm main = Ui.Start();
            try
            {
                // Block 2's signal selection is always sent as 1.
                byte[] block2 = { 12, 0x05, 0xDC, 1, 1, 90, 0b101 };
                // Block 3 pairs read the same way: 0x012C is 300, 0x03E8 is 1000, and 0x0100 is
                // 256 for the co-contraction space.
                byte[] block3 = { 20, 0x01, 0x2C, 40, 60, 0x03, 0xE8, 100, 110, 0x01, 0x00 };
                Assert.True(Decode(main, "bUpdateControlsBlock2", block2));
                Assert.True(Decode(main, "bUpdateControlsBlock3", block3));
                Assert.True(GlobalClass.GlobalMode0InvertSignal && !GlobalClass.bDeferredReset && GlobalClass.bExternalControl);
                Assert.Equal(new[] { 1500, 300, 1000, 256 }, new[] { GlobalClass.GlobalMode14SwTimeLim, GlobalClass.GlobalMode1CloseDwellTime,
                    GlobalClass.GlobalMode3DirChangeTime, GlobalClass.GlobalCoconSpace });

                // One collection rebuilds both blocks, which must match the input byte for byte.
                Assert.True(Ui.Run(() => main.bCollectTxData()));
                Assert.Equal(block2, GlobalClass.bDataBlock2);
                Assert.Equal(block3, GlobalClass.bDataBlock3);
            }
            finally
            {
                // Block 2 holds values that Restore Defaults leaves alone.
                Decode(main, "bUpdateControlsBlock2", Hand2);
                Reset(main, false);
            }
        }

        /// <summary>
        /// A grip byte above 24 falls back to its group's default: primary 1 (Tripod/Power,
        /// Key/Finger), opposed secondary 10, non-opposed secondary 17; 24 itself is kept.
        /// </summary>
        [Theory]
        [InlineData(24, 24, 24, 24, 24)]
        [InlineData(25, 1, 17, 1, 10)]
        [InlineData(255, 1, 17, 1, 10)]
        public void GripBytesAbove24FallBackToTheirDefaults(byte grip, byte nonOppPri, byte nonOppSec, byte oppPri, byte oppSec)
        {
            BBMainForm main = Ui.Start();
            try
            {
                // All four grip bytes get the same value. Mode 4 and option 2 keep the rest of
                // block 1 as Hand1 has it.
                Assert.True(Decode(main, "bUpdateControlsBlock1", new byte[] { 4, 2, grip, grip, grip, grip, 1, 100, 100, 0, 60, 179, 60, 179, 1, 1 }));
                Assert.True(Ui.Run(() => main.bCollectTxData()));
                // Bytes 2 to 5 are, in order, non-opposed primary, non-opposed secondary, opposed
                // primary and opposed secondary. A grip of 25 therefore collects as 1, 17, 1, 10.
                Assert.Equal(new[] { nonOppPri, nonOppSec, oppPri, oppSec }, GlobalClass.bDataBlock1.Skip(2).Take(4).ToArray());
            }
            finally
            {
                Reset(main, false);
            }
        }

        [Fact]
        public void LinearThresholdsDoubledPast255FallBackToEachChannelsDefaults()
        {
            BBMainForm main = Ui.Start();
            try
            {
                // Option 6 selects the linear input, so each threshold is doubled. 200 becomes
                // 400, which is past 255, so every channel falls back to its own default.
                Assert.True(Decode(main, "bUpdateControlsBlock1", new byte[] { 4, 6, 1, 17, 1, 10, 1, 100, 100, 2, 200, 201, 202, 203, 1, 1 }));
                Assert.Equal(new int[] { BBMainForm.cElecEaON_DFT, BBMainForm.cElecEaMAX_DFT, BBMainForm.cElecEbON_DFT, BBMainForm.cElecEbMAX_DFT },
                    new[] { GlobalClass.GlobalThreshOn1, GlobalClass.GlobalThreshMax1, GlobalClass.GlobalThreshOn2, GlobalClass.GlobalThreshMax2 });
            }
            finally
            {
                Reset(main, false);
            }
        }
    }
}
