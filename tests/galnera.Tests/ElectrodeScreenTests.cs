using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using synoRix;
using Xunit;

namespace galnera.Tests
{
    /// <summary>
    /// The electrode screen (ElectrodeForm), opened modal by the main window's Electrode Screen
    /// button: its threshold sliders, the hand's animation data as picture frames, the simulation
    /// without a hand, and the send to the stand-in RF hand. Each test closes the screen and leaves
    /// the program disconnected with default settings and the hand as it started.
    /// </summary>
    public class ElectrodeScreenTests
    {
        static T Get<T>(object owner, string name) => Ui.Run(() => Ui.Field<T>(owner, name));

        static object Call(ElectrodeForm form, string method, params object[] args) =>
            typeof(ElectrodeForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);

        static ElectrodeForm Screen() => Ui.Run(() => Application.OpenForms.OfType<ElectrodeForm>().FirstOrDefault());

        /// <summary>Clicks Electrode Screen and waits until the screen is shown and its start-up timer has run.</summary>
        static ElectrodeForm Open(BBMainForm main)
        {
            main.BeginInvoke(new Action(() => Ui.Field<Button>(main, "btn_ElecScreen").PerformClick()));
            ElectrodeForm form = null;
            Ui.WaitFor(() => (form = Screen()) != null);
            Ui.Run(() => form.FormClosing += (s, e) => closings++);
            Ui.WaitFor(() => Ui.Run(() => Ui.Field<object>(form, "offScreenDC") != null && !Ui.Field<Timer>(form, "tmr_Init").Enabled));
            // With a hand, until the stream runs and the start's answer has been handled (its
            // handler stops the retry timer, then waits 1.5 s on the UI thread), as a user sees
            // the meters move before acting.
            if (Coms.Instance.boConnectedToHand)
                Ui.WaitFor(() => Coms.Instance.boAnimationDataIsStreaming && !Get<Timer>(form, "tmr_ComsTimer").Enabled);
            return form;
        }

        /// <summary>Moves a slider as a drag does: the value, then its Scroll event.</summary>
        static void Slide(ElectrodeForm form, string bar, int value) => Ui.Run(() =>
        {
            TrackBar tb = Ui.Field<TrackBar>(form, bar);
            tb.Value = value;
            typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tb, new object[] { EventArgs.Empty });
        });

        static int[] Sliders(ElectrodeForm form) =>
            Ui.Run(() => new[] { "tb_Ea_ON", "tb_Ea_MAX", "tb_Eb_ON", "tb_Eb_Max" }.Select(n => Ui.Field<TrackBar>(form, n).Value).ToArray());

        static int[] Raw(ElectrodeForm form) =>
            Ui.Run(() => new[] { "iThreshOn1", "iThreshMax1", "iThreshOn2", "iThreshMax2" }.Select(n => Ui.Field<int>(form, n)).ToArray());

        static int[] Globals() => new[] { GlobalClass.GlobalThreshOn1, GlobalClass.GlobalThreshMax1, GlobalClass.GlobalThreshOn2, GlobalClass.GlobalThreshMax2 };

        static void SetGlobals(int[] t)
        {
            GlobalClass.GlobalThreshOn1 = t[0];
            GlobalClass.GlobalThreshMax1 = t[1];
            GlobalClass.GlobalThreshOn2 = t[2];
            GlobalClass.GlobalThreshMax2 = t[3];
        }

        /// <summary>The unsent-changes label and the orange Send to Hand button.</summary>
        static bool Marks(ElectrodeForm form) =>
            Ui.Run(() => Ui.Field<Label>(form, "lbl_Changes").Visible && Ui.Field<Button>(form, "btn_SendHandActive").Visible);

        // FormClosing handlers that have returned: one added after the screen's own counts them.
        static volatile int closings;

        static CustomMessageBox Question() => Ui.Run(() => Application.OpenForms.OfType<CustomMessageBox>().FirstOrDefault());

        /// <summary>
        /// Clicks Close; with an answer, waits for the unsent-changes question, clicks that button
        /// and waits until the screen's FormClosing has returned (Mono's nested loop still runs
        /// queued calls after the question has gone, and a click there would re-enter it).
        /// </summary>
        static void Close(ElectrodeForm form, DialogResult answer = DialogResult.None)
        {
            form.BeginInvoke(new Action(() => Ui.Field<Button>(form, "btn_Close").PerformClick()));
            if (answer == DialogResult.None)
                return;
            CustomMessageBox box = null;
            Ui.WaitFor(() => (box = Question()) != null && Ui.Run(() => box.Visible));
            int n = closings;
            box.BeginInvoke(new Action(() => box.Controls.OfType<Button>().Single(b => b.DialogResult == answer).PerformClick()));
            Ui.WaitFor(() => closings > n && Question() == null);
        }

        static void WaitClosed() => Ui.WaitFor(() => Screen() == null);

        static void Read(BBMainForm main)
        {
            Ui.Click(main, "btn_ReadHand");
            Ui.WaitFor(() => !main.readinghand && Get<Button>(main, "btn_SendHand").Enabled, 30000);
        }

        /// <summary>
        /// Closes a screen that a failed step left open (discarding its changes), puts the hand
        /// back as it started when it was written, disconnects and restores the defaults.
        /// </summary>
        static void Reset(BBMainForm main, bool handWritten)
        {
            Ui.WaitFor(() =>
            {
                CustomMessageBox box = Question();
                if (box != null)
                    box.BeginInvoke(new Action(() => box.DialogResult = DialogResult.No));
                else if (Screen() is ElectrodeForm form && Ui.Run(() => Ui.Field<Button>(form, "btn_Close").Enabled))
                    form.BeginInvoke(new Action(() => form.Close()));
                System.Threading.Thread.Sleep(300);
                return Screen() == null && Question() == null;
            }, 30000);
            if (Coms.Instance.boConnectedToHand)
            {
                if (Coms.Instance.boAnimationDataIsStreaming)
                {
                    Ui.Run(() => Coms.Instance.bStopAnimation());
                    Ui.WaitFor(() => !Coms.Instance.boAnimationDataIsStreaming);
                }
                if (handWritten)
                    HandJobTests.WriteHand(HandJobTests.Hand1, HandJobTests.Hand2, HandJobTests.Hand3);
                Ui.Disconnect();
            }
            Ui.Click(main, "btn_RestoreDfts");
            GlobalClass.connectionclosed = false;
            GlobalClass.settingschanged = false;
            GlobalClass.bHandRead = false;
        }

        [Fact]
        public void ThresholdSlidersKeepTheirRules()
        {
            BBMainForm main = Ui.Start();
            try
            {
                SetGlobals(new[] { 60, 179, 60, 179 });
                ElectrodeForm form = Open(main);
                // The sliders show percent of 255; a slider's value becomes a byte as value * 2.55 + 0.5.
                Assert.Equal(new[] { 24, 70, 24, 70 }, Sliders(form));

                // ON is at least 8% and never above MAX; MAX never below ON. Each pair: slid to, shown, raw.
                (string bar, int to, int shown, int raw)[] moves =
                {
                    ("tb_Ea_ON", 3, 8, 21), ("tb_Ea_ON", 90, 70, 179), ("tb_Ea_ON", 30, 30, 77), ("tb_Ea_MAX", 10, 30, 77),
                    ("tb_Eb_Max", 50, 50, 128), ("tb_Eb_ON", 90, 50, 128), ("tb_Eb_ON", 0, 8, 21), ("tb_Eb_Max", 3, 8, 21),
                };
                foreach (var m in moves)
                {
                    Slide(form, m.bar, m.to);
                    int i = Array.IndexOf(new[] { "tb_Ea_ON", "tb_Ea_MAX", "tb_Eb_ON", "tb_Eb_Max" }, m.bar);
                    Assert.Equal(m.shown, Sliders(form)[i]);
                    Assert.Equal(m.raw, Raw(form)[i]);
                }
                Assert.Equal("30%", Get<Label>(form, "lbl_Chan1_Thresh_Prcnt").Text);
                Assert.Equal("8%", Get<Label>(form, "lbl_Chan2_Max_Prcnt").Text);
                // Without a hand there is nothing to send: no marks, and Close keeps the values.
                Assert.False(Marks(form));
                Close(form);
                WaitClosed();
                Assert.Equal(new[] { 77, 77, 21, 21 }, Globals());

                // With the hand each move marks unsent changes; Cancel keeps the screen open with
                // them, Discard closes it and leaves the thresholds as they were.
                SetGlobals(new[] { 60, 179, 60, 179 });
                Ui.ConnectRF();
                form = Open(main);
                Assert.False(Marks(form));
                Slide(form, "tb_Ea_ON", 50);
                Assert.True(Marks(form));
                Close(form, DialogResult.Cancel);
                Assert.Same(form, Screen());
                Assert.True(Marks(form));
                Assert.Equal(new[] { 50, 70, 24, 70 }, Sliders(form));
                Close(form, DialogResult.No);
                WaitClosed();
                Assert.Equal(new[] { 60, 179, 60, 179 }, Globals());
            }
            finally
            {
                Reset(main, false);
            }
        }

        static double[] Decode(byte[] data)
        {
            AnimData.vConvertAnimData(data);
            return new[] { AnimData.Finger1, AnimData.Finger2, AnimData.Finger3, AnimData.Finger4, AnimData.Thumb };
        }

        /// <summary>
        /// A finger byte becomes frame (byte * 4 * compensation + 5) / 10, the middle finger's
        /// compensation being 0.96; from 80 on it is the last frame, 79.
        /// </summary>
        [Theory]
        [InlineData(0, 0, 0.5)]
        [InlineData(0, 25, 10.5)]
        [InlineData(1, 100, 38.9)]
        [InlineData(2, 195, 78.5)]
        [InlineData(3, 199, 79)]
        [InlineData(0, 255, 79)]
        [InlineData(1, 255, 79)]
        public void AnimationDataBecomesFingerFrames(int finger, byte raw, double frame)
        {
            byte[] data = new byte[8];
            data[2 + finger] = raw;
            double[] frames = Decode(data);
            Assert.Equal(frame, frames[finger], 4);
            Assert.Equal(0.5, frames.Where((f, i) => i != finger).Distinct().Single(), 4);
        }

        /// <summary>
        /// The thumb's frame is (byte * 4 * 0.75 + 5) / 10 in either state, 29 at most; the state
        /// byte decides the thumb position, and only an opposed thumb at frames 12 to 18 moves a
        /// half-closed index or middle finger with it.
        /// </summary>
        [Fact]
        public void AnimationDataBecomesThumbFrameAndState()
        {
            //                          Ea  Eb  index middle ring little thumb state
            byte[] opposed = { 10, 20, 75, 85, 0, 0, 50, (byte)ThumbState.Opp };
            byte[] nonOpposed = { 10, 20, 75, 85, 0, 0, 50, (byte)ThumbState.NonOpp };

            double[] f = Decode(opposed);
            Assert.True(AnimData.ThumbPos);
            Assert.Equal(15.5, f[4], 4);
            Assert.Equal(15.5 / 4 * 10, f[0], 4);
            Assert.Equal(15.5 / 4 * 10.8, f[1], 4);
            Assert.Equal(new byte[] { 10, 20 }, new[] { AnimData.ElecEa, AnimData.ElecEb });

            f = Decode(nonOpposed);
            Assert.False(AnimData.ThumbPos);
            Assert.Equal(15.5, f[4], 4);
            Assert.Equal(30.5, f[0], 4);
            Assert.Equal(33.14, f[1], 4);

            foreach (byte state in new[] { (byte)ThumbState.Opp, (byte)ThumbState.NonOpp })
            {
                Assert.Equal(29, Decode(new byte[] { 0, 0, 0, 0, 0, 0, 95, state })[4], 4);
                Assert.Equal(29, Decode(new byte[] { 0, 0, 0, 0, 0, 0, 255, state })[4], 4);
            }
            AnimData.vResetAllValues();
        }

        /// <summary>With the linear transducer the electrode bytes are shifted left by two.</summary>
        [Fact]
        public void AnimationDataScalesTheLinearTransducer()
        {
            int transducer = GlobalClass.Transducer;
            try
            {
                GlobalClass.Transducer = (byte)TransducerType.BE_PERS;
                Decode(new byte[] { 0x21, 0x41, 0, 0, 0, 0, 0, 0 });
                Assert.Equal(new byte[] { 0x84, 0x04 }, new[] { AnimData.ElecEa, AnimData.ElecEb });
            }
            finally
            {
                GlobalClass.Transducer = transducer;
                AnimData.vResetAllValues();
            }
        }

        /// <summary>
        /// Without a hand: a grip and Animate run that grip's animation; each grip starts from its
        /// own first state after the open-all-digits move, whatever grip ran before.
        /// </summary>
        [Fact]
        public void WithoutAHandTheScreenAnimatesThePickedGrip()
        {
            BBMainForm main = Ui.Start();
            try
            {
                ElectrodeForm form = Open(main);
                Assert.True(Get<CheckBox>(form, "cb_Animate").Enabled);
                Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(form, "cb_AnimGrips").SelectedIndex = 1;     // Power
                    Ui.Field<CheckBox>(form, "cb_Animate").Checked = true;
                });
                Ui.WaitFor(() => Get<int>(form, "ANIM_GRIP_PATTERN") == 1 && AnimData.Finger1 > 10);
                double first = AnimData.Finger1;
                Ui.WaitFor(() => AnimData.Finger1 > first + 5);
                Assert.True(AnimData.ThumbPos);
                Assert.Equal(AnimData.Finger1, AnimData.Finger4);
                // Left Hand draws the same frames mirrored, and the animation runs on.
                Ui.Run(() => Ui.Field<CheckBox>(form, "cb_FlipHand").Checked = true);
                double flipped = AnimData.Finger1;
                Ui.WaitFor(() => AnimData.Finger1 != flipped);
                Ui.Run(() => Ui.Field<CheckBox>(form, "cb_Animate").Checked = false);
                Assert.False(Get<Timer>(form, "AnimTimer").Enabled);

                // Trigger and Key each after Precision Open, whose first state is 2: ticked by hand.
                Func<int, int> pick = grip => Ui.Run(() =>
                {
                    Ui.Field<ComboBox>(form, "cb_AnimGrips").SelectedIndex = grip;
                    Ui.Field<Timer>(form, "AnimTimer").Enabled = false;
                    int ticks = 0;
                    while (Ui.Field<int>(form, "ANIM_GRIP_PATTERN") != grip && ticks++ < 200)
                        Call(form, "AnimTimer_Tick", form, EventArgs.Empty);
                    return Ui.Field<int>(form, "ANIM_GRIP_STATE");
                });
                foreach (int grip in new[] { 2, 5 })
                {
                    Assert.Equal(2, pick(3));
                    Assert.Equal(1, pick(grip));
                }
                Assert.False(AnimData.ThumbPos);        // Key's thumb is not opposed
                Close(form);
                WaitClosed();
            }
            finally
            {
                Reset(main, false);
                AnimData.vResetAllValues();
            }
        }

        /// <summary>
        /// With the stand-in RF hand: the screen starts the animation stream, the meters and the
        /// frames follow it, Send to Hand writes the thresholds that a read then gives back, and
        /// Close stops the stream before the screen goes.
        /// </summary>
        [Fact]
        public void WithTheHandTheScreenStreamsAndSendsItsThresholds()
        {
            BBMainForm main = Ui.Start();
            DateTime started = DateTime.MaxValue, stopped = DateTime.MaxValue, closed = DateTime.MaxValue;
            Action onStart = () => started = DateTime.Now, onStop = () => stopped = DateTime.Now;
            Coms.AnimationStart_Event += onStart;
            Coms.AnimationStop_Event += onStop;
            try
            {
                Ui.ConnectRF();
                Ui.WaitFor(() => Get<Button>(main, "btn_ReadHand").Enabled);
                Read(main);
                ElectrodeForm form = Open(main);
                Ui.Run(() => form.FormClosed += (s, e) => closed = DateTime.Now);
                Ui.WaitFor(() => started != DateTime.MaxValue && Coms.Instance.boAnimationDataIsStreaming);
                Assert.False(Get<CheckBox>(form, "cb_Animate").Enabled);

                // The stand-in sweeps Ea and Eb over 28-228 and the digits over their frames.
                var seen = Enumerable.Range(0, 12).Select(i =>
                {
                    System.Threading.Thread.Sleep(100);
                    return Ui.Run(() => new { a = Ui.Field<int>(form, "VuMeter_Level_1"), b = Ui.Field<int>(form, "VuMeter_Level_2"), f = AnimData.Finger1, t = AnimData.Thumb });
                }).ToArray();
                Assert.True(seen.Select(s => s.a).Distinct().Count() > 3 && seen.Select(s => s.b).Distinct().Count() > 3);
                Assert.All(seen, s => Assert.InRange(s.a, 10, 89));
                Assert.True(seen.Select(s => s.f).Distinct().Count() > 3 && seen.Select(s => s.t).Distinct().Count() > 3);
                Assert.All(seen, s => { Assert.InRange(s.f, 0, 79); Assert.InRange(s.t, 0, 29); });

                Slide(form, "tb_Ea_ON", 10);
                Slide(form, "tb_Ea_MAX", 90);
                Slide(form, "tb_Eb_ON", 30);
                Slide(form, "tb_Eb_Max", 50);
                int[] sent = { 26, 230, 77, 128 };
                Assert.Equal(sent, Raw(form));
                Assert.True(Marks(form));
                Ui.Click(form, "btn_SendHandActive");
                Ui.WaitFor(() => !GlobalClass.currentlySending && !GlobalClass.bProgressFormOpen && !Marks(form) && Get<Button>(form, "btn_Close").Enabled, 30000);
                Assert.Equal(16, GlobalClass.GlobalProgressState);
                Assert.Equal(sent, Globals());
                // The stream starts again after the send.
                Ui.WaitFor(() => Coms.Instance.boAnimationDataIsStreaming);

                // The send stopped the stream too: only the stop of the Close counts from here.
                stopped = DateTime.MaxValue;
                Close(form);
                WaitClosed();
                Assert.True(stopped < closed);
                Assert.False(Coms.Instance.boAnimationDataIsStreaming);

                SetGlobals(new[] { 0, 0, 0, 0 });
                Read(main);
                Assert.Equal(sent, Globals());
                Assert.Equal(sent, GlobalClass.bBlock1.Skip(13).Take(4).Select(b => (int)b).ToArray());
            }
            finally
            {
                Coms.AnimationStart_Event -= onStart;
                Coms.AnimationStop_Event -= onStop;
                Reset(main, true);
            }
        }
    }
}
