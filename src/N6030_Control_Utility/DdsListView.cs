using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace N6030_Control_Utility
{
	/// <summary>
	/// The DDS sequence table: one row per DdsPacket of the sequence, in the
	/// units of formDdsSequenceInput's first state (MHz, MHz/us, FS, FS/us).
	/// A value out of the module's range shows as "Invalid".
	/// </summary>
	public class DdsListView : System.Windows.Forms.ListView
	{
		private const double FreqUnit = 1e6;	/* MHz */
		private const double TimeUnit = 1e-6;	/* us */

		public DdsListView()
		{
			this.Columns.Add("Segment", 64, HorizontalAlignment.Left);
			this.Columns.Add("Loop Count", 80, HorizontalAlignment.Right);
			this.Columns.Add("Start Freq (MHz)", 112, HorizontalAlignment.Right);
			this.Columns.Add("End Freq (MHz)", 104, HorizontalAlignment.Right);
			this.Columns.Add("Freq Slope (MHz/us)", 128, HorizontalAlignment.Right);
			this.Columns.Add("Start Amp (FS)", 96, HorizontalAlignment.Right);
			this.Columns.Add("End Amp (FS)", 88, HorizontalAlignment.Right);
			this.Columns.Add("Amp Slope (FS/us)", 120, HorizontalAlignment.Right);
			this.Columns.Add("Phase (deg)", 80, HorizontalAlignment.Right);
		}

		/// <summary>
		/// Refills the table from a list of DdsPacket, in order.
		/// </summary>
		public void ReplacePackets(ArrayList packets)
		{
			this.BeginUpdate();
			this.Items.Clear();
			foreach (DdsPacket packet in packets)
			{
				ListViewItem item = new ListViewItem(packet.SegmentId.ToString());
				item.SubItems.Add(packet.LoopCount.ToString());
				item.SubItems.Add(FormatValue(packet.StartFreq / FreqUnit));
				item.SubItems.Add(FormatValue(packet.EndFreq / FreqUnit));
				item.SubItems.Add(FormatValue(packet.FreqSlope * TimeUnit / FreqUnit));
				item.SubItems.Add(FormatValue(packet.StartAmp));
				item.SubItems.Add(FormatValue(packet.EndAmp));
				item.SubItems.Add(FormatValue(packet.AmpSlope * TimeUnit));
				// The phase only matters where it is reset.
				item.SubItems.Add(packet.InitPhase ? FormatValue(packet.Phase) : "-");
				item.ForeColor = packet.DataValid ? Color.Black : Color.Red;
				item.BackColor = Color.White;
				this.Items.Add(item);
			}
			this.EndUpdate();
		}

		private static string FormatValue(double value)
		{
			if (double.IsNaN(value))
			{
				return "Invalid";
			}
			return value.ToString("G9", CultureInfo.CurrentCulture);
		}
	}
}
