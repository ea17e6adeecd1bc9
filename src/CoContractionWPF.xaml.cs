/*
 * Provides a WPF panel, hosted inside a Windows Forms form, where two electrode channels (a and b)
 * each get an ON threshold and a co-contraction (CoCo) threshold, and where live electrode signals
 * can be plotted. On load it copies the stored thresholds and the CoCo window time from
 * GlobalClass, corrects out-of-range values into the sliders, chooses the zoom scale and
 * subscribes to Coms and USB events. The slider handlers clamp each value, move the matching
 * marker rectangle and percentage label, keep an int copy in a public field and, while a hand is
 * connected, show the unsaved-changes indicator. Coms callbacks are marshalled through the
 * Dispatcher; a start event runs a DispatcherTimer whose ticks draw the latest samples as line
 * segments. Window_Closing and the send button write the int fields back to GlobalClass and can
 * transmit them to the hand.
 */
using System;
using System.Resources;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Threading;

namespace synoRix
{
    public partial class CoContractionWPF : UserControl
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the getter first runs.
        /// </summary>
        private static CoContractionWPF instance = null;
        /// <summary>
        /// Lock object that only the Instance getter uses.
        /// </summary>
        private static readonly object syncRoot = new object();

        /// <summary>
        /// Lazily creates a shared instance on first access. The constructor is public, so other
        /// instances can still be created directly.
        /// </summary>
        public static CoContractionWPF Instance
        {
            get {
                // The unlocked check skips the lock once the instance exists.
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // Checked again inside the lock so two threads that both passed the first
                        // check do not each construct an instance.
                        if (instance == null)
                            instance = new CoContractionWPF();
                    }
                }
                return instance;
            }
        }

        //CoCon window
        public int iThreshOn1, iThreshOn2, iCocon1, iCocon2, iCoconSpace; 
        public const int iOnMin = 20;  //min On for a threshold, maintain 20+20 points for threshold width minimum constraint
        /// <summary>
        /// Added to ON to get the lowest allowed CoCo and subtracted from CoCo to get the highest
        /// allowed ON; at 0, ON is allowed to equal CoCo.
        /// </summary>
        public const int iOnBuf = 0; //this number is subtracted in the code and thus not used
        /// <summary>
        /// ON value that Cocontraction_Loaded substitutes when the stored ON lies outside 20..235.
        /// </summary>
        public const int ciOnDft = 27;
        /// <summary>
        /// Highest stored ON accepted on load; anything above it is replaced by ciOnDft.
        /// </summary>
        public const int ciOnMax = 235;
        /// <summary>
        /// Default CoCo used on load when the stored CoCo is below the stored ON.
        /// </summary>
        public const int ciMaxDft = 40;
        /// <summary>
        /// Top of the 0..255 value scale. Marker heights are computed as 255 minus the scaled
        /// value, and percentages as value / 255 * 100.
        /// </summary>
        public const int ciMaxVal = 255;
        /// <summary>
        /// Added before casting to int so percentages round half up: ON 27 gives 27 / 255 * 100 =
        /// 10.59, plus 0.5 is 11.09, shown as 11%.
        /// </summary>
        public const double cdRound = 0.5;

        //slider 1 (chanel a)
        public double xxSL1 = 10.0;
        public double yySL1 = 255.0;

        //slider 2 (chanel b)
        public double xxSL2 = 10.0;
        public double yySL2 = 255.0;

        //slider 5 (chanel a)
        public double xxSL5 = 10.0;
        public double yySL5 = 255.0;

        //slider 6 (chanel b)
        public double xxSL6 = 10.0;
        public double yySL6 = 255.0;

        //electrode variable
        private int numberEa = 10;
        /// <summary>
        /// X position of channel b's next segment end. It starts at 10, grows by one per tick and
        /// is reset to 10 when it reaches grid2's width.
        /// </summary>
        private int numberEb = 10;
        /// <summary>
        /// Start point of the next channel-a segment, which is the end point of the previous one.
        /// The Y value starts at 255, the baseline for a zero sample.
        /// </summary>
        public double dEa_X;
        public double dEa_Y = 255.0;
        public double dEb_X;
        public double dEb_Y = 255.0;
        /// <summary>
        /// Timer interval in milliseconds. It is set by cb_TimerPeriod and applied only when
        /// ElectrodeStart_EventHandler restarts the timer.
        /// </summary>
        public int iTimerPeriod;

        //Serial
        public const bool CONNECTED = true;
        public const bool DISCONNECTED = false;

        /// <summary>
        /// A DispatcherTimer raises Tick on the UI thread, so vDrawElectrodeSignals can add shapes
        /// to the grids directly.
        /// </summary>
        DispatcherTimer myDispatcherTimer = new DispatcherTimer();

        //coContraction window variable
        public int iElecEaVal;
        /// <summary>
        /// Latest samples for each channel. ElectrodeRxData_EventHandler writes them on the UI
        /// thread and each timer tick plots them.
        /// </summary>
        public int iElecEbVal;

        /// <summary>
        /// These labels are created in code and are put onto the CoconForm canvas by the Update
        /// methods, not by the XAML.
        /// </summary>
        public Label coLabel1 = new Label(), coLabel2 = new Label();
        public Label onLabel1 = new Label(), onLabel2 = new Label();
        public Label coconLabel = new Label();

        public bool bComsTimer = false;
        public int iNoPkts;
        /// <summary>
        /// Every user-facing string on the panel is looked up by key from this resource set.
        /// </summary>
        private ResourceManager LocRM = new ResourceManager("synoRix.MainResource", typeof(BBMainForm).Assembly);  //load main resource file for localization
        System.Windows.Point pntElecEa = new System.Windows.Point(0, 0);  //this point is used to draw electrode lines
        System.Windows.Point pntElecEb = new System.Windows.Point(0, 0);  //this point is used to draw electrode lines        

        public CoContractionWPF()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when the control is loaded. It localizes the controls, reflects the connection
        /// state, loads and validates the stored settings, sets the zoom, sets the timer period and
        /// subscribes to Coms events.
        /// </summary>
        private void Cocontraction_Loaded(object sender, RoutedEventArgs e)
        {
            int[] iVal = new int[4];
            //initialize localized strings
            btn_Clear_Graphs.Content = new TextBlock { Text = LocRM.GetString("COCON_Btn_ClearGraphs"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            // Wrapping the text in a TextBlock lets long translations wrap and stay centred inside
            // the button.
            btn_Close.Content = new TextBlock { Text = LocRM.GetString("COMMON_Close"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            btn_Start.Content = new TextBlock { Text = LocRM.GetString("COCON_Btn_Start"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            btn_SendToHand.Content = new TextBlock { Text = LocRM.GetString("BBMAIN_SendHand"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            btn_SendToHand_Active.Content = new TextBlock { Text = LocRM.GetString("BBMAIN_SendHand"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            lbl_Title.Content = new TextBlock { Text = LocRM.GetString("COMMON_CoconElecTitle"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            lbl_DisplayPeriodLbl.Content = LocRM.GetString("COCON_DisplayPeriod");
            lbl_CoconWndLbl.Content = new TextBlock { Text = LocRM.GetString("COCON_CoconWndTmr"), TextAlignment = TextAlignment.Center, TextWrapping = TextWrapping.Wrap };
            cb_Zoom.Content = LocRM.GetString("ELEC_MyobockView");
            lbl_Channel_Ea.Content = LocRM.GetString("ELEC_MyobockView");
            lbl_Channel_Eb.Content = LocRM.GetString("ELEC_MyobockView");
            lbl_Changes.Content = LocRM.GetString("BBMAIN_Changes");

            if (Coms.Instance.boConnectedToHand == true)
            {
                vConnectionStatusIndicator(CONNECTED);
            }
            else
            {
                vConnectionStatusIndicator(DISCONNECTED);
            }

            iNoPkts = 0;
            lbl_PktLbl.Visibility = System.Windows.Visibility.Hidden;
            lbl_Packets.Visibility = System.Windows.Visibility.Hidden;

            // The panel edits these int copies. GlobalClass is updated only on close or on send.
            iCocon1 = GlobalClass.GlobalCoconThreshold1;
            iCocon2 = GlobalClass.GlobalCoconThreshold2;
            iThreshOn1 = GlobalClass.GlobalThreshOn1;
            iThreshOn2 = GlobalClass.GlobalThreshOn2;
            iCoconSpace = GlobalClass.GlobalCoconSpace;

            iVal[0] = iThreshOn1;
            iVal[1] = iThreshOn2;
            iVal[2] = iCocon1;
            iVal[3] = iCocon2;

            // A stored CoCo below ON is treated as invalid and replaced with the default of 40,
            // raised to at least ON so that setting ON below keeps the stored value.
            if (iVal[2] < iVal[0])
                EaCOCON.Value = Math.Max(ciMaxDft, iThreshOn1);
            else EaCOCON.Value = iCocon1;
            // An ON outside 20..235 falls back to 27; CoCo is set first, so the corrected ON is
            // compared against the CoCo that was already loaded.
            if ((iVal[0] < iOnMin) || (iVal[0] > ciOnMax))
                EaON.Value = ciOnDft;
            else EaON.Value = iThreshOn1;

            // Same correction as for channel a: with stored ON 10 and CoCo 5, CoCo becomes
            // Math.Max(40, 10) = 40 and ON becomes 27.
            if (iVal[3] < iVal[1])
                EbCOCON.Value = Math.Max(ciMaxDft, iThreshOn2);
            else EbCOCON.Value = iCocon2;

            if ((iVal[1] < iOnMin) || (iVal[1] > ciOnMax))
                EbON.Value = ciOnDft;
            else EbON.Value = iThreshOn2;

            // 102 is 40% of 255, the top of the zoomed 0..40 axis, so any stored value above it
            // forces the unzoomed scale.
            if ((iCocon1 > 102 || iCocon2 > 102 || iThreshOn1 > 102 || iThreshOn2 > 102))
            {
                cb_Zoom.IsChecked = false;
                GlobalClass.bZoom = GlobalClass.ELE_NOZOOM;
            }
            else
            {
                cb_Zoom.IsChecked = true;
                GlobalClass.bZoom = GlobalClass.ELE_ZOOM;
            }
            // Must run after bZoom is set, because it rescales the axis labels and slider maxima
            // and places the markers using that factor.
            UpdateEle();

            // Setting the slider value triggers the minimum-20 check in
            // CoConWndTmrSli_ValueChanged.
            CoConWndTmrSli.Value = iCoconSpace;
            lbl_CoconTmrLbl.Content = iCoconSpace + "ms";

            //start drawing timer
            cb_TimerPeriod.SelectionChanged += new SelectionChangedEventHandler(cb_TimerPeriod_SelectionChanged);
            // Selecting index 0 sets iTimerPeriod to 2 ms before any streaming starts.
            cb_TimerPeriod.SelectedIndex = 0;            
            // Subscribed once here; the timer itself is started only when Coms reports that
            // electrode streaming has begun.
            myDispatcherTimer.Tick += new EventHandler(vDrawElectrodeSignals);
            vRegisterComsEvents();

            lbl_Changes.Visibility = System.Windows.Visibility.Hidden;
            btn_SendToHand_Active.Visibility = System.Windows.Visibility.Hidden;            
        }

        /// <summary>
        /// Returns false to keep the host form open. When connected, streaming is stopped first,
        /// and unsaved changes trigger a dialog: Cancel keeps the form open, Yes saves and sends,
        /// and any other choice closes without saving. When not connected, the edited values are
        /// copied to GlobalClass without asking.
        /// </summary>
        public bool Window_Closing()
        {
            if (Coms.Instance.boConnectedToHand)
            {
                if (Coms.Instance.boElectrodeDataIsStreaming)
                {
                    Coms.Instance.bStopElectrodes();
                    myDispatcherTimer.Stop();
                }
                // lbl_Changes is made visible by every slider handler while connected, so it
                // serves as the unsaved-changes flag.
                if (lbl_Changes.Visibility == System.Windows.Visibility.Visible)
                {
                    string sMsgElec;
                    sMsgElec = LocRM.GetString("ELECCOCON_ExitSendHand");
                    CustomMessageBox MsgCustom = new CustomMessageBox(LocRM.GetString("BBMAIN_ExitSendHand"), LocRM.GetString("BBMAIN_ExitSafe"), LocRM.GetString("BBMAIN_ExitDiscard"), LocRM.GetString("PROGRESS_BtnCancel"));
                    System.Windows.Forms.DialogResult resultExit = MsgCustom.ShowDialog();

                    if (resultExit == System.Windows.Forms.DialogResult.Cancel)
                    {
                        return false; //do not exit
                    }
                    else if (resultExit == System.Windows.Forms.DialogResult.Yes)
                    {
                        GlobalClass.GlobalThreshOn1 = iThreshOn1;
                        GlobalClass.GlobalCoconThreshold1 = iCocon1;
                        GlobalClass.GlobalThreshOn2 = iThreshOn2;
                        GlobalClass.GlobalCoconThreshold2 = iCocon2;
                        GlobalClass.GlobalCoconSpace = iCoconSpace;

                        // Hand data is sent only if bCollectTxData succeeds. NoChanges is called
                        // in both cases.
                        if (BBMainForm.Instance.bCollectTxData())
                        {
                            Coms.Instance.vSendHandData();
                        }
                        BBMainForm.Instance.NoChanges();
                    }
                }                
            }
            else
            {
                GlobalClass.GlobalThreshOn1 = iThreshOn1;
                GlobalClass.GlobalCoconThreshold1 = iCocon1;
                GlobalClass.GlobalThreshOn2 = iThreshOn2;
                GlobalClass.GlobalCoconThreshold2 = iCocon2;
                GlobalClass.GlobalCoconSpace = iCoconSpace;
            }
            return true;            
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method. Without this step the static Coms events would keep calling into this control
        /// after it is unloaded.
        /// </summary>
        private void Cocontraction_Unloaded(object sender, RoutedEventArgs e)
        {
            myDispatcherTimer.Tick -= new EventHandler(vDrawElectrodeSignals);
            vUnRegisterComsEvents();
        }

        /// <summary>
        /// Adds one red segment from the previous end point to x = numberEa; a new Line's X2 starts
        /// at 0, so the sum is just numberEa. The y value inverts and scales the sample: with bZoom
        /// 100 and a sample of 51, Y2 = 255 - 51 = 204. The end point is then stored so the next
        /// segment joins on.
        /// </summary>
        private void DrawElecEa(int x, int y, uint c) //Electrode input A against time
        {
            Line line = new Line();
                line.X1 = dEa_X;
                line.Y1 = dEa_Y;
                line.X2 = line.X2 + numberEa;
                line.Y2 = ciMaxVal - iElecEaVal * (100.0 / GlobalClass.bZoom);
                line.Stroke = new SolidColorBrush(Colors.Red);
                line.StrokeThickness = 1.0; //setting line width
                grid1.Children.Add(line);
                dEa_X = line.X2;
                dEa_Y = line.Y2;
                // The tag lets ClearEaSignal remove only the signal segments and leave the
                // threshold shapes in grid1.
                line.Tag = "EaLine";
        }

        private void DrawElecEb(int x, int y, uint c) //Electrode input B against time
        {
            Line line = new Line();
            line.X1 = dEb_X;
            line.Y1 = dEb_Y;
            line.X2 = line.X2 + numberEb;
            // Same mapping as channel a: a larger sample gives a smaller y, so the trace rises
            // toward the top of grid2.
            line.Y2 = ciMaxVal - (iElecEbVal * (100.0 / GlobalClass.bZoom));
            line.Stroke = new SolidColorBrush(Colors.Blue);
            line.StrokeThickness = 1.0;  //setting line width
            grid2.Children.Add(line);
            dEb_X = line.X2;
            dEb_Y = line.Y2;
            line.Tag = "EbLine";
        }

        /// <summary>
        /// Removes every shape in grid1 whose tag contains "EaLine". The children are copied to an
        /// array first, because removing items from a collection while enumerating it would throw.
        /// </summary>
        private void ClearEaSignal()
        {
            UIElement[] children;
            children = new UIElement[grid1.Children.Count];

            grid1.Children.CopyTo(children, 0);
            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EaLine"))
                {
                    grid1.Children.Remove(c);
                }
            }
        }

        private void ClearEbSignal()
        {
            UIElement[] children;
            children = new UIElement[grid2.Children.Count];

            grid2.Children.CopyTo(children, 0);
            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EbLine"))
                {
                    grid2.Children.Remove(c);
                }
            }
        }

        /// <summary>
        /// Uses the same copy-then-remove pattern, matching shapes tagged "EaON_Line".
        /// </summary>
        private void ClearEaON()
        {
            UIElement[] children;
            children = new UIElement[grid1.Children.Count];

            grid1.Children.CopyTo(children, 0);


            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EaON_Line"))
                {
                    grid1.Children.Remove(c);
                }
            }
        }

        private void ClearEbON()
        {
            UIElement[] children;
            children = new UIElement[grid2.Children.Count];

            grid2.Children.CopyTo(children, 0);

            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EbON_Line"))
                {
                    grid2.Children.Remove(c);
                }
            }
        }

        /// <summary>
        /// Uses the same copy-then-remove pattern, matching shapes tagged "EaMAX_Line" in grid1.
        /// </summary>
        private void ClearEaMAX() //Added here to remove Max (all) lines as well
        {
            UIElement[] children;
            children = new UIElement[grid1.Children.Count];

            grid1.Children.CopyTo(children, 0);


            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EaMAX_Line"))
                {
                    grid1.Children.Remove(c);
                }
            }
        }

        /// <summary>
        /// Uses the same copy-then-remove pattern, matching shapes tagged "EbMAX_Line" in grid2.
        /// </summary>
        private void ClearEbMAX() //Added here to remove Max (all) lines as well
        {
            UIElement[] children;
            children = new UIElement[grid2.Children.Count];

            grid2.Children.CopyTo(children, 0);

            foreach (UIElement c in children)
            {
                Shape shape = c as Shape;
                if (shape != null && shape.Tag != null && shape.Tag.ToString().Contains("EbMAX_Line"))
                {
                    grid2.Children.Remove(c);
                }
            }
        }

        /// <summary>
        /// Maps the combo index to a period in milliseconds. Any index other than 1 or 2, including
        /// -1 for no selection, falls back to 2 ms.
        /// </summary>
        private void cb_TimerPeriod_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            switch (cb_TimerPeriod.SelectedIndex.ToString())
            {
                case "0": //2 ms = 500 Hz
                    iTimerPeriod = 2;
                    break;
                case "1": //18 ms = 55Hz
                    iTimerPeriod = 18;
                    break;
                case "2": //40 ms = 25 Hz
                    iTimerPeriod = 40;
                    break;
                default: //2 ms = 500 Hz
                    iTimerPeriod = 2;
                    break;
            }
        }

        /// <summary>
        /// Updates the zoom checkbox state, the channel-a ON marker and its percentage label.
        /// </summary>
        private void UpdateEaON()
        {
            // On the zoomed axis any threshold above 102 could not be shown, so zooming is
            // disabled while any of the four sliders is above 102.
            if (EaON.Value > 102 || EbON.Value > 102 || EaCOCON.Value > 102 || EbCOCON.Value > 102)
            {
                cb_Zoom.FontWeight = System.Windows.FontWeights.Normal;
                cb_Zoom.IsEnabled = false;
            }
            else
            {
                cb_Zoom.FontWeight = System.Windows.FontWeights.Bold;
                cb_Zoom.IsEnabled = true;
            }

            // Converts the value to a top margin. With bZoom 100 and ON 27, iYPos = 255 - 27 =
            // 228.
            int iYPos = ciMaxVal - (int)(EaON.Value * (100.0 / GlobalClass.bZoom));
            Thickness currentEaOn = RectEaOn.Margin;
            currentEaOn = new Thickness(currentEaOn.Left, iYPos, currentEaOn.Right, currentEaOn.Bottom);
            RectEaOn.Margin = currentEaOn;

            int iPrcnt;
            // Remove then Add keeps a single copy on the canvas; adding an element that already
            // has a parent throws.
            CoconForm.Children.Remove(onLabel1);
            CoconForm.Children.Add(onLabel1);


            iPrcnt = (int)((((EaON.Value) / ciMaxVal) * 100) + cdRound);
            onLabel1.Content = "ON " + iPrcnt.ToString() + "%";
            onLabel1.FontSize = 8;
            onLabel1.Background = Brushes.LightYellow;

            // When CoCo is within 11 of ON, the CoCo label is moved toward the right edge so the
            // two labels do not overlap.
            if (EaCOCON.Value - EaON.Value < 11)
                Canvas.SetLeft(coLabel1, CoconForm.Width - 61);
            else
                Canvas.SetLeft(coLabel1, 332);
            Canvas.SetLeft(onLabel1, 332);
            // The label sits at the marker height plus a fixed offset on the CoconForm canvas;
            // channel b uses a different offset.
            Canvas.SetTop(onLabel1, iYPos + 67);
        }

        /// <summary>
        /// Clamps ON in this order: at least 20, then at most GlobalThreshMax1, then at most CoCo.
        /// For example, ON 250 with a max of 200 and CoCo 150 ends at 150. Each correction sets
        /// Value again, which re-enters this handler with a value that already passes the checks.
        /// </summary>
        private void EaON_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (EaON.Value < iOnMin)
                {
                    EaON.Value = iOnMin;
                }
                else if (EaON.Value > GlobalClass.GlobalThreshMax1)
                {
                    EaON.Value = GlobalClass.GlobalThreshMax1;
                }

                if (EaON.Value > EaCOCON.Value - iOnBuf)  //make sure the threshold bar can not upwards exceed COCON threshold bar, and is less than the threshold max "bubble"
                {
                    EaON.Value = EaCOCON.Value - iOnBuf;
                }
            }
            catch
            {
                EaON.Value = iOnMin; //in case exceptional occurs
            }

            UpdateEaON();
            // The cast truncates, so a slider value of 27.9 is stored as 27.
            iThreshOn1 = (int)EaON.Value; //used to save and transfer data
            // The unsaved-changes indicator is shown only while a hand is connected; offline edits
            // are saved when the panel closes.
            if (Coms.Instance.boConnectedToHand)
            {
                lbl_Changes.Visibility = System.Windows.Visibility.Visible;
                btn_SendToHand_Active.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Mirror of UpdateEaON for channel b, using RectEbOn, onLabel2 and coLabel2.
        /// </summary>
        private void UpdateEbON()
        {
            if (EaON.Value > 102 || EbON.Value > 102 || EaCOCON.Value > 102 || EbCOCON.Value > 102)
            {
                cb_Zoom.IsEnabled = false;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Normal;
            }
            else
            {
                cb_Zoom.IsEnabled = true;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Bold;
            }

            int iYPos = ciMaxVal - (int)(EbON.Value * (100.0 / GlobalClass.bZoom));
            Thickness currentEbOn = RectEbOn.Margin;
            currentEbOn = new Thickness(currentEbOn.Left, iYPos, currentEbOn.Right, currentEbOn.Bottom);
            RectEbOn.Margin = currentEbOn;

            int iPrcnt;
            CoconForm.Children.Remove(onLabel2);
            CoconForm.Children.Add(onLabel2);

            iPrcnt = (int)((((EbON.Value) / ciMaxVal) * 100) + cdRound);
            onLabel2.Content = "ON " + iPrcnt.ToString() + "%";
            onLabel2.FontSize = 8;
            onLabel2.Background = Brushes.LightYellow;

            if (EbCOCON.Value - EbON.Value < 11)
                Canvas.SetLeft(coLabel2, CoconForm.Width - 61);
            else
                Canvas.SetLeft(coLabel2, 332);
            Canvas.SetLeft(onLabel2, 332);
            // The offset is larger than channel a's because channel b's graph sits lower on the
            // CoconForm canvas.
            Canvas.SetTop(onLabel2, iYPos + 323);


        }

        /// <summary>
        /// Sets the zoom checkbox from EbON alone first; UpdateEbON then re-evaluates it against
        /// all four sliders, so the final state depends on every threshold. The clamping order
        /// matches EaON_ValueChanged, using GlobalThreshMax2.
        /// </summary>
        private void EbON_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (EbON.Value > 102)
            {
                cb_Zoom.IsEnabled = false;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Normal;
            }
            else
            {
                cb_Zoom.IsEnabled = true;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Bold;
            }

            try
            {
                if (EbON.Value < iOnMin)  //minimum value for on threshold
                {
                    EbON.Value = iOnMin;
                }
                else if (EbON.Value > GlobalClass.GlobalThreshMax2)
                {
                    EbON.Value = GlobalClass.GlobalThreshMax2;
                }

                if (EbON.Value > EbCOCON.Value - iOnBuf)  //make sure the ON threshold bar can not upwards exceed CoCon threshold bar, and is less than the threshold max "bubble"
                {
                    EbON.Value = EbCOCON.Value - iOnBuf;
                }
            }
            catch
            {
                EbON.Value = iOnMin; //in case exceptional occurs
            }

            UpdateEbON();
            iThreshOn2 = (int)EbON.Value;
            if (Coms.Instance.boConnectedToHand)
            {
                lbl_Changes.Visibility = System.Windows.Visibility.Visible;
                btn_SendToHand_Active.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Moves the channel-a CoCo marker and its label. When CoCo is within 11 of ON, the ON
        /// label is pushed right so the labels do not overlap.
        /// </summary>
        private void UpdateEaCOCON()
        {
            if (EaON.Value > 102 || EbON.Value > 102 || EaCOCON.Value > 102 || EbCOCON.Value > 102)
            {
                cb_Zoom.IsEnabled = false;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Normal;
            }
            else
            {
                cb_Zoom.IsEnabled = true;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Bold;
            }

            CoconForm.Children.Remove(coLabel1);
            CoconForm.Children.Add(coLabel1);

            // Uses the same inverted mapping as ON, so a higher CoCo gives a marker nearer the
            // top.
            int iYPos = ciMaxVal - (int)(EaCOCON.Value * (100.0 / GlobalClass.bZoom));
            Thickness currentEaCOCON = RectEaCOCON.Margin;
            currentEaCOCON = new Thickness(currentEaCOCON.Left, iYPos, currentEaCOCON.Right, currentEaCOCON.Bottom);
            RectEaCOCON.Margin = currentEaCOCON;

            int iPrcnt;
            iPrcnt = (int)((((EaCOCON.Value) / ciMaxVal) * 100) + cdRound);
            coLabel1.Content = "CoCo " + iPrcnt.ToString() + "%";
            coLabel1.FontSize = 8;
            coLabel1.Background = Brushes.LightYellow;

            if (EaCOCON.Value - EaON.Value < 11)
                Canvas.SetLeft(onLabel1, CoconForm.Width - 61);
            else
                Canvas.SetLeft(onLabel1, 332);

            Canvas.SetTop(coLabel1, iYPos + 64);
            Canvas.SetLeft(coLabel1, 332);
        }

        /// <summary>
        /// Keeps CoCo at or above ON (plus iOnBuf). The upper limit comes only from the slider
        /// Maximum, which UpdateEle sets.
        /// </summary>
        private void EaCOCON_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                // The cast truncates a fractional ON before the comparison.
                int iMinCocon = (int)(EaON.Value + iOnBuf);
                if (EaCOCON.Value < iMinCocon)
                {
                    EaCOCON.Value = iMinCocon;
                }
            }
            catch
            {
                EaCOCON.Value = 0; //in case exceptional occurs
            }
            UpdateEaCOCON();
            iCocon1 = (int)EaCOCON.Value;
            if (Coms.Instance.boConnectedToHand)
            {
                lbl_Changes.Visibility = System.Windows.Visibility.Visible;
                btn_SendToHand_Active.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Mirror of UpdateEaCOCON for channel b. Its label text puts the percentage in
        /// parentheses.
        /// </summary>
        private void UpdateEbCOCON()
        {
            if (EaON.Value > 102 || EbON.Value > 102 || EaCOCON.Value > 102 || EbCOCON.Value > 102)
            {
                cb_Zoom.IsEnabled = false;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Normal;
            }
            else
            {
                cb_Zoom.IsEnabled = true;
                cb_Zoom.FontWeight = System.Windows.FontWeights.Bold;
            }

            CoconForm.Children.Remove(coLabel2);
            CoconForm.Children.Add(coLabel2);

            int iYPos = ciMaxVal - (int)(EbCOCON.Value * (100.0 / GlobalClass.bZoom));
            Thickness currentEbCOCON = RectEbCOCON.Margin;
            currentEbCOCON = new Thickness(currentEbCOCON.Left, iYPos, currentEbCOCON.Right, currentEbCOCON.Bottom);
            RectEbCOCON.Margin = currentEbCOCON;


            int iPrcnt;
            iPrcnt = (int)((((EbCOCON.Value) / ciMaxVal) * 100) + cdRound);
            coLabel2.Content = "CoCo (" + iPrcnt.ToString() + "%)";
            coLabel2.FontSize = 8;
            coLabel2.Background = Brushes.LightYellow;

            if (EbCOCON.Value - EbON.Value < 11)
                Canvas.SetLeft(onLabel2, CoconForm.Width - 61);
            else
                Canvas.SetLeft(onLabel2, 332);

            Canvas.SetLeft(coLabel2, 332);
            Canvas.SetTop(coLabel2, iYPos + 321);
        }

        /// <summary>
        /// Same lower-bound rule as EaCOCON_ValueChanged, applied to channel b's ON value.
        /// </summary>
        private void EbCOCON_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                int iMinCocon = (int)(EbON.Value + iOnBuf);
                if (EbCOCON.Value < iMinCocon)
                {
                    EbCOCON.Value = iMinCocon;
                }

            }
            catch
            {
                EbCOCON.Value = 0; //in case exceptional occurs
            }
            UpdateEbCOCON();
            iCocon2 = (int)EbCOCON.Value;
            if (Coms.Instance.boConnectedToHand)
            {
                lbl_Changes.Visibility = System.Windows.Visibility.Visible;
                btn_SendToHand_Active.Visibility = System.Windows.Visibility.Visible;
            }
        }

        private void CoConWndTmrSli_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (CoConWndTmrSli.Value < 20)
            {
                CoConWndTmrSli.Value = 20; //set minimum value to 20, due to limited firmware resources
            }

            // The cast truncates, so a slider at 37.6 is shown and stored as 37 ms.
            int iCoconWnd = (int)CoConWndTmrSli.Value;
            lbl_CoconTmrLbl.Content = iCoconWnd + "ms";

            iCoconSpace = iCoconWnd;        //used to save and transfer data
            if (Coms.Instance.boConnectedToHand)
            {
                lbl_Changes.Visibility = System.Windows.Visibility.Visible;
                btn_SendToHand_Active.Visibility = System.Windows.Visibility.Visible;
            }
        }

        /// <summary>
        /// Finds the Windows Forms form that hosts this WPF content through the button's window
        /// handle, then closes that form.
        /// </summary>
        private void btn_Close_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.Control Ctrl = System.Windows.Forms.Control.FromChildHandle(((HwndSource)PresentationSource.FromVisual(sender as System.Windows.Controls.Button)).Handle);
            Ctrl.FindForm().Close();
        }

        /// <summary>
        /// Toggles streaming based on Coms' streaming flag. The button text and the timer change
        /// only when Coms raises ElectrodeStart_Event or ElectrodeStop_Event.
        /// </summary>
        private void btn_Start_Click(object sender, RoutedEventArgs e)
        {
            cb_TimerPeriod.SelectionChanged += new SelectionChangedEventHandler(cb_TimerPeriod_SelectionChanged);
            if (Coms.Instance.boConnectedToHand)
            {
                if (Coms.Instance.boElectrodeDataIsStreaming == false)
                {
                    iSendStartElecCmd();
                }
                else
                {
                    iSendStopElecCmd();
                }
            }
        }

        /// <summary>
        /// Resets both sweeps to the left edge. The counters go back to their start value of 10,
        /// so the next tick draws on from x = 10.
        /// </summary>
        private void btn_Clear_Graphs_Click(object sender, RoutedEventArgs e)
        {
            cb_TimerPeriod.SelectionChanged += new SelectionChangedEventHandler(cb_TimerPeriod_SelectionChanged);
            ClearEaSignal();
            ClearEbSignal();
            numberEa = 10;
            numberEb = 10;
            dEa_X = 10;
            dEb_X = 10;
        }

        /// <summary>
        /// Ignored while a progress form is open. Edited values are pushed to GlobalClass, the
        /// controls are locked, and vEnableAllControls is hooked up so the Coms completion event
        /// unlocks them.
        /// </summary>
        private void btn_SendToHand_Click(object sender, RoutedEventArgs e)
        {
            if (!GlobalClass.bProgressFormOpen)
            {
                // The first bCollectTxData call only validates; the second one runs after
                // GlobalClass holds the new values.
                if (BBMainForm.Instance.bCollectTxData() == false)
                {
                    return;     //error message already shown
                }
                GlobalClass.CancelTxRxCmd = false;

                GlobalClass.GlobalThreshOn1 = iThreshOn1;
                GlobalClass.GlobalCoconThreshold1 = iCocon1;
                GlobalClass.GlobalThreshOn2 = iThreshOn2;
                GlobalClass.GlobalCoconThreshold2 = iCocon2;
                GlobalClass.GlobalCoconSpace = iCoconSpace;
                vDisableAllControls();
                // vEnableAllControls removes itself from this event, so each send adds exactly one
                // subscription.
                Coms.EnableGUIButtonsEvent += new Action(vEnableAllControls);
                if (BBMainForm.Instance.bCollectTxData())
                {
                    Coms.Instance.vSendHandData();
                }
                BBMainForm.Instance.NoChanges();
            }
        }

        /// <summary>
        /// Colours the status label and enables Send and Start only while connected. On disconnect
        /// it also stops the timer if the streaming flag is still set.
        /// </summary>
        private void vConnectionStatusIndicator(bool state)
        {
            if (state == CONNECTED)
            {
                lbl_ComStatus.Background = Brushes.LimeGreen;

                lbl_ComStatus.Content = LocRM.GetString("COMWIN_Connected");
                btn_SendToHand.IsEnabled = true;
                btn_Start.IsEnabled = true;
            }
            else
            {
                lbl_ComStatus.Background = Brushes.Red;
                lbl_ComStatus.Content = LocRM.GetString("BBMAIN_Disconnected");
                btn_SendToHand.IsEnabled = false;
                btn_Start.IsEnabled = false;

                if (Coms.Instance.boElectrodeDataIsStreaming)
                {
                    myDispatcherTimer.Stop();
                }
            }            
            // Forces a layout pass so the new colours and enabled states take effect immediately.
            this.UpdateLayout();
        }

        /// <summary>
        /// Retries the start command every 500 ms. The counter is tested before it is incremented,
        /// so up to 7 attempts with 6 waits run, blocking the calling thread for about 3 s before
        /// NOT_CONNECTED is returned.
        /// </summary>
        private int iSendStartElecCmd()
        {
            try
            {
                int iCount = 0;
                if (!Coms.Instance.boConnectedToHand)
                    return (int)GlobalClass.ErrCodesBB.NOT_CONNECTED;

                while (!Coms.Instance.bStartElectrodes()) //Command unsuccessful, try again.
                {
                    if (iCount++ > 5)
                    {
                        return (int)GlobalClass.ErrCodesBB.NOT_CONNECTED;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }
            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sProgTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return (int)GlobalClass.ErrCodesBB.EXCEPTION_ERR;
            }
            return (int)GlobalClass.ErrCodesBB.NO_ERROR;
        }

        /// <summary>
        /// Same retry pattern as iSendStartElecCmd, using bStopElectrodes.
        /// </summary>
        private int iSendStopElecCmd()
        {
            int iCount = 0;
            try
            {
                if (!Coms.Instance.boConnectedToHand)
                    return (int)GlobalClass.ErrCodesBB.NOT_CONNECTED;

                while (!Coms.Instance.bStopElectrodes()) //Command unsuccessful, try again.
                {
                    if (iCount++ > 5)
                    {
                        return (int)GlobalClass.ErrCodesBB.NOT_CONNECTED;
                    }
                    System.Threading.Thread.Sleep(500);
                }
            }

            catch
            {
                MessageBox.Show(LocRM.GetString("COMWIN_ERR_UnexpectedProblem"), GlobalClass.sProgTitle, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                return (int)GlobalClass.ErrCodesBB.EXCEPTION_ERR;
            }
            return (int)GlobalClass.ErrCodesBB.NO_ERROR;
        }

        /// <summary>
        /// Locks the buttons and the four threshold sliders while data is being sent to the hand.
        /// </summary>
        private void vDisableAllControls()
        {
            btn_Clear_Graphs.IsEnabled = false;
            btn_Close.IsEnabled = false;
            btn_SendToHand.IsEnabled = false;
            btn_Start.IsEnabled = false;
            EaCOCON.IsEnabled = false;
            EaON.IsEnabled = false;
            EbCOCON.IsEnabled = false;
            EbON.IsEnabled = false;
        }

        /// <summary>
        /// The Coms event can be raised off the UI thread, so the re-enabling is queued with
        /// BeginInvoke. If the transfer was not cancelled, the unsaved-changes indicator is cleared
        /// as well.
        /// </summary>
        private void vEnableAllControls()
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                btn_Clear_Graphs.IsEnabled = true;
                btn_Close.IsEnabled = true;
                btn_SendToHand.IsEnabled = true;
                btn_Start.IsEnabled = true;
                EaCOCON.IsEnabled = true;
                EaON.IsEnabled = true;
                EbCOCON.IsEnabled = true;
                EbON.IsEnabled = true;
                if (!GlobalClass.CancelTxRxCmd)
                {
                    lbl_Changes.Visibility = System.Windows.Visibility.Hidden;
                    btn_SendToHand_Active.Visibility = System.Windows.Visibility.Hidden;
                    BBMainForm.Instance.NoChanges();
                }
            }));
            // Runs before the queued work executes, so the handler is detached right after its
            // first call.
            Coms.EnableGUIButtonsEvent -= vEnableAllControls;
        }

        /// <summary>
        /// Copies the newest samples from AnimData on the UI thread. Invoke waits until the copy is
        /// done, and any exception is discarded.
        /// </summary>
        public void ElectrodeRxData_EventHandler()
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                iElecEaVal = AnimData.ElecEa;
                iElecEbVal = AnimData.ElecEb;
            }));
            }                
            catch { }
        }

        /// <summary>
        /// Raised by Coms; marshals the connected-state update onto the UI thread.
        /// </summary>
        private void Cocontraction_ConnectedEventHandler(object sender, Coms.HandConnectedEventArgs e)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    vConnectionStatusIndicator(CONNECTED);
                }));
                
            }
            catch { }
        }

        /// <summary>
        /// Sets the disconnected look, then resets the Start button and stops the timer. The nested
        /// Invoke in ElectrodeStop_EventHandler runs directly, because it is already on the
        /// dispatcher's thread.
        /// </summary>
        private void Cocontraction_DisconnectedEventHandler(object sender, Coms.HandDisconnectedEventArgs e)
        {
            try
            {
                this.Dispatcher.Invoke(new Action(() =>
                {
                    vConnectionStatusIndicator(DISCONNECTED);
                    ElectrodeStop_EventHandler();
                }));
            }
            catch { }            
        }

        /// <summary>
        /// Stops the timer, then runs the disconnect path with null event arguments. The handler
        /// does not read its arguments.
        /// </summary>
        public void Usb_DeviceRemoved() 
        {
            try
            {
                myDispatcherTimer.Stop();
                Cocontraction_DisconnectedEventHandler(this, null);
                btn_Start.Content = LocRM.GetString("COCON_Btn_Start");
            }
            catch
            {
            }
            
        }

        /// <summary>
        /// Restarting the timer is what applies the current iTimerPeriod. TimeSpan's arguments are
        /// days, hours, minutes, seconds and milliseconds, so 2 gives a 2 ms interval.
        /// </summary>
        private void ElectrodeStart_EventHandler()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                btn_Start.Content = LocRM.GetString("COCON_Btn_Stop");
                myDispatcherTimer.Stop();  
                myDispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, iTimerPeriod); //Hours Minutes Seconds Milliseconds
                myDispatcherTimer.Start();                
            }));
        }

        private void ElectrodeStop_EventHandler()
        {
            this.Dispatcher.Invoke(new Action(() =>
            {
                btn_Start.Content = LocRM.GetString("COCON_Btn_Start");
                myDispatcherTimer.Stop();
            }));
        }

        /// <summary>
        /// Subscribes this control to hand connection, electrode data, start/stop and USB-removal
        /// events. vUnRegisterComsEvents undoes each subscription on unload.
        /// </summary>
        private void vRegisterComsEvents()
        {
            Coms.Instance.HandConnectedEvent += new Coms.HandConnectedEventHandler(Cocontraction_ConnectedEventHandler);
            Coms.Instance.HandDisconnectedEvent += new Coms.HandDisconnectedEventHandler(Cocontraction_DisconnectedEventHandler);
            Coms.ElectrodeRxData_Event += new Action(ElectrodeRxData_EventHandler);
            Coms.ElectrodeStart_Event += new Action(ElectrodeStart_EventHandler);
            Coms.ElectrodeStop_Event += new Action(ElectrodeStop_EventHandler);
            BBMainForm.USBDeviceRemovedEvent += new Action(Usb_DeviceRemoved);
        }

        private void vUnRegisterComsEvents()
        {
            Coms.Instance.HandConnectedEvent -= new Coms.HandConnectedEventHandler(Cocontraction_ConnectedEventHandler);
            Coms.Instance.HandDisconnectedEvent -= new Coms.HandDisconnectedEventHandler(Cocontraction_DisconnectedEventHandler);
            Coms.ElectrodeRxData_Event -= new Action(ElectrodeRxData_EventHandler);
            Coms.ElectrodeStart_Event -= new Action(ElectrodeStart_EventHandler);
            Coms.ElectrodeStop_Event -= new Action(ElectrodeStop_EventHandler);
            BBMainForm.USBDeviceRemovedEvent -= new Action(Usb_DeviceRemoved);
        }

        /// <summary>
        /// Runs on every timer tick. For each channel the x counter moves right by one; a segment
        /// is drawn while the counter is below the grid width. When the counter reaches the width,
        /// that channel's trace is cleared and restarts at x = 10, so the next tick draws to x =
        /// 11. dEa_Y is not reset, so the new sweep begins at the last level.
        /// </summary>
        private void vDrawElectrodeSignals(object sender, EventArgs e)
        {
            numberEa = numberEa + 1;
            if (numberEa < grid1.Width)
            {
                DrawElecEa((int)pntElecEa.X, (int)pntElecEa.Y, uint.MaxValue);
                pntElecEa.X = pntElecEa.X + numberEa;
            }
            else
            {
                ClearEaSignal();
                numberEa = 10;
                dEa_X = 10;
            }

            numberEb = numberEb + 1;
            if (numberEb < grid2.Width)
            {
                DrawElecEb((int)pntElecEb.X, (int)pntElecEb.Y, uint.MaxValue);
                pntElecEb.X = pntElecEb.X + numberEb;                
            }
            else
            {
                ClearEbSignal();
                numberEb = 10;
                dEb_X = 10;
            }        
        }

        /// <summary>
        /// Sets the axis labels to 0..100 in steps of 20 when unzoomed, or 0..40 in steps of 8 when
        /// zoomed. It also moves the OnCH/HiCH markers and rescales the slider maxima, then redraws
        /// all four threshold markers.
        /// </summary>
        private void UpdateEle()
        {
            if (cb_Zoom.IsChecked == false)
            {
                lbl_Channel_Ea.Visibility = System.Windows.Visibility.Hidden;
                lbl_Channel_Eb.Visibility = System.Windows.Visibility.Hidden;
                label18.Content = "0";
                label6.Content = "0";
                label12.Content = "0";
                label32.Content = "0";
                label38.Content = "0";
                label44.Content = "0";
                label17.Content = "20";
                label5.Content = "20";
                label11.Content = "20";
                label31.Content = "20";
                label37.Content = "20";
                label43.Content = "20";
                label16.Content = "40";
                label4.Content = "40";
                label10.Content = "40";
                label30.Content = "40";
                label36.Content = "40";
                label42.Content = "40";
                label15.Content = "60";
                label3.Content = "60";
                label9.Content = "60";
                label29.Content = "60";
                label35.Content = "60";
                label41.Content = "60";
                label14.Content = "80";
                label2.Content = "80";
                label8.Content = "80";
                label28.Content = "80";
                label34.Content = "80";
                label40.Content = "80";
                label13.Content = "100";
                label1.Content = "100";
                label7.Content = "100";
                label27.Content = "100";
                label33.Content = "100";
                label39.Content = "100";

                Canvas.SetTop(OnCH1, 287);
                Canvas.SetTop(HiCH1, 241);
                Canvas.SetTop(OnCH2, 544);
                Canvas.SetTop(HiCH2, 498);
            }
            else
            {
                lbl_Channel_Ea.Visibility = System.Windows.Visibility.Visible;
                lbl_Channel_Eb.Visibility = System.Windows.Visibility.Visible;
                label18.Content = "0";
                label6.Content = "0";
                label12.Content = "0";
                label32.Content = "0";
                label38.Content = "0";
                label44.Content = "0";
                label17.Content = "8";
                label5.Content = "8";
                label11.Content = "8";
                label31.Content = "8";
                label37.Content = "8";
                label43.Content = "8";
                label16.Content = "16";
                label4.Content = "16";
                label10.Content = "16";
                label30.Content = "16";
                label36.Content = "16";
                label42.Content = "16";
                label15.Content = "24";
                label3.Content = "24";
                label9.Content = "24";
                label29.Content = "24";
                label35.Content = "24";
                label41.Content = "24";
                label14.Content = "32";
                label2.Content = "32";
                label8.Content = "32";
                label28.Content = "32";
                label34.Content = "32";
                label40.Content = "32";
                label13.Content = "40";
                label1.Content = "40";
                label7.Content = "40";
                label27.Content = "40";
                label33.Content = "40";
                label39.Content = "40";

                Canvas.SetTop(OnCH1, 249);
                Canvas.SetTop(HiCH1, 135);
                Canvas.SetTop(OnCH2, 507);
                Canvas.SetTop(HiCH2, 391);
            }

            // The maximum is bZoom percent of 255. For example, a bZoom of 40 gives
            // Math.Round(102.0) = 102 and a bZoom of 100 gives 255.
            EaON.Maximum = Math.Round(GlobalClass.bZoom * 2.55);
            EaCOCON.Maximum = Math.Round(GlobalClass.bZoom * 2.55);
            EbON.Maximum = Math.Round(GlobalClass.bZoom * 2.55);
            EbCOCON.Maximum = Math.Round(GlobalClass.bZoom * 2.55);

            // Re-places every marker and label, because their heights depend on bZoom.
            UpdateEaON();
            UpdateEbON();
            UpdateEaCOCON();
            UpdateEbCOCON();
        }

        private void Cb_Zoom_Click(object sender, RoutedEventArgs e)
        {

        }
    }
}
