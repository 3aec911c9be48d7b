using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace N6030_Control_Utility.Tests
{
	/// <summary>
	/// The connect dialog and the error queue window. Forms need an X display: run under xvfb-run.
	/// </summary>
	public class DialogTests
	{
		private const string SimulatedModule = "PXI16::15::0::INSTR";

		/// <summary>
		/// Shows the connect dialog modally and clicks its OK button once it is up. When the
		/// click leaves it open, closes it as the user's Cancel would.
		/// </summary>
		private static DialogResult ConnectWith(openArbDlg dlg, string address, out bool stayedOpen)
		{
			bool open = false;
			dlg.Address = address;
			// ShowDialog blocks until the dialog closes, so the click is made from Shown, once the
			// modal loop runs.
			dlg.Shown += delegate
			{
				dlg.AcceptButton.PerformClick();
				// A result still None after OK means the dialog refused the input and is still
				// open.
				open = dlg.DialogResult == DialogResult.None;
				if (open)
				{
					// Closing a modal dialog without a result makes ShowDialog return Cancel, so
					// the test never hangs.
					dlg.Close();
				}
			};
			DialogResult result = dlg.ShowDialog();
			stayedOpen = open;
			return result;
		}

		[Fact]
		public void ConnectDialogReadsTheOptionsOfTheModuleAtTheAddress()
		{
			bool stayedOpen;
			using (openArbDlg dlg = new openArbDlg())
			{
				Assert.Equal(DialogResult.OK, ConnectWith(dlg, SimulatedModule, out stayedOpen));
				Assert.Contains("330", dlg.Options);
			}
			using (openArbDlg dlg = new openArbDlg())
			{
				// no module there: no options, so ConnectArb opens no DDS session and reports the failed connect
				Assert.Equal(DialogResult.OK, ConnectWith(dlg, "PXI99::9::0::INSTR", out stayedOpen));
				Assert.Equal("", dlg.Options);
			}
		}

		[Fact]
		public void ConnectDialogStaysOpenWithoutAnAddress()
		{
			bool stayedOpen;
			using (openArbDlg dlg = new openArbDlg())
			{
				// An address of only spaces counts as none.
				Assert.NotEqual(DialogResult.OK, ConnectWith(dlg, "  ", out stayedOpen));
				Assert.True(stayedOpen);
			}
		}

		[Fact]
		public void ErrorQueueWindowListsTheQueueAndClearEmptiesIt()
		{
			ErrorQue queue = new ErrorQue();
			queue.Add(-1074003951, "Instrument not found");
			queue.Add(12, "Waveform file could not be read");
			bool cleared = false;

			using (formErrorQue dlg = new formErrorQue())
			{
				dlg.Errors = queue;
				dlg.clearEvent += delegate { cleared = true; };
				// Single fails the test if the window ever holds more than one list.
				ListView list = dlg.Controls.OfType<ListView>().Single();
				dlg.Show();

				Assert.Equal(new[] { "-1074003951 Instrument not found", "12 Waveform file could not be read" },
					list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));

				dlg.Controls.OfType<Button>().Single(b => b.Text == "Clear").PerformClick();
				Assert.Equal(0, queue.ErrorCount);
				Assert.Empty(list.Items);
				Assert.True(cleared);

				// closing only hides it, so formMain can show the same window again
				dlg.Close();
				Assert.False(dlg.IsDisposed);
				Assert.False(dlg.Visible);
			}
		}
	}
}
