/*
 * Reads the form's radio buttons, mode combo box and check boxes, plus shared settings held in
 * GlobalClass, and packs them into three parameter blocks. Each block is kept twice: as an
 * uppercase hex string in Block1, Block2 and Block3, and as raw bytes in GlobalClass.bDataBlock1,
 * bDataBlock2 and bDataBlock3. bCollectTxData fills every byte in a fixed order and only then
 * calls bAssembleParameter1 and Coms.Instance.bAssembleTxDataBlocks, so those two calls see
 * complete arrays. When Logs.bEnableTxLogFiles is set, it also writes a readable dump of every
 * field to TxData.txt. vDisplayBlocks turns a received byte array into hex and shows it in a
 * message box.
 */
using System;
using System.IO;
using System.Management;      // System.Management.dll loaded into references explicitly to Build section of Project Properties
using System.Windows.Forms;           // System.Window.Forms.dll

namespace synoRix
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class BBMainForm : System.Windows.Forms.Form
	{
		#region Methods
		#region bCollectTxData() - Collect Data from GUI
		/// <summary>
		/// Returns true only when all three blocks are filled, both assembly calls succeed and any
		/// log file has been written. An assembly failure shows a message box and returns false.
		/// Any exception is swallowed by the catch at the end, which also returns false.
		/// </summary>
		public bool bCollectTxData()
		// Move Transmission data from GUI to Global variables
		//
		// Returns: Boolean - True when we have completed building the data packet for transmission
		{
			// ----------------------------
			// Assemble Tx Data for Block 1
			// ----------------------------
			try
			{
				// Clearing the string first keeps repeated calls from appending to the last
				// packet. Each one-byte field then adds two hex characters and each two-byte field
				// adds four.
				Block1 = "";
				
				// Mode - byte 0
				if (rb_SingleSite.Checked && cb_Modes.SelectedIndex == 0)
				{Mode = Mode_0;}
				
				// Together with the test above, these six tests are independent ifs rather than
				// else-ifs. When no pair matches, for example Dual Site with combo index 2 or 3,
				// the field Mode keeps whatever value the previous call left in it.
				if (rb_SingleSite.Checked && cb_Modes.SelectedIndex == 1)
				{Mode = Mode_1;}
				
				if (rb_SingleSite.Checked && cb_Modes.SelectedIndex == 2)
				{Mode = Mode_2;}
				
				if (rb_SingleSite.Checked && cb_Modes.SelectedIndex == 3)
				{Mode = Mode_3;}
				
				// Dual Site offers only combo indexes 0 and 1, which map to Mode_4 and Mode_5.
				if (rb_DualSite.Checked && cb_Modes.SelectedIndex == 0)
				{Mode = Mode_4;}
				
				if (rb_DualSite.Checked && cb_Modes.SelectedIndex == 1)
				{Mode = Mode_5;}
				
				// This line assigns rather than appends, so it starts the string. X2 gives two
				// uppercase hex digits for values 0 to 255; for example, a Mode of 5 becomes "05".
				Block1 = Mode.ToString("X2");
					 
				// The cast keeps the low 8 bits of Mode.
				GlobalClass.bDataBlock1[0] = (byte)Mode;
				
				// Maskable Electrode Selection - Byte 1
				int EMG_sel = 0;
				// Picks the electrode selection code from the mode, the transducer and
				// rb_Electrode_A. In every branch, electrode A gives an even code and any other
				// choice gives the next odd code. If Mode or the transducer matches none of the
				// tests, EMG_sel stays 0.
				switch (Mode)
				{ // Write value for Gate Sig
					// Mode_0 uses the codes 0/1 for electrodes, 4/5 for linear and 8/9 for FSR.
					case Mode_0:  		
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES)
						{
							if (rb_Electrode_A.Checked)
							{EMG_sel = 0;}
							else
							{EMG_sel = 1;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 4;}
							else
							{EMG_sel = 5;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_FSR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 8;}
							else
							{EMG_sel = 9;}
						}
						break;

					case Mode_1:   // non-opposed primary non-opposed secondary 
					// Mode_1 and Mode_2 share one table: 2/3 for electrodes, 6/7 for linear and
					// 10/11 for FSR.
					case Mode_2:  
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES)
						{
							if (rb_Electrode_A.Checked)
							{EMG_sel = 2;}
							else
							{EMG_sel = 3;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 6;}
							else
							{EMG_sel = 7;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_FSR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 10;}
							else
							{EMG_sel = 11;}
						}
						break;       
					
					// With electrodes, Mode_3 also depends on the control style: rb_Threshold
					// gives 0/1 and rb_Proportional gives 2/3. If neither is checked, the linear
					// and FSR tests also fail and the code stays 0.
					case Mode_3:  
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES && rb_Threshold.Checked)
						{
							if (rb_Electrode_A.Checked == true)
							{EMG_sel = 0;}
							else
							{EMG_sel = 1;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES && rb_Proportional.Checked)
						{
							if (rb_Electrode_A.Checked == true)
							{EMG_sel = 2;}
							else
							{EMG_sel = 3;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 6;}
							else
							{EMG_sel = 7;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_FSR)
						{
							if (rb_Electrode_A.Checked) 
							{EMG_sel = 10;}
							else
							{EMG_sel = 11;}
						}
						break;
					
					// Mode_4 and Mode_5 use exactly the same table as Mode_3.
					case Mode_4:
					case Mode_5:
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES && rb_Threshold.Checked)
						{
							if (rb_Electrode_A.Checked == true)
							{EMG_sel = 0;}
							else
							{EMG_sel = 1;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES && rb_Proportional.Checked)
						{
							if (rb_Electrode_A.Checked == true)
							{EMG_sel = 2;}
							else
							{EMG_sel = 3;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)
						{
							if (rb_Electrode_A.Checked)
							{EMG_sel = 6;}
							else
							{EMG_sel = 7;}
						}
						else
						if (GlobalClass.Transducer == GlobalClass.TD_FSR)
						{
							if (rb_Electrode_A.Checked)
							{EMG_sel = 10;}
							else
							{EMG_sel = 11;}
						}
						break;
				}
				// Byte 1
				Block1 += EMG_sel.ToString("X2");
				// Byte 1 goes to the array right after its two hex characters, so string position
				// and array index stay in step.
				GlobalClass.bDataBlock1[1] = (byte)EMG_sel;

				// Non-Opposed Primary
				int nonOppPri = 0;
				// The 25 tests encode the pair as default index times 5 plus alternate index, with
				// Key=0, Finger=1, Mouse=2, Column=3 and Relaxed=4. For example, default Mouse
				// with alternate Column gives 2*5+3 = 13, which is sent as "0D". The range is 0 to
				// 24. Every test runs, so if several pairs matched, the last one wins; if none
				// matched, the value is 0.
				if (rb_NonOppPriDft_Key.Checked && rb_NonOppPriAlt_Key.Checked)
				{nonOppPri = 0;}
				
				if (rb_NonOppPriDft_Key.Checked && rb_NonOppPriAlt_Finger.Checked)
				{nonOppPri = 1;}
				
				if (rb_NonOppPriDft_Key.Checked && rb_NonOppPriAlt_Mouse.Checked)
				{nonOppPri = 2;}
				
				if (rb_NonOppPriDft_Key.Checked && rb_NonOppPriAlt_Column.Checked)
				{nonOppPri = 3;}
				
				if (rb_NonOppPriDft_Key.Checked && rb_NonOppPriAlt_Relaxed.Checked)
				{nonOppPri = 4;}
				
				if (rb_NonOppPriDft_Finger.Checked && rb_NonOppPriAlt_Key.Checked)
				{nonOppPri = 5;}
				
				if (rb_NonOppPriDft_Finger.Checked && rb_NonOppPriAlt_Finger.Checked)
				{nonOppPri = 6;}
				
				if (rb_NonOppPriDft_Finger.Checked && rb_NonOppPriAlt_Mouse.Checked)
				{nonOppPri = 7;}
				
				if (rb_NonOppPriDft_Finger.Checked && rb_NonOppPriAlt_Column.Checked)
				{nonOppPri = 8;}
				
				if (rb_NonOppPriDft_Finger.Checked && rb_NonOppPriAlt_Relaxed.Checked)
				{nonOppPri = 9;}
				
				if (rb_NonOppPriDft_Mouse.Checked && rb_NonOppPriAlt_Key.Checked)
				{nonOppPri = 10;}
				
				if (rb_NonOppPriDft_Mouse.Checked && rb_NonOppPriAlt_Finger.Checked)
				{nonOppPri = 11;}
				
				if (rb_NonOppPriDft_Mouse.Checked && rb_NonOppPriAlt_Mouse.Checked)
				{nonOppPri = 12;}
				
				if (rb_NonOppPriDft_Mouse.Checked && rb_NonOppPriAlt_Column.Checked)
				{nonOppPri = 13;}
				
				if (rb_NonOppPriDft_Mouse.Checked && rb_NonOppPriAlt_Relaxed.Checked)
				{nonOppPri = 14;}
				
				if (rb_NonOppPriDft_Column.Checked && rb_NonOppPriAlt_Key.Checked)
				{nonOppPri = 15;}
				
				if (rb_NonOppPriDft_Column.Checked && rb_NonOppPriAlt_Finger.Checked)
				{nonOppPri = 16;}
				
				if (rb_NonOppPriDft_Column.Checked && rb_NonOppPriAlt_Mouse.Checked)
				{nonOppPri = 17;}
				
				if (rb_NonOppPriDft_Column.Checked && rb_NonOppPriAlt_Column.Checked)
				{nonOppPri = 18;}
				
				if (rb_NonOppPriDft_Column.Checked && rb_NonOppPriAlt_Relaxed.Checked)
				{nonOppPri = 19;}
				
				if (rb_NonOppPriDft_Relaxed.Checked && rb_NonOppPriAlt_Key.Checked)
				{nonOppPri = 20;}
				
				if (rb_NonOppPriDft_Relaxed.Checked && rb_NonOppPriAlt_Finger.Checked)
				{nonOppPri = 21;}
				
				if (rb_NonOppPriDft_Relaxed.Checked && rb_NonOppPriAlt_Mouse.Checked)
				{nonOppPri = 22;}
				
				if (rb_NonOppPriDft_Relaxed.Checked && rb_NonOppPriAlt_Column.Checked)
				{nonOppPri = 23;}
				
				if (rb_NonOppPriDft_Relaxed.Checked && rb_NonOppPriAlt_Relaxed.Checked)
				{nonOppPri = 24;}

				// Byte 2
				Block1 += nonOppPri.ToString("X2");
				GlobalClass.bDataBlock1[2] = (byte)nonOppPri;

				// Non-Opposed Secondary
				int nonOppSec = 0;
				// Same default*5+alternate scheme and button order as the primary value, applied
				// to the secondary radio buttons.
				if (rb_NonOppSecDft_Key.Checked && rb_NonOppSecAlt_Key.Checked)
				{nonOppSec = 0;}
				
				if (rb_NonOppSecDft_Key.Checked && rb_NonOppSecAlt_Finger.Checked)
				{nonOppSec = 1;}
				
				if (rb_NonOppSecDft_Key.Checked && rb_NonOppSecAlt_Mouse.Checked)
				{nonOppSec = 2;}
				
				if (rb_NonOppSecDft_Key.Checked && rb_NonOppSecAlt_Column.Checked)
				{nonOppSec = 3;}
				
				if (rb_NonOppSecDft_Key.Checked && rb_NonOppSecAlt_Relaxed.Checked)
				{nonOppSec = 4;}
				
				if (rb_NonOppSecDft_Finger.Checked && rb_NonOppSecAlt_Key.Checked)
				{nonOppSec = 5;}
				
				if (rb_NonOppSecDft_Finger.Checked && rb_NonOppSecAlt_Finger.Checked)
				{nonOppSec = 6;}
				
				if (rb_NonOppSecDft_Finger.Checked && rb_NonOppSecAlt_Mouse.Checked)
				{nonOppSec = 7;}
				
				if (rb_NonOppSecDft_Finger.Checked && rb_NonOppSecAlt_Column.Checked)
				{nonOppSec = 8;}
				
				if (rb_NonOppSecDft_Finger.Checked && rb_NonOppSecAlt_Relaxed.Checked)
				{nonOppSec = 9;}
				
				if (rb_NonOppSecDft_Mouse.Checked && rb_NonOppSecAlt_Key.Checked)
				{nonOppSec = 10;}
				
				if (rb_NonOppSecDft_Mouse.Checked && rb_NonOppSecAlt_Finger.Checked)
				{nonOppSec = 11;}
				
				if (rb_NonOppSecDft_Mouse.Checked && rb_NonOppSecAlt_Mouse.Checked)
				{nonOppSec = 12;}
				
				if (rb_NonOppSecDft_Mouse.Checked && rb_NonOppSecAlt_Column.Checked)
				{nonOppSec = 13;}
				
				if (rb_NonOppSecDft_Mouse.Checked && rb_NonOppSecAlt_Relaxed.Checked)
				{nonOppSec = 14;}
				
				if (rb_NonOppSecDft_Column.Checked && rb_NonOppSecAlt_Key.Checked)
				{nonOppSec = 15;}
				
				if (rb_NonOppSecDft_Column.Checked && rb_NonOppSecAlt_Finger.Checked)
				{nonOppSec = 16;}
				
				if (rb_NonOppSecDft_Column.Checked && rb_NonOppSecAlt_Mouse.Checked)
				{nonOppSec = 17;}
				
				if (rb_NonOppSecDft_Column.Checked && rb_NonOppSecAlt_Column.Checked)
				{nonOppSec = 18;}
				
				if (rb_NonOppSecDft_Column.Checked && rb_NonOppSecAlt_Relaxed.Checked)
				{nonOppSec = 19;}
				
				if (rb_NonOppSecDft_Relaxed.Checked && rb_NonOppSecAlt_Key.Checked)
				{nonOppSec = 20;}
				
				if (rb_NonOppSecDft_Relaxed.Checked && rb_NonOppSecAlt_Finger.Checked)
				{nonOppSec = 21;}
				
				if (rb_NonOppSecDft_Relaxed.Checked && rb_NonOppSecAlt_Mouse.Checked)
				{nonOppSec = 22;}
				
				if (rb_NonOppSecDft_Relaxed.Checked && rb_NonOppSecAlt_Column.Checked)
				{nonOppSec = 23;}
				
				if (rb_NonOppSecDft_Relaxed.Checked && rb_NonOppSecAlt_Relaxed.Checked)
				{nonOppSec = 24;}

				// Byte 3
				Block1 += nonOppSec.ToString("X2");
				GlobalClass.bDataBlock1[3] = (byte)nonOppSec;

				// Opposed Primary
				int OppPri = 0;
				// Same scheme with Tripod=0, Power=1, Trigger=2, PrecOpen=3 and PrecClose=4. For
				// example, default Trigger with alternate PrecOpen gives 2*5+3 = 13.
				if (rb_OppPriDft_Tripod.Checked && rb_OppPriAlt_Tripod.Checked)
				{OppPri = 0;}
				
				if (rb_OppPriDft_Tripod.Checked && rb_OppPriAlt_Power.Checked)
				{OppPri = 1;}
				
				if (rb_OppPriDft_Tripod.Checked && rb_OppPriAlt_Trigger.Checked)
				{OppPri = 2;}
				
				if (rb_OppPriDft_Tripod.Checked && rb_OppPriAlt_PrecOpen.Checked)
				{OppPri = 3;}
				
				if (rb_OppPriDft_Tripod.Checked && rb_OppPriAlt_PrecClose.Checked)
				{OppPri = 4;}
				
				if (rb_OppPriDft_Power.Checked && rb_OppPriAlt_Tripod.Checked)
				{OppPri = 5;}
				
				if (rb_OppPriDft_Power.Checked && rb_OppPriAlt_Power.Checked)
				{OppPri = 6;}
				
				if (rb_OppPriDft_Power.Checked && rb_OppPriAlt_Trigger.Checked)
				{OppPri = 7;}
				
				if (rb_OppPriDft_Power.Checked && rb_OppPriAlt_PrecOpen.Checked)
				{OppPri = 8;}
				
				if (rb_OppPriDft_Power.Checked && rb_OppPriAlt_PrecClose.Checked)
				{OppPri = 9;}
				
				if (rb_OppPriDft_Trigger.Checked && rb_OppPriAlt_Tripod.Checked)
				{OppPri = 10;}
				
				if (rb_OppPriDft_Trigger.Checked && rb_OppPriAlt_Power.Checked)
				{OppPri = 11;}
				
				if (rb_OppPriDft_Trigger.Checked && rb_OppPriAlt_Trigger.Checked)
				{OppPri = 12;}
				
				if (rb_OppPriDft_Trigger.Checked && rb_OppPriAlt_PrecOpen.Checked)
				{OppPri = 13;}
				
				if (rb_OppPriDft_Trigger.Checked && rb_OppPriAlt_PrecClose.Checked)
				{OppPri = 14;}
				
				if (rb_OppPriDft_PrecOpen.Checked && rb_OppPriAlt_Tripod.Checked)
				{OppPri = 15;}
				
				if (rb_OppPriDft_PrecOpen.Checked && rb_OppPriAlt_Power.Checked)
				{OppPri = 16;}
				
				if (rb_OppPriDft_PrecOpen.Checked && rb_OppPriAlt_Trigger.Checked)
				{OppPri = 17;}
				
				if (rb_OppPriDft_PrecOpen.Checked && rb_OppPriAlt_PrecOpen.Checked)
				{OppPri = 18;}
				
				if (rb_OppPriDft_PrecOpen.Checked && rb_OppPriAlt_PrecClose.Checked)
				{OppPri = 19;}
				
				if (rb_OppPriDft_PrecClose.Checked && rb_OppPriAlt_Tripod.Checked)
				{OppPri = 20;}
				
				if (rb_OppPriDft_PrecClose.Checked && rb_OppPriAlt_Power.Checked)
				{OppPri = 21;}
				
				if (rb_OppPriDft_PrecClose.Checked && rb_OppPriAlt_Trigger.Checked)
				{OppPri = 22;}
				
				if (rb_OppPriDft_PrecClose.Checked && rb_OppPriAlt_PrecOpen.Checked)
				{OppPri = 23;}
				
				if (rb_OppPriDft_PrecClose.Checked && rb_OppPriAlt_PrecClose.Checked)
				{OppPri = 24;}
				// Here the array slot is written before the hex string. The two are independent,
				// but the string must still be appended before byte 5 to keep byte order.
				GlobalClass.bDataBlock1[4] = (byte)OppPri;

				// Byte 4
				Block1 += OppPri.ToString("X2");

				// Opposed Secondary
				int OppSec = 0;
				// Same Tripod-to-PrecClose encoding as the opposed primary value, read from the
				// secondary buttons.
				if (rb_OppSecDft_Tripod.Checked && rb_OppSecAlt_Tripod.Checked)
				{OppSec = 0;}
				
				if (rb_OppSecDft_Tripod.Checked && rb_OppSecAlt_Power.Checked)
				{OppSec = 1;}
				
				if (rb_OppSecDft_Tripod.Checked && rb_OppSecAlt_Trigger.Checked)
				{OppSec = 2;}
				
				if (rb_OppSecDft_Tripod.Checked && rb_OppSecAlt_PrecOpen.Checked)
				{OppSec = 3;}
				
				if (rb_OppSecDft_Tripod.Checked && rb_OppSecAlt_PrecClose.Checked)
				{OppSec = 4;}
				
				if (rb_OppSecDft_Power.Checked && rb_OppSecAlt_Tripod.Checked)
				{OppSec = 5;}
				
				if (rb_OppSecDft_Power.Checked && rb_OppSecAlt_Power.Checked)
				{OppSec = 6;}
				
				if (rb_OppSecDft_Power.Checked && rb_OppSecAlt_Trigger.Checked)
				{OppSec = 7;}
				
				if (rb_OppSecDft_Power.Checked && rb_OppSecAlt_PrecOpen.Checked)
				{OppSec = 8;}
				
				if (rb_OppSecDft_Power.Checked && rb_OppSecAlt_PrecClose.Checked)
				{OppSec = 9;}
				
				if (rb_OppSecDft_Trigger.Checked && rb_OppSecAlt_Tripod.Checked)
				{OppSec = 10;}
				
				if (rb_OppSecDft_Trigger.Checked && rb_OppSecAlt_Power.Checked)
				{OppSec = 11;}
				
				if (rb_OppSecDft_Trigger.Checked && rb_OppSecAlt_Trigger.Checked)
				{OppSec = 12;}
				
				if (rb_OppSecDft_Trigger.Checked && rb_OppSecAlt_PrecOpen.Checked)
				{OppSec = 13;}
				
				if (rb_OppSecDft_Trigger.Checked && rb_OppSecAlt_PrecClose.Checked)
				{OppSec = 14;}
				
				if (rb_OppSecDft_PrecOpen.Checked && rb_OppSecAlt_Tripod.Checked)
				{OppSec = 15;}
				
				if (rb_OppSecDft_PrecOpen.Checked && rb_OppSecAlt_Power.Checked)
				{OppSec = 16;}
				
				if (rb_OppSecDft_PrecOpen.Checked && rb_OppSecAlt_Trigger.Checked)
				{OppSec = 17;}
				
				if (rb_OppSecDft_PrecOpen.Checked && rb_OppSecAlt_PrecOpen.Checked)
				{OppSec = 18;}
				
				if (rb_OppSecDft_PrecOpen.Checked && rb_OppSecAlt_PrecClose.Checked)
				{OppSec = 19;}
				
				if (rb_OppSecDft_PrecClose.Checked && rb_OppSecAlt_Tripod.Checked)
				{OppSec = 20;}
				
				if (rb_OppSecDft_PrecClose.Checked && rb_OppSecAlt_Power.Checked)
				{OppSec = 21;}
				
				if (rb_OppSecDft_PrecClose.Checked && rb_OppSecAlt_Trigger.Checked)
				{OppSec = 22;}
				
				if (rb_OppSecDft_PrecClose.Checked && rb_OppSecAlt_PrecOpen.Checked)
				{OppSec = 23;}
				
				if (rb_OppSecDft_PrecClose.Checked && rb_OppSecAlt_PrecClose.Checked)
				{OppSec = 24;}

				// Byte 5
				Block1 += OppSec.ToString("X2");
				GlobalClass.bDataBlock1[5] = (byte)OppSec;

				// Grip Current - Byte 6
				int grip = GlobalClass.GlobalGripCurrent;
				// X2 sets a minimum of two digits, not a maximum. A value above 255 adds more
				// characters to the string while the byte keeps only the low 8 bits, so string and
				// array would then disagree.
				Block1 += grip.ToString("X2");
				GlobalClass.bDataBlock1[6] = (byte)grip;

				// Opening Speed - Byte 7
				int OpeningSpeed = GlobalClass.GlobalOpenSpeed;
				// For non-negative values, X padded to two characters gives the same text as X2;
				// for example, 7 becomes "07".
				Block1 += OpeningSpeed.ToString("X").PadLeft(2, '0');
				GlobalClass.bDataBlock1[7] = (byte)OpeningSpeed;

				// Closing Speed - Byte 8
				int ClosingSpeed = GlobalClass.GlobalCloseSpeed;
				// The X2 format already pads to two digits, so this PadLeft never changes the
				// result.
				Block1 += ClosingSpeed.ToString("X2").PadLeft(2, '0');
				GlobalClass.bDataBlock1[8] = (byte)ClosingSpeed;

				// Transducer - byte 9
				int curTransducer = 0;
				// The transducer code on the wire is 0 for electrodes, 1 for FSR and 2 for linear.
				// Any other Transducer value leaves 0.
				if (GlobalClass.Transducer == GlobalClass.TD_ELECTRODES)  //single
				{curTransducer = 0;}
				
				if (GlobalClass.Transducer == GlobalClass.TD_FSR)  //bite
				{curTransducer = 1;}
				
				if (GlobalClass.Transducer == GlobalClass.TD_LINEAR)  //dual
				{curTransducer = 2;}		
				
				Block1 += curTransducer.ToString("X2");
				GlobalClass.bDataBlock1[9] = (byte)curTransducer;

				// Electrode A Threshold ON - Byte 10
				int threshOn = GlobalClass.GlobalThreshOn1;
				// Integer division truncates toward zero; for example, 201 becomes 100.
				if (GlobalClass.Transducer == GlobalClass.TD_LINEAR) //dual
				{
					// Dual transducer thresholds are halved on a copy, so the global keeps its
					// value across sends. The same applies to the three thresholds below.
					threshOn = threshOn / 2;
					// This check only matters for a negative global; for example, -3/2 gives -1 in
					// C#, which is clamped to 0.
					if (threshOn < 0)
					{threshOn = 0;}
				}

				// The later log lines print these local values, so with a linear transducer they
				// show the halved numbers that were actually sent.
				Block1 += threshOn.ToString("X2");
				GlobalClass.bDataBlock1[10] = (byte)threshOn;

				// Electrode A Threshold MAX - Byte 11
				int threshMax = GlobalClass.GlobalThreshMax1;
				if (GlobalClass.Transducer == GlobalClass.TD_LINEAR) //dual
				{
					// Same halve-and-clamp step as threshold ON, applied to electrode A's maximum.
					threshMax = threshMax / 2;
					if (threshMax < 0)
					{threshMax = 0;}
				}

				Block1 += threshMax.ToString("X2");
				GlobalClass.bDataBlock1[11] = (byte)threshMax;

				// Electrode B Threshold ON - Byte 12
				int threshOn2 = GlobalClass.GlobalThreshOn2;
				if (GlobalClass.Transducer == GlobalClass.TD_LINEAR) //dual
				{
					// Same halve-and-clamp step for electrode B's ON threshold.
					threshOn2 = threshOn2 / 2;
					if (threshOn2 < 0)
					{threshOn2 = 0;}
				}

				Block1 += threshOn2.ToString("X2");
				GlobalClass.bDataBlock1[12] = (byte)threshOn2;

				// Electrode B Threshold MAX - Byte 13
				int threshMax2 = GlobalClass.GlobalThreshMax2;
				if (GlobalClass.Transducer == GlobalClass.TD_LINEAR) //dual
				{
					// Same halve-and-clamp step for electrode B's maximum.
					threshMax2 = threshMax2 / 2;
					if (threshMax2 < 0)
					{threshMax2 = 0;}
				}

				Block1 += threshMax2.ToString("X2");
				GlobalClass.bDataBlock1[13] = (byte)threshMax2;

				// Beeper - Byte 14
				int beeper = 0;
				// Byte 14 is 1 when the beep box is checked and 0 otherwise.
				if (cb_Beep.Checked)
				{beeper = 1;}
				else //beep disabled
				{beeper = 0;}

				Block1 += beeper.ToString("X2");
				GlobalClass.bDataBlock1[14] = (byte)beeper;

				// Vibrator - Byte 15
				int vibrator = 1;
				// Both branches assign a value, so the initial 1 never reaches the packet.
				if (cb_Vibrate.Checked)
				{vibrator = 1;}
				else //vibrate disabled
				{vibrator = 0;}

				Block1 += vibrator.ToString("X2");
				GlobalClass.bDataBlock1[15] = (byte)vibrator;
				
				// -----------------------
				// Put Data in Block 2
				// -----------------------
				Block2 = "";
		
				// Mode 12345 Switch Back Time - Byte 0
				int SwitchLimit = GlobalClass.GlobalMode15SwBackTime;
				// This starts Block2 from the switch-back time, with the same two-digit hex
				// formatting used in Block1.
				Block2 += SwitchLimit.ToString("X2").PadLeft(2, '0');
				GlobalClass.bDataBlock2[0] = (byte)SwitchLimit;

				// Mode1234 Switch Time Limit - Byte 1, 2
				int SwitchTime = GlobalClass.GlobalMode14SwTimeLim;
				// A two-byte field: X4 gives four hex digits, and the array stores the value
				// big-endian, high byte first. For example, 1500 = 0x05DC becomes "05DC" with
				// bytes 0x05 and 0xDC.
				Block2 += SwitchTime.ToString("X4").PadLeft(4, '0');
				GlobalClass.bDataBlock2[1] = (byte)(GlobalClass.GlobalMode14SwTimeLim >> 8);
				GlobalClass.bDataBlock2[2] = (byte)(GlobalClass.GlobalMode14SwTimeLim);

				// Mode 45 Auto Grip - Byte 3
				int AutoGrip = 0;
				// Only a global value of exactly 1 sends 1; any other value, such as 2, sends 0.
				if (GlobalClass.GlobalAutoGrip == 1)
				{AutoGrip = 1;}
				else
				{AutoGrip = 0;}

				Block2 += AutoGrip.ToString("X2");
				GlobalClass.bDataBlock2[3] = (byte)AutoGrip;

				// Mode 45 Signal Selection - Byte 4
				int SignalSel = 1;
				// The signal selection is always 1 and does not come from the GUI.
				Block2 += SignalSel.ToString("X2");
				// Convert.ToByte of 1 gives 1. Unlike a cast, Convert.ToByte throws for a value
				// outside 0 to 255.
				GlobalClass.bDataBlock2[4] = System.Convert.ToByte(SignalSel);

				// Mode 45 First Signal Threshold - Byte 5
				int SigThresh = GlobalClass.GlobalMode45FirstSigThresh;
				Block2 += SigThresh.ToString("X2");
				GlobalClass.bDataBlock2[5] = (byte)SigThresh;

				// BitMask - byte 6
				// Bit 0 Mode 0 Invert Signal
				// Bit 1 Deferred Reset
				// Bit 2 External Control
				int byte6 = 0;
				// Each flag is kept in its own variable so the log can show it separately. For
				// example, invert and external control set with deferred reset clear gives 0x01 |
				// 0x04 = 0x05.
				int BitInv = 0; 
				if (GlobalClass.GlobalMode0InvertSignal)
				{BitInv |= 0x01;} // 00000001
				
				byte6 |= BitInv;
				
				int BitDef = 0; 
				if (GlobalClass.bDeferredReset)
				{BitDef |= 0x02;} // 00000010
				
				byte6 |= BitDef;

				int BitExt = 0; 
				if (GlobalClass.bExternalControl)
				{BitExt |= 0x04;} // 00000100				 
				
				byte6 |= BitExt;

				Block2 += byte6.ToString("X2");
				// The whole bitmask fits in the low three bits, so this cast loses nothing.
				GlobalClass.bDataBlock2[6] = (byte)byte6;

				
				// ---------------------
				// Data Block 3
				// ---------------------
				Block3 = "";

				// Mode 1 Open Dwell Time - Byte 0
				Int16 DwellTime = System.Convert.ToInt16(GlobalClass.GlobalMode1OpenDwellTime);
				// The Convert.ToInt16 call above throws if the global does not fit a signed 16-bit
				// value. That exception reaches the catch, and the method returns false. This line
				// still sends only the low byte.
				Block3 += DwellTime.ToString("X").PadLeft(2, '0');
				GlobalClass.bDataBlock3[0] = (byte)DwellTime;

				// Mode 1 Close Dwell Time - Byte 1, 2
				Int16 CDwellTime = System.Convert.ToInt16(GlobalClass.GlobalMode1CloseDwellTime);
				Block3 += CDwellTime.ToString("X").PadLeft(4, '0');
				// Big-endian again. For example, 600 = 0x0258 becomes "0258" with bytes 0x02 and
				// 0x58.
				GlobalClass.bDataBlock3[1] = (byte)(CDwellTime >> 8);
				GlobalClass.bDataBlock3[2] = (byte)(CDwellTime);

				// Mode 2 Dwell Threshold - Byte 3
				Int16 _DwellThresh = System.Convert.ToInt16(GlobalClass.GlobalMode2DwellThresh);
				Block3 += _DwellThresh.ToString("X").PadLeft(2, '0');
				// Like the open dwell time, this single-byte field keeps only the low 8 bits of
				// the Int16.
				GlobalClass.bDataBlock3[3] = (byte)_DwellThresh;

				// Mode 2 Dwell Time - Byte 4
				Int16 _DwellTime = System.Convert.ToInt16(GlobalClass.GlobalMode2DwellTime);
				Block3 += _DwellTime.ToString("X").PadLeft(2, '0');
				GlobalClass.bDataBlock3[4] = (byte)_DwellTime;

				// Mode 3 Direction Change Time - Byte 5, 6
				Int16 DirTime = System.Convert.ToInt16(GlobalClass.GlobalMode3DirChangeTime);
				Block3 += DirTime.ToString("X").PadLeft(4, '0');
				// Same high-byte-first split as the close dwell time.
				GlobalClass.bDataBlock3[5] = (byte)(DirTime >> 8);
				GlobalClass.bDataBlock3[6] = (byte)(DirTime);

				// Mode 5 CoCon Setting Electrode A - Byte 7
				int ConThresh1 = GlobalClass.GlobalCoconThreshold1;
				Block3 += ConThresh1.ToString("X").PadLeft(2, '0');
				// The array reads the global directly while the string uses the local copy made
				// just above; both hold the same number here.
				GlobalClass.bDataBlock3[7] = (byte)GlobalClass.GlobalCoconThreshold1;		

				// Mode 5 CoCon Setting Electrode B - Byte 8
				int ConThresh2 = GlobalClass.GlobalCoconThreshold2;
				Block3 += ConThresh2.ToString("X").PadLeft(2, '0');
				GlobalClass.bDataBlock3[8] = (byte)GlobalClass.GlobalCoconThreshold2;

				// Mode 5 CoCon Setting Time Limit - Byte 9, 10
				int CCTimeLim = GlobalClass.GlobalCoconSpace;
				// PadLeft(4) makes small values fill the full two-byte field; for example, 250
				// becomes "00FA".
				Block3 += CCTimeLim.ToString("X").PadLeft(4, '0');
				GlobalClass.bDataBlock3[9] = (byte)(GlobalClass.GlobalCoconSpace >> 8);
				GlobalClass.bDataBlock3[10] = (byte)(GlobalClass.GlobalCoconSpace);

				// The || operator short-circuits. bAssembleParameter1 runs first, and the Coms
				// call runs only if it returned true. On either failure, the method returns before
				// any log text is built or written.
				if (!bAssembleParameter1()|| !Coms.Instance.bAssembleTxDataBlocks())
				{
					MessageBox.Show("There was an error while assembling data packets", GlobalClass.sErrMsgTitle);
					return false;
				}
				
				

				// === Save the Data Blocks on File for Debug
				string sDataTmp = string.Format("Mode                                     {0}\t(0x{1})\r\n", Mode.ToString().PadLeft(4, ' '), Mode.ToString("X2"));
				// Each dump line pads the decimal value to four characters and adds the hex value
				// in parentheses. For example, a Mode of 5 prints as "   5\t(0x05)". These strings
				// are built even when file logging is off.
				sDataTmp += string.Format("Electrode Selection                      {0}\t(0x{1})\r\n", EMG_sel.ToString().PadLeft(4, ' '), EMG_sel.ToString("X2"));
				sDataTmp += string.Format("Transducer Type                          {0}\t(0x{1})\r\n\n", curTransducer.ToString().PadLeft(4, ' '), curTransducer.ToString("X2"));

				sDataTmp += string.Format("Non-Opposed Primary                      {0}\t(0x{1})\r\n", nonOppPri.ToString().PadLeft(4, ' '), nonOppPri.ToString("X2"));
				sDataTmp += string.Format("Non-Opposed Secondary                    {0}\t(0x{1})\r\n", nonOppSec.ToString().PadLeft(4, ' '), nonOppSec.ToString("X2"));
				sDataTmp += string.Format("Opposed Primary                          {0}\t(0x{1})\r\n", OppPri.ToString().PadLeft(4, ' '), OppPri.ToString("X2"));
				sDataTmp += string.Format("Opposed Secondary                        {0}\t(0x{1})\r\n\n", OppSec.ToString().PadLeft(4, ' '), OppSec.ToString("X2"));

				sDataTmp += string.Format("Grip Current                             {0}\t(0x{1})\r\n\n", grip.ToString().PadLeft(4, ' '), grip.ToString("X2"));

				sDataTmp += string.Format("Opening Speed                            {0}\t(0x{1})\r\n", OpeningSpeed.ToString().PadLeft(4, ' '), OpeningSpeed.ToString("X2"));
				sDataTmp += string.Format("Closing Speed                            {0}\t(0x{1})\r\n\n", ClosingSpeed.ToString().PadLeft(4, ' '), ClosingSpeed.ToString("X2"));

				sDataTmp += string.Format("Electrode A Threshold ON                 {0}\t(0x{1})\r\n", threshOn.ToString().PadLeft(4, ' '), threshOn.ToString("X2"));
				sDataTmp += string.Format("Electrode A Threshold MAX                {0}\t(0x{1})\r\n", threshMax.ToString().PadLeft(4, ' '), threshMax.ToString("X2"));
				sDataTmp += string.Format("Electrode B Threshold ON                 {0}\t(0x{1})\r\n", threshOn2.ToString().PadLeft(4, ' '), threshOn2.ToString("X2"));
				sDataTmp += string.Format("Electrode B Threshold MAX                {0}\t(0x{1})\r\n", threshMax2.ToString().PadLeft(4, ' '), threshMax2.ToString("X2"));
				sDataTmp += string.Format("Beeper                                   {0}\t(0x{1})\r\n\n", beeper.ToString().PadLeft(4, ' '), beeper.ToString("X2"));

				sDataTmp += string.Format("Vibrator                                 {0}\t(0x{1})\r\n", vibrator.ToString().PadLeft(4, ' '), vibrator.ToString("X2"));

				// Second buffer of comment data
				string sDataTmp2 = string.Format("Mode 12345 Switch Back Time (ms)         {0}\t(0x{1})\r\n", SwitchLimit.ToString().PadLeft(4, ' '), SwitchLimit.ToString("X2"));
				// The switch time limit is shown with four hex digits to match its two-byte field.
				sDataTmp2 += string.Format("Mode 1234 Switch Time Limit (ms)         {0}\t(0x{1})\r\n", SwitchTime.ToString().PadLeft(4, ' '), SwitchTime.ToString("X4"));

				sDataTmp2 += string.Format("Mode 45 Auto Grip                        {0}\t(0x{1})\r\n", AutoGrip.ToString().PadLeft(4, ' '), AutoGrip.ToString("X2"));
				sDataTmp2 += string.Format("Mode 45 Signal Select                    {0}\t(0x{1})\r\n", SignalSel.ToString().PadLeft(4, ' '), SignalSel.ToString("X2"));
				sDataTmp2 += string.Format("Mode 45 First Signal Threshold           {0}\t(0x{1})\r\n", SigThresh.ToString().PadLeft(4, ' '), SigThresh.ToString("X2"));
				// The whole mask is printed first, followed by one line per bit.
				sDataTmp2 += string.Format("Byte 6 BitMask                           {0}\t(0x{1})\r\n", byte6.ToString().PadLeft(4, ' '), byte6.ToString("X2"));
				// Each bit line shows its masked value, not 0 or 1; for example, a set Deferred
				// Reset prints 2 (0x02).
				sDataTmp2 += string.Format(" Bit 0 - Mode 0 Invert Signal            {0}\t(0x{1})\r\n", BitInv.ToString().PadLeft(4, ' '), BitInv.ToString("X2"));
				sDataTmp2 += string.Format(" Bit 1 - Deferred Reset                  {0}\t(0x{1})\r\n", BitDef.ToString().PadLeft(4, ' '), BitDef.ToString("X2"));
				sDataTmp2 += string.Format(" Bit 2 - External Control                {0}\t(0x{1})\r\n", BitExt.ToString().PadLeft(4, ' '), BitExt.ToString("X2"));

				// Third buffer of comment data
				string sDataTmp3 = string.Format("Mode 1 Open Dwell Time (ms)              {0}\t(0x{1})\r\n", DwellTime.ToString().PadLeft(4, ' '), DwellTime.ToString("X2"));
				// The close dwell time is shown with four hex digits to match its two-byte field.
				sDataTmp3 += string.Format("Mode 1 Close Dwell Time (ms)             {0}\t(0x{1})\r\n", CDwellTime.ToString().PadLeft(4, ' '), CDwellTime.ToString("X4"));

				sDataTmp3 += string.Format("Mode 2 Dwell Threshold                   {0}\t(0x{1})\r\n", _DwellThresh.ToString().PadLeft(4, ' '), _DwellThresh.ToString("X2"));
				sDataTmp3 += string.Format("Mode 2 Dwell Time (ms)                   {0}\t(0x{1})\r\n", _DwellTime.ToString().PadLeft(4, ' '), _DwellTime.ToString("X2"));

				// The direction change time is shown with four hex digits to match its two-byte
				// field.
				sDataTmp3 += string.Format("Mode 3 Direction Change Time (ms)        {0}\t(0x{1})\r\n", DirTime.ToString().PadLeft(4, ' '), DirTime.ToString("X4"));

				sDataTmp3 += string.Format("Mode 5 Electrode Ea CoCon Threshold      {0}\t(0x{1})\r\n", ConThresh1.ToString().PadLeft(4, ' '), ConThresh1.ToString("X2"));
				sDataTmp3 += string.Format("Mode 5 Electrode Eb CoCon Threshold      {0}\t(0x{1})\r\n", ConThresh2.ToString().PadLeft(4, ' '), ConThresh2.ToString("X2"));
				// The CoCon time limit is shown with four hex digits to match its two-byte field.
				sDataTmp3 += string.Format("Mode 5 CoCon Time Limit (ms)             {0}\t(0x{1})\r\n", CCTimeLim.ToString().PadLeft(4, ' '), CCTimeLim.ToString("X4"));

				// The log path joins the application path, the logs directory and a fixed file
				// name.
				if (Logs.bEnableTxLogFiles) // If we enable debug code, we write files to hard drive
				{
					string sSaveFile = GlobalClass.sAppPath + Logs.sLogsDir + "TxData.txt";
					// The file is opened without append, so each transmission overwrites the
					// previous TxData.txt. An I/O error closes the file and lands in the catch,
					// which returns false even though the blocks were already built.
					using (System.IO.StreamWriter file = new System.IO.StreamWriter(sSaveFile))
					{
						file.WriteLine("--------------------------------------------------------");
						// The header carries the time and date formatted by the Logs helpers.
						file.WriteLine(string.Format(" Tranmission Data [galnera+ -> Hand] {0} {1}", Logs.sGetTimeAsString(4, 0), Logs.sGetDateAsString(2)));
						file.WriteLine("--------------------------------------------------------");
						// The "\n" plus the newline added by WriteLine leaves a blank line after
						// each block's hex string.
						file.WriteLine(string.Format(" Data Block 1  [{0}]\n", Block1));
						file.WriteLine(string.Format(" Data Block 2  [{0}]\n", Block2));
						file.WriteLine(string.Format(" Data Block 3  [{0}]\r\n", Block3));
						file.WriteLine("----------------\r\n [Data Block 1]\r\n----------------");
						// The three readable dumps follow in block order, each under its own
						// banner.
						file.WriteLine(sDataTmp);
						file.WriteLine("----------------\r\n [Data Block 2]\r\n----------------");
						file.WriteLine(sDataTmp2);
						file.WriteLine("----------------\r\n [Data Block 3]\r\n----------------");
						file.WriteLine(sDataTmp3);
						file.Close();
					}
					// This runs after the using block, so the file is already closed when its
					// access rights are changed.
					Logs.SetAllUserAccessRights(sSaveFile);
				} // end if (Logs.bEnableTxLogFiles)
			}// end try
			catch
			{
				// Any exception in the method lands here: a GUI read, an Int16 conversion, an
				// assembly call or the file write. Logging is switched off for later calls. No
				// message box is shown, and the block strings and arrays may be left partly
				// filled.
				Logs.bEnableTxLogFiles = false;
				return false;
			}// end catch				
			// Reached only after assembly succeeded and any logging finished without an exception.
			return true;
		}// end bCollectTxDate()
		#endregion

		#region vDisplayBlocks() - Display Blocks for TEST
		/// <summary>
		/// Shows a byte array as one hex string. A null array throws at Length, and an array
		/// shorter than three bytes throws on the datablocks[2] index.
		/// </summary>
		private void vDisplayBlocks(byte[] datablocks)
		{
			// Starting from null works, because string concatenation treats null as empty. For
			// example, bytes 0x01 and 0xAB produce "01AB".
			string DataBlock = null;
			for (int i=0; i < datablocks.Length; i++)
			{
				DataBlock+= datablocks[i].ToString("X2");
			}
			// The value named BlockNum is the high nibble of the third byte; for example, 0x25
			// gives 2.
			byte BlockNum = (byte) (datablocks[2] >> 4);
			// The error-message title is reused as the caption of this display box.
			MessageBox.Show("Received Data Block " + BlockNum.ToString() + "\n" + DataBlock , GlobalClass.sErrMsgTitle);
		} // End vDisplayBlocks(string blocks)
		#endregion
		#endregion
	} // End Main class
} // End namespace
