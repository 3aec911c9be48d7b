/*
 * Handles the main form's segment and sequence editing, the play button, the file and instrument
 * menus, and the trigger and marker panel events for the instrument held in arb. Both editing
 * modes share the segment list lvSegmentList, and arb.DdsMode picks the mode on each call. In
 * basic mode, sequence entries are rows of lvSequenceList; in DDS mode they are DdsPacket objects
 * in ddsList, shown through ddsView. Store methods copy the screen lists into arb before playing
 * or saving, and retrieve methods rebuild the screen from arb after a state file is loaded or an
 * instrument is connected. Segments must be retrieved before DDS entries, because each packet
 * reads its segment's length from lvSegmentList.
 */
namespace N6030_Control_Utility
{
    using System;

    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;

   	#region Main class
    /// <summary>
    /// Summary description for formMain.
    /// </summary>
    public partial class formMain : System.Windows.Forms.Form
    {
        #region Segment buttons
        /*
         * btnSegMod_Click()
         * */
        private void btnSegMod_Click(object sender, System.EventArgs e) {
            // Editing applies only to a single selected row; with no row or several rows selected,
            // the click does nothing.
            if (this.lvSegmentList.SelectedItems.Count != 1)
                return;
            // Segment rows keep the 1-based number in Text, short file names in SubItems 1 to 4,
            // full paths in SubItems 5 to 8 and the waveform length in SubItems[9]; the dialog is
            // seeded from the full paths and the length.
            int index = this.lvSegmentList.SelectedIndices[0];
            ListViewItem item = this.lvSegmentList.SelectedItems[0];
            this.segmentDlg.Waveform1filename = item.SubItems[5].Text;
            this.segmentDlg.Marker1filename = item.SubItems[6].Text;
            this.segmentDlg.Waveform2filename = item.SubItems[7].Text;
            this.segmentDlg.Marker2filename = item.SubItems[8].Text;
            this.segmentDlg.WaveformLength = Convert.ToInt32(item.SubItems[9].Text);

            this.segmentDlg.ShowDialog();

            // The row is rewritten only when the dialog was accepted and at least one channel
            // still has a waveform file; otherwise the existing row is left unchanged.
            if (this.segmentDlg.OKed) {
                if (this.segmentDlg.Waveform1filename != "" || this.segmentDlg.Waveform2filename != "") {
                    // updateSegmentList receives the row by ref; afterwards the row at the saved
                    // index is reselected and the current mode's sequence panel is refreshed.
                    this.updateSegmentList(ref item);
                    this.lvSegmentList.Items[index].Selected = true;
                    if (this.arb.DdsMode) {
                        UpdateDdsSeqPanel();
                    } else {
                        UpdateBasicSeqPanel();
                    }
                }
            }
        }
        /*
         * btnSegRemove_Click()
         * */
        private void btnSegRemove_Click(object sender, System.EventArgs e) {

            if (this.lvSegmentList.SelectedItems.Count != 1)
                return;
            // index is the 0-based row position, while sequence entries refer to segments by a
            // 1-based ID, so the segment at index 2 is referenced as ID 3.
            int index = this.lvSegmentList.SelectedItems[0].Index;

            // The selected sequence entry is remembered by position so it can be reselected after
            // the panels are rebuilt at the end.
            bool sequenceSelected = false;
            int sequenceIndex = 0;
            if (this.arb.DdsMode) {
                sequenceSelected = this.ddsView.SelectedItems.Count == 1;
                if (sequenceSelected) {
                    sequenceIndex = this.ddsView.SelectedIndices[0];
                }
                // Removal is refused while any DDS packet still references this segment, so no
                // entry is left pointing to a removed segment.
                for (int i = 0; i < this.ddsList.Count; i++) {
                    DdsPacket t = this.ddsList[i] as DdsPacket;
                    if (t.SegmentId == (index + 1)) {
                        MessageBox.Show("Before removing this segment, remove any sequence entries that referencing this segment.", "Segment referenced in sequence list", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Segments are ZERO based but their ID is ONE based.
                // need offset
                foreach (Object aTemp in this.ddsList) {
                    // After the check above no packet holds ID index + 1, so SegmentId > index
                    // only matches later segments; for example, removing the segment at index 1
                    // (ID 2) turns a packet with ID 3 into ID 2.
                    DdsPacket t = aTemp as DdsPacket;
                    if (t.SegmentId > index)
                        t.SegmentId -= 1;
                }
                // The view is repopulated from ddsList so it shows the renumbered IDs.
                this.ddsView.ReplacePackets(this.ddsList);
            } else {

                sequenceSelected = this.lvSequenceList.SelectedItems.Count == 1;
                if (sequenceSelected) {
                    sequenceIndex = this.lvSequenceList.SelectedIndices[0];
                }

                // Basic mode runs the same reference check, comparing the segment-ID text in
                // SubItems[1] against the 1-based ID.
                foreach (ListViewItem s in this.lvSequenceList.Items) {
                    if (s.SubItems[1].Text == (index + 1).ToString()) {
                        MessageBox.Show("Before removing this segment, remove any sequence entries that referencing this segment.", "Segment referenced in sequence list", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Later segment IDs are shifted down by one, as in the DDS branch; IDs at or below
                // index are unchanged.
                foreach (ListViewItem s in this.lvSequenceList.Items) {
                    int temp = Convert.ToInt32(s.SubItems[1].Text);
                    if (temp > index) {
                        s.SubItems[1].Text = (temp - 1).ToString();
                    }
                }
                this.lvSequenceList.Refresh();
            }
            
            // Once the row is removed, only rows from index onward need their number text
            // rewritten; for example, removing row index 1 of four turns the old numbers 3 and 4
            // into 2 and 3.
            this.lvSegmentList.Items.Remove(this.lvSegmentList.SelectedItems[0]);
            for (int i = index; i < this.lvSegmentList.Items.Count; i++) {
                this.lvSegmentList.Items[i].Text = (i + 1).ToString();
            }

            // The selection stays at the same position, or moves to the new last row when the
            // removed row was last; an empty list is left with no selection.
            if (this.lvSegmentList.Items.Count > 0) {
                int t = index;
                if (t >= this.lvSegmentList.Items.Count)
                    t = this.lvSegmentList.Items.Count - 1;
                this.lvSegmentList.Items[t].Selected = true;
            }

            if (this.arb.DdsMode) {
                UpdateDdsSeqPanel();
                // The sequence entry that was selected before the removal is selected again by
                // position.
                if (sequenceSelected) {
                    this.ddsView.Items[sequenceIndex].Selected = true;
                }
            } else {
                UpdateBasicSeqPanel();
               if (sequenceSelected) {
                    this.lvSequenceList.Items[sequenceIndex].Selected = true;
                }
            }
        }
        /*
         * btnSegReset_Click()
         * */
        private void btnSegReset_Click(object sender, System.EventArgs e) {
            // Clearing all segments also clears every sequence entry of the current mode, since
            // each entry references a segment ID.
            this.lvSegmentList.Items.Clear();
            if (this.arb.DdsMode) {
                this.ddsList.Clear();
                this.ddsView.ReplacePackets(this.ddsList);
                UpdateDdsSeqPanel();
            } else {
                this.lvSequenceList.Items.Clear();
                UpdateBasicSeqPanel();
            }
        }
        #endregion
        #region Sequence buttons
        /*
         * btnSeqAdd_Click()
         * */
        private void btnSeqAdd_Click(object sender, System.EventArgs e) {
            if (arb.DdsMode) {
                // A segment must be selected: the new entry references the first selected segment
                // and, in DDS mode, uses its length from SubItems[9].
                int seglen = Convert.ToInt32(this.lvSegmentList.SelectedItems[0].SubItems[9].Text);
                // The packet is built from the instrument's sample-rate clock, its interpolation
                // ratio and the segment length; the slope-lock flags are carried over from the
                // dialog's previous state, so lock choices persist between added entries.
                DdsPacket p = new DdsPacket(this.arb.SampleRateClock, this.arb.InterpolationRatio, seglen);
                p.FreqSlopeLocked = this.ddsSeqInputDlg.State.FreqSlopeLocked;
                p.AmpSlopeLocked = this.ddsSeqInputDlg.State.AmpSlopeLocked;
                // Segment IDs are 1-based, so the 0-based selected index is offset by one.
                p.SegmentId = this.lvSegmentList.SelectedIndices[0] + 1;
                this.ddsSeqInputDlg.State = p;

                this.ddsSeqInputDlg.ShowDialog();
                if (!this.ddsSeqInputDlg.OKed) {
                    return;
                }

                // The list receives the Clone() result rather than the dialog's State object; the
                // view is then rebuilt and its new last row selected.
                this.ddsList.Add(this.ddsSeqInputDlg.State.Clone());
                this.ddsView.ReplacePackets(this.ddsList);
                this.ddsView.Items[this.ddsView.Items.Count - 1].Selected = true;

                UpdateDdsSeqPanel();
            }
            else {
                // Basic mode asks only for a repeat count; cancelling leaves the list unchanged.
                this.repCountDlg.ShowDialog();
                if (!this.repCountDlg.OKed) {
                    return;
                }

                // A basic sequence row holds its 1-based position in Text, the segment's number
                // text in SubItems[1] and the repeat count in SubItems[2].
                ListViewItem item = new ListViewItem((this.lvSequenceList.Items.Count + 1).ToString());
                item.SubItems.Add(this.lvSegmentList.SelectedItems[0].Text);
                item.SubItems.Add(this.repCountDlg.Count.ToString());
                this.lvSequenceList.Items.Add(item);
                this.lvSequenceList.Items[this.lvSequenceList.Items.Count - 1].Selected = true;
                this.lvSequenceList.Refresh();

                UpdateBasicSeqPanel();              
            }
        }
        /*
         * lvSequenceList_DoubleClick()
         * */
        private void lvSequenceList_DoubleClick(object sender, System.EventArgs e) {
            // Double-clicking either sequence view opens the same modify dialog as the Modify
            // button.
            this.btnSeqMod_Click(sender, e);
        }
        /*
         * ddsView_DoubleClick()
         * */
        private void ddsView_DoubleClick(object sender, System.EventArgs e) {
            this.btnSeqMod_Click(sender, e);
        }

       
        /*
         * btnSeqMod_Click()
         * */
        private void btnSeqMod_Click(object sender, System.EventArgs e) {
            if (this.arb.DdsMode) {
                if (ddsView.SelectedItems.Count != 1) {
                    return;
                }
                int index0 = this.ddsView.SelectedItems[0].Index;

                // The dialog is given the stored packet itself; on acceptance, that slot in
                // ddsList is replaced with a clone of the dialog's state.
                this.ddsSeqInputDlg.State = this.ddsList[index0] as DdsPacket;

                this.ddsSeqInputDlg.ShowDialog();
                if (!this.ddsSeqInputDlg.OKed) {
                    return;
                }

                this.ddsList[index0] = this.ddsSeqInputDlg.State.Clone() as DdsPacket;
                this.ddsView.ReplacePackets(this.ddsList);
                this.ddsView.Items[index0].Selected = true;
            }
            else {
                // Basic mode edits only the repeat count of the first selected row; the segment
                // reference stays fixed.
                int index = this.lvSequenceList.SelectedItems[0].Index;
                ListViewItem item = this.lvSequenceList.Items[index];

                // The repeat-count dialog works in decimal, so the stored text is parsed with
                // Convert.ToDecimal, while basicSeqStoreLists later reads it back as an int.
                this.repCountDlg.Count = Convert.ToDecimal(item.SubItems[2].Text);
                this.repCountDlg.ShowDialog();
                if (!this.repCountDlg.OKed) {
                    return;
                }

                item.SubItems[2].Text = this.repCountDlg.Count.ToString();
                this.lvSequenceList.Items[index].Selected = true;
            }
        }
        /*
         * btnSeqUP_Click()
         * */
        private void btnSeqUP_Click(object sender, System.EventArgs e) {
            if (this.arb.DdsMode) {
                if ((this.ddsView.SelectedItems != null) && (this.ddsView.SelectedItems.Count == 1)) {
                    // Moving up swaps the selected packet with the one before it in ddsList; the
                    // first entry cannot move up.
                    int index0 = this.ddsView.SelectedItems[0].Index;
                    if (index0 == 0) {
                        return;
                    }
                    object p = ddsList[index0];
                    this.ddsList.RemoveAt(index0);
                    this.ddsList.Insert(index0 - 1, p);
                    this.ddsView.ReplacePackets(this.ddsList);
                    this.ddsView.Items[index0 - 1].Selected = true;
                    this.ddsView.Refresh();
                }
            } else {
                // The top of the basic list is recognized by the number text "1", which holds
                // because the handlers here keep each row's number equal to its position plus one.
                if (this.lvSequenceList.SelectedItems[0].Text == "1") {
                    return;
                }

                // The row is taken out, the neighbour now at index - 1 gets number index + 1, and
                // the moved row gets number index before being inserted there; for example, moving
                // the row at index 2 (number 3) up gives the neighbour number 3 and the moved row
                // number 2.
                int index = this.lvSequenceList.SelectedItems[0].Index;
                ListViewItem item = this.lvSequenceList.Items[index];
                this.lvSequenceList.Items.Remove(item);
                this.lvSequenceList.Items[index - 1].Text = (index + 1).ToString();
                item.Text = index.ToString();
                this.lvSequenceList.Items.Insert(index - 1, item);
                this.lvSequenceList.Items[index - 1].Selected = true;
                this.lvSequenceList.Refresh();
            }
        }
        /*
         * btnSeqDown_Click()
         * */
        private void btnSeqDown_Click(object sender, System.EventArgs e) {
            if (this.arb.DdsMode) {
                if ((this.ddsView.SelectedItems != null) && (this.ddsView.SelectedItems.Count == 1)) {
                    // Moving down swaps with the following packet; the last entry cannot move
                    // down.
                    int index0 = this.ddsView.SelectedItems[0].Index;
                    if (index0 == this.ddsView.Items.Count - 1) {
                        return;
                    }
                    object p = ddsList[index0];
                    this.ddsList.RemoveAt(index0);
                    this.ddsList.Insert(index0 + 1, p);
                    this.ddsView.ReplacePackets(this.ddsList);
                    this.ddsView.Items[index0 + 1].Selected = true;
                    this.ddsView.Refresh();
                }
            } else {
                // The bottom row is detected by comparing its number text with the row count.
                if (this.lvSequenceList.SelectedItems[0].Text == this.lvSequenceList.Items.Count.ToString()) {
                    return;
                }

                // After removal, the former next row slides into index and is renumbered index +
                // 1, while the moved row gets index + 2 and is inserted after it; moving the row
                // at index 0 down gives the neighbour number 1 and the moved row number 2.
                int index = this.lvSequenceList.SelectedItems[0].Index;
                ListViewItem item = this.lvSequenceList.Items[index];
                this.lvSequenceList.Items.Remove(item);
                this.lvSequenceList.Items[index].Text = (index + 1).ToString();
                item.Text = (index + 2).ToString();
                this.lvSequenceList.Items.Insert(index + 1, item);
                this.lvSequenceList.Items[index + 1].Selected = true;
                this.lvSequenceList.Refresh();
            }
        }
        /*
         * btnSeqRemove_Click()
         * */
        private void btnSeqRemove_Click(object sender, System.EventArgs e) {
            if (this.arb.DdsMode) {
                if (this.ddsView.SelectedItems.Count != 1) {
                    return;
                }

                // After the packet is removed, the selection stays at the same position or falls
                // back to the new last entry; nothing is selected when the list becomes empty.
                int index0 = this.ddsView.SelectedItems[0].Index;
                this.ddsList.RemoveAt(index0);
                this.ddsView.ReplacePackets(this.ddsList);
                this.ddsView.Refresh();
                int n = this.ddsView.Items.Count;
                if (n > 0) {
                    int ix = (index0 >= n) ? n - 1 : index0;
                    this.ddsView.Items[ix].Selected = true;
                }

                UpdateDdsSeqPanel();
            }
            else {
                // Basic removal renumbers rows from index onward so numbers keep matching position
                // plus one, then selects the same position or the last row.
                int index = this.lvSequenceList.SelectedItems[0].Index;
                this.lvSequenceList.Items.Remove(this.lvSequenceList.SelectedItems[0]);
                for (int i = index; i < this.lvSequenceList.Items.Count; i++) {
                    this.lvSequenceList.Items[i].Text = (i + 1).ToString();
                }

                int n = this.lvSequenceList.Items.Count;
                if (n > 0) {
                    int ix = (index >= n) ? n - 1 : index;
                    this.lvSequenceList.Items[ix].Selected = true;
                }

                UpdateBasicSeqPanel();
            }
        }
        /*
         * lvSequenceList_Click()
         * */
        private void lvSequenceList_Click(object sender, System.EventArgs e) {
            // Clicking a sequence row refreshes the sequence panel for the current mode.
            UpdateBasicSeqPanel();
        }

        private void ddsView_Click(object sender, System.EventArgs e) {
            UpdateDdsSeqPanel();
        }
        /*
         * btnSeqReset_Click()
         * */
        private void btnSeqReset_Click(object sender, System.EventArgs e) {
            // Clearing sequences leaves the segment list in place; only the current mode's entries
            // are removed.
            if (this.arb.DdsMode) {
                this.ddsList.Clear();
                this.ddsView.ReplacePackets(this.ddsList);
                UpdateDdsSeqPanel();
            } else {
                this.lvSequenceList.Items.Clear();
                UpdateBasicSeqPanel();
            }
        }
        #endregion

        #region Play button
        /*
         * btnSequencePlay_Click()
         * */
        private void btnSequencePlay_Click(object sender, System.EventArgs e) {
            // Segments are stored first for both modes; only the current mode's sequence list is
            // then stored before its play call.
            this.basicSegmentStoreLists();
            if (this.arb.DdsMode) {
                this.basicDdsSeqStoreLists();
                this.arb.PlayDdsScenario();
            } else {
                this.basicSeqStoreLists();
                this.arb.BasicSeqDownloadAndPlay();
            }
            // The whole screen is redrawn from the current state once the play call returns.
            UpdateAllScreenObjects();
        }
        #endregion
                
        #region Store screen objects
        /*
         * basicSegmentStoreLists()
         * */
        private void basicSegmentStoreLists() {
            // One SegmentItem is built per row from the full paths and the length, ignoring the
            // short display names.
            int segCount = this.lvSegmentList.Items.Count;
            SegmentItem[] segList = new SegmentItem[segCount];

            for (int i = 0; i < segCount; i++) {
                ListViewItem segEntry = this.lvSegmentList.Items[i];
                segList[i] = new SegmentItem();
                segList[i].wfm1Filename = segEntry.SubItems[5].Text;
                segList[i].mkr1Filename = segEntry.SubItems[6].Text;
                segList[i].wfm2Filename = segEntry.SubItems[7].Text;
                segList[i].mkr2Filename = segEntry.SubItems[8].Text;
                // The length text is parsed with Convert.ToInt32, so each row must hold an integer
                // there.
                segList[i].wfmLength = Convert.ToInt32(segEntry.SubItems[9].Text);
            }
            // The same array is assigned to both the basic and the DDS segment lists, so both
            // modes work from one set of segments.
            this.arb.BasicSeqSegmentList = segList;
            this.arb.BasicDdsSeqSegmentList = segList;
        }
        /*
         * basicSeqStoreLists()
         * */
        private void basicSeqStoreLists() {
            int seqCount = this.lvSequenceList.Items.Count;
            SequenceItem[] seqList = new SequenceItem[seqCount];

            for (int i = 0; i < seqCount; i++) {
                ListViewItem seqEntry = this.lvSequenceList.Items[i];
                seqList[i] = new SequenceItem();
                // The segment ID and loop count are parsed back from the row text as integers.
                seqList[i].SegmentId = Convert.ToInt32(seqEntry.SubItems[1].Text);
                seqList[i].LoopCount = Convert.ToInt32(seqEntry.SubItems[2].Text);
            }
            this.arb.BasicSeqSequenceList = seqList;
        }
        /*
         * basicDdsSeqStoreLists()
         * */
        private void basicDdsSeqStoreLists() {
            int seqCount = this.ddsList.Count;
            DdsSequenceItem[] seqList = new DdsSequenceItem[seqCount];
            for (int i = 0; i < seqCount; i++) {
                DdsPacket p = (DdsPacket)this.ddsList[i];
                // ValidateData runs on each packet before its values are copied, so the stored
                // items reflect the packet after validation.
                p.ValidateData();
                seqList[i] = new DdsSequenceItem();
                // Segment ID and loop count, frequency start, end and slope, amplitude start, end
                // and slope, and the phase settings and slope locks are all copied.
                seqList[i].SegmentId = p.SegmentId;
                seqList[i].LoopCount = p.LoopCount;
                seqList[i].InitPhase = p.Phase;
                seqList[i].InitFreq = p.StartFreq;
                seqList[i].EndFreq = p.EndFreq;
                seqList[i].FreqSlope = p.FreqSlope;
                seqList[i].InitAmplitude = p.StartAmp;
                seqList[i].EndAmplitude = p.EndAmp;
                seqList[i].AmplitudeSlope = p.AmpSlope;
                seqList[i].InitPhaseEnabled = p.InitPhase;
                seqList[i].FreqSlopeLocked = p.FreqSlopeLocked;
                seqList[i].AmpSlopeLocked = p.AmpSlopeLocked;
            }
            this.arb.BasicDdsSeqSequenceList = seqList;
        }
        #endregion


        #region Retrieve screen objects
        /*
         * basicSegmentRetrieveLists()
         * */
        private void basicSegmentRetrieveLists() {
            // The list is cleared and rebuilt from arb.BasicSeqSegmentList, numbering rows 1, 2, 3
            // in order; BeginUpdate and EndUpdate hold off redrawing until every row is added.
            this.lvSegmentList.Items.Clear();
            this.lvSegmentList.BeginUpdate();
            ListViewItem item;
            foreach (SegmentItem segEntry in this.arb.BasicSeqSegmentList) {
                // CheckWaveformEntry gets the length by reference and may change it; when it
                // returns false, a warning is queued in arb.Errors but the row is still added.
                if (!this.arb.WaveformFiles.CheckWaveformEntry(
                        segEntry.wfm1Filename,
                        segEntry.mkr1Filename,
                        segEntry.wfm2Filename,
                        segEntry.mkr2Filename,
                        ref segEntry.wfmLength
                        )) {
                    this.arb.Errors.Add(0, "Warning: some waveform or marker files are invalid!");
                }
                // The row layout matches what the segment handlers and basicSegmentStoreLists
                // read: number, four file names, four full paths, then the length.
                item = new ListViewItem((this.lvSegmentList.Items.Count + 1).ToString());
                item.SubItems.Add(Path.GetFileName(segEntry.wfm1Filename));
                item.SubItems.Add(Path.GetFileName(segEntry.mkr1Filename));
                item.SubItems.Add(Path.GetFileName(segEntry.wfm2Filename));
                item.SubItems.Add(Path.GetFileName(segEntry.mkr2Filename));
                item.SubItems.Add(segEntry.wfm1Filename);
                item.SubItems.Add(segEntry.mkr1Filename);
                item.SubItems.Add(segEntry.wfm2Filename);
                item.SubItems.Add(segEntry.mkr2Filename);
                item.SubItems.Add(Convert.ToString(segEntry.wfmLength));
                item.ForeColor = Color.Black;
                item.BackColor = Color.White;
                this.lvSegmentList.Items.Add(item);
            }
            this.lvSegmentList.EndUpdate();
            this.lvSegmentList.Refresh();
        }
        /*
         * basicSeqRetrieveLists()
         * */
        private void basicSeqRetrieveLists() {
            this.lvSequenceList.Items.Clear();
            this.lvSequenceList.BeginUpdate();
            ListViewItem item;
            foreach (SequenceItem seqEntry in this.arb.BasicSeqSequenceList) {
                // Rows are numbered by position, with the segment ID and loop count stored as
                // text.
                item = new ListViewItem((this.lvSequenceList.Items.Count + 1).ToString());
                item.SubItems.Add(seqEntry.SegmentId.ToString());
                item.SubItems.Add(seqEntry.LoopCount.ToString());
                item.ForeColor = Color.Black;
                item.BackColor = Color.White;
                this.lvSequenceList.Items.Add(item);
            }
            this.lvSequenceList.EndUpdate();
            this.lvSequenceList.Refresh();
        }
        /*
         * basicDdsSeqRetrieveLists()
         * */
        private void basicDdsSeqRetrieveLists() {
            bool warning = false;
            // The packet list is rebuilt from arb.BasicDdsSeqSequenceList; the segment list must
            // already be filled, because each packet's segment length comes from the row at
            // SegmentId - 1.
            this.ddsList.Clear();
            foreach (DdsSequenceItem seqEntry in this.arb.BasicDdsSeqSequenceList) {
                int ix = seqEntry.SegmentId - 1;
                int seglen = Convert.ToInt32(this.lvSegmentList.Items[ix].SubItems[9].Text);
                // Start frequency, start amplitude, slopes, phase, loop count and lock flags are
                // restored from each item; the end frequency and end amplitude are not assigned
                // here.
                DdsPacket p = new DdsPacket(this.arb.SampleRateClock, this.arb.InterpolationRatio, seglen);
                p.SegmentId = seqEntry.SegmentId;
                p.LoopCount = seqEntry.LoopCount;
                p.InitPhase = seqEntry.InitPhaseEnabled;
                p.Phase = seqEntry.InitPhase;
                p.StartFreq = seqEntry.InitFreq;
                p.FreqSlope = seqEntry.FreqSlope;
                p.FreqSlopeLocked = seqEntry.FreqSlopeLocked;
                p.StartAmp = seqEntry.InitAmplitude;
                p.AmpSlope = seqEntry.AmplitudeSlope;
                p.AmpSlopeLocked = seqEntry.AmpSlopeLocked;
                // warning becomes true as soon as any packet reports invalid data, and stays true.
                warning |= !p.DataValid;
                this.ddsList.Add(p);
            }
            this.ddsView.ReplacePackets(this.ddsList);
            this.ddsView.Refresh();
            // The warning dialog appears at most once per rebuild, and only while its ShowMe flag
            // is set.
            if (warning && this.invalidDataWarningDialog.ShowMe) {
                this.invalidDataWarningDialog.ShowDialog();
            }
        }
        #endregion

        #region File menu functions
        /*
         * menuItemFileNew_Click()
         * */
        private void menuItemFileNew_Click(object sender, System.EventArgs e) {
            // Starting a new file clears the state held by arb and redraws every screen object
            // from it.
            this.arb.ClearState();
            this.UpdateAllScreenObjects();
        }
        /*
         * menuItemFileOpen_Click()
         * */
        private void menuItemFileOpen_Click(object sender, System.EventArgs e) {
            if (this.openDataFileDialog.ShowDialog() == DialogResult.OK) {
                // The chosen file becomes arb.StateFilename before loading; if LoadState fails,
                // the method returns before any screen object is changed.
                this.arb.StateFilename = this.openDataFileDialog.FileName;
                if (this.arb.StateFilename != "") {
                    if (!this.arb.LoadState()) {
                        return;
                    }
                    // The quick-play boxes show only the file name, while each box's Tag keeps the
                    // full path.
                    this.txtWaveformFilename1.Text = Path.GetFileName(this.arb.QuickPlayWaveform1filename);
                    this.txtWaveformFilename1.Tag = this.arb.QuickPlayWaveform1filename;
                    this.txtWaveformFilename2.Text = Path.GetFileName(this.arb.QuickPlayWaveform2filename);
                    this.txtWaveformFilename2.Tag = this.arb.QuickPlayWaveform2filename;
                    this.txtMarkerFilenameCh1.Text = Path.GetFileName(this.arb.QuickPlayMarker1filename);
                    this.txtMarkerFilenameCh1.Tag = this.arb.QuickPlayMarker1filename;
                    this.txtMarkerFilenameCh2.Text = Path.GetFileName(this.arb.QuickPlayMarker2filename);
                    this.txtMarkerFilenameCh2.Tag = this.arb.QuickPlayMarker2filename;
                    // Segments are retrieved before both sequence lists, because DDS packets read
                    // segment lengths from the rebuilt segment list.
                    this.basicSegmentRetrieveLists();
                    this.basicSeqRetrieveLists();
                    this.basicDdsSeqRetrieveLists();
                    this.UpdateAllScreenObjects();
                }
            }
        }


        /*
        * menuItemSave_Click()
        * */
        private void menuItemFileSave_Click(object sender, System.EventArgs e) {
            // Without a current file name the user is asked for one; if that dialog is cancelled,
            // the name stays empty and nothing is saved.
            if (this.arb.StateFilename == "") {
                if (this.saveStateFileDialog.ShowDialog() == DialogResult.OK) {
                    this.arb.StateFilename = this.saveStateFileDialog.FileName;
                }
            }
            if (this.arb.StateFilename != "") {
                // All three lists are copied into arb before SaveState, so the file matches the
                // screen for both modes.
                this.basicSegmentStoreLists();
                this.basicSeqStoreLists();
                this.basicDdsSeqStoreLists();
                this.arb.SaveState();
            }
        }
        /*
         * menuItemSaveAs_Click()
         * */
        private void menuItemFileSaveAs_Click(object sender, System.EventArgs e) {
            // Save As always asks for a name and replaces arb.StateFilename, so later Save calls
            // write to the new file.
            if (this.saveStateFileDialog.ShowDialog() == DialogResult.OK) {
                this.arb.StateFilename = this.saveStateFileDialog.FileName;
                if (this.arb.StateFilename != "") {
                    this.basicSegmentStoreLists();
                    this.basicSeqStoreLists();
                    this.basicDdsSeqStoreLists();
                    this.arb.SaveState();
                }
            }
        }

        /*
         * menuItemFileExit_Click()
         * */
        private void menuItemFileExit_Click(object sender, System.EventArgs e) {
            // The instrument connection is closed before the application exits.
            this.arb.Disconnect();
            Application.Exit();
        }
        #endregion

        #region Help menu funcitons
        /*
         * menuItemHelpAbout_Click()
         * */
        private void menuItemHelpAbout_Click(object sender, System.EventArgs e) {
            // The About dialog is created on first use and reused afterwards.
            if (this.aboutDlg == null) {
                this.aboutDlg = new formHelpAbout();
                this.aboutDlg.VersionString = Application.ProductVersion;
                this.aboutDlg.ReleaseDateString = RELEASE_DATE;
            }
            this.aboutDlg.ShowDialog(this);
        }
        #endregion

        #region Instrument menu functions
        /*
         * menuItemInstrumentBrowse_Click()
         * */
        private void menuItemInstrumentBrowse_Click(object sender, System.EventArgs e) {
            DialogResult result;

            result = this.openArb.ShowDialog(this);
            if (result == DialogResult.OK) {
                this.panelText.Text = "Initializing Arb...";
                this.Cursor = Cursors.WaitCursor;
                // The instrument is connected with the address, options and DDS request taken from
                // the dialog, while the status text and wait cursor show progress.
                ConnectArb(this.openArb.Address, this.openArb.Options, this.openArb.ddsWant);
                this.Cursor = Cursors.WaitCursor;
                this.panelText.Text = "Updating UI...";
                // a bit of a hack way to modify the control panel, but the timing cost isn't horrid.
                this.Refresh();

                // get target specific increments
                this.trigDelayIncrement = this.GetTriggerDelayIncrement();
                // Increments and limits are read after connecting, since they come from the
                // connected instrument; the marker handlers below clamp against them.
                this.mkrDelayIncrement = this.GetMarkerDelayIncrement();
                this.mkrPulseWidthIncrement = this.GetMarkerPulseWidthIncrement();
                this.trigDelayMax = this.GetTriggerDelayMax();
                this.mkrDelayMax = this.GetMarkerDelayMax();
                this.mkrDelayMin = this.GetMarkerDelayMin();
                this.mkrPulseWidthMax = this.GetMarkerPulseWidthMax();

                // In DDS mode each of the six marker-source boxes gets the DDS marker option;
                // otherwise the option is removed from all six.
                if (this.arb.DdsMode) {
                    this.addDdsMarker(this.comboBoxMarkerSource1);
                    this.addDdsMarker(this.comboBoxMarkerSource2);
                    this.addDdsMarker(this.comboBoxMarkerSource3);
                    this.addDdsMarker(this.comboBoxMarkerSource4);
                    this.addDdsMarker(this.comboBoxMarkerSource5);
                    this.addDdsMarker(this.comboBoxMarkerSource6);
                }
                else {
                    this.removeDdsMarker(this.comboBoxMarkerSource1);
                    this.removeDdsMarker(this.comboBoxMarkerSource2);
                    this.removeDdsMarker(this.comboBoxMarkerSource3);
                    this.removeDdsMarker(this.comboBoxMarkerSource4);
                    this.removeDdsMarker(this.comboBoxMarkerSource5);
                    this.removeDdsMarker(this.comboBoxMarkerSource6);
                }
                // The lists are rebuilt from arb in the same order as when opening a file,
                // segments first.
                this.basicSegmentRetrieveLists();
                this.basicSeqRetrieveLists();
                this.basicDdsSeqRetrieveLists();
                this.UpdateAllScreenObjects();
                this.Cursor = Cursors.Default;
            }
        }

           /*
         * menuItemErrorQue_Click()
         * */
        private void menuItemErrorQue_Click(object sender, System.EventArgs e) {
            // Show opens the error queue window modelessly, so it can stay open while the form is
            // used.
            this.errorQueDlg.Show();
        }
        /*
         * Errors_errorEvent()
         * */
        private void Errors_errorEvent() {
            
            // When an error event is raised, both the error list and the status bar are refreshed.
            this.errorQueDlg.RefreshErrorList();
            this.UpdateStatusBar();
        }
        /*
         * errorQueDlg_clearEvent()
         * */
        private void errorQueDlg_clearEvent() {
            this.UpdateStatusBar();
        }

        /*
         * statusBarMain_DoubleClick()
         * */
        private void statusBarMain_DoubleClick(object sender, System.EventArgs e) {
            // The error window opens from the status bar only when at least one error is queued.
            if(this.arb.Errors.ErrorCount > 0) {
                this.errorQueDlg.Show();
            }
        }
		#endregion

	    #region Help menu functions	
	    /*
	     * menuItem12_Click()
	     * */
	    private void menuItem12_Click(object sender, System.EventArgs e) {
	        // The help file is looked for in a Help folder one level above the executable's
	        // folder; if it is missing, an error box names the path that was tried.
	        string helpfile = Path.GetDirectoryName(Application.ExecutablePath)
							+ "\\..\\Help\\N8241A.chm";
			if(File.Exists(helpfile)) {
				Help.ShowHelp(this, helpfile);
			} else {
	          MessageBox.Show("Could not find help file " + helpfile, "Error open help File", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
	    }
        #endregion


		private void cbPredistort_CheckedChanged(object sender, System.EventArgs e) {
			// The predistortion setting is sent to arb and mirrored into the sequence tab's check
			// box so both tabs agree.
			this.arb.Predistort = cbPredistort.Checked;
			this.seqPredistortCheckBox.Checked = cbPredistort.Checked;
		}

		private void tabcntrlConfig_SelectedIndexChanged(object sender, System.EventArgs e) {
			// The quick-play group is disabled on tab index 4 and whenever the instrument is in
			// DDS mode, and enabled otherwise.
			if (tabcntrlConfig.SelectedIndex == 4 || arb.DdsMode) {
				groupBoxQuickPlay.Enabled = false;
			} else {
				groupBoxQuickPlay.Enabled = true;
			}
			groupBoxQuickPlay.Refresh();
		}

        #region trigger panel events
        private void startTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            // Each trigger handler returns early while updatingPanels is set, so box changes made
            // during panel updates are not sent to the instrument; otherwise the selected index is
            // passed as the assignment.
            if (this.updatingPanels) return;
            // The start trigger is assigned only when arb reports the sync-clock mode as
            // supported.
            if (this.arb.SyncClockMode != SyncClockMode.Supported) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.Start, startTrigCBox.SelectedIndex);
        }

        private void resumeTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.Resume, resumeTrigCBox.SelectedIndex);
        }

        private void holdTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.Hold, holdTrigCBox.SelectedIndex);
        }

        private void stopTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.Stop, stopTrigCBox.SelectedIndex);
        }

        private void scenJumpTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.ScenJump, scenJumpTrigCBox.SelectedIndex);
        }

        private void wfmAdvTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
           if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.WfmAdvance, wfmAdvTrigCBox.SelectedIndex);
       }

        private void scenAdvTrigCBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            this.arb.SetTriggerAssignment(TriggerAssignments.ScenAdvance, scenAdvTrigCBox.SelectedIndex);
        }

        #endregion

        #region marker panel events
        private void mkr1Delay_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            // Marker delays are shown in nanoseconds while the limits are held in seconds, so the
            // box value is scaled by 1E-9 for the comparison; for example, with a maximum of 2E-6
            // s, a value of 2500 is set back to 2000.
            if (this.mkrDelayMax < (double)this.mkr1Delay.Value * 1E-9) {
                // Setting Value here raises ValueChanged again, and that nested call sends the
                // clamped delay; this call then sends it as well.
                this.mkr1Delay.Value = (decimal)(this.mkrDelayMax * 1E9);
            } else if (this.mkrDelayMin > (double)this.mkr1Delay.Value * 1E-9) {
                this.mkr1Delay.Value = (decimal)(this.mkrDelayMin * 1E9);
            }
            // Marker channels are 0-based, so marker 1 is channel 0.
            this.arb.SetMarkerDelay(0, (double)this.mkr1Delay.Value * 1E-9);
        }

        private void mkr1PulseWidth_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            // Pulse width is clamped between one width increment and the maximum, both converted
            // to nanoseconds; for example, an increment of 1E-9 s makes 1 the smallest value kept.
            if (this.mkr1PulseWidth.Value < (decimal)(this.mkrPulseWidthIncrement * 1E9)) {
                this.mkr1PulseWidth.Value = (decimal)(this.mkrPulseWidthIncrement * 1E9);
            } else if (this.mkr1PulseWidth.Value > (decimal)(this.mkrPulseWidthMax * 1E9)) {
                this.mkr1PulseWidth.Value = (decimal)(this.mkrPulseWidthMax * 1E9);
            }
            this.arb.SetMarkerPulseWidth(0, (double)this.mkr1PulseWidth.Value * 1E-9);
        }
        /// <summary>
        /// Marker 2's pulse width is clamped the same way as marker 1's and sent to channel 1.
        /// </summary>
        private void mkr2PulseWidth_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            if (this.mkr2PulseWidth.Value < (decimal)(this.mkrPulseWidthIncrement * 1E9)) {
                this.mkr2PulseWidth.Value = (decimal)(this.mkrPulseWidthIncrement * 1E9);
            } else if (this.mkr2PulseWidth.Value > (decimal)(this.mkrPulseWidthMax * 1E9)) {
                this.mkr2PulseWidth.Value = (decimal)(this.mkrPulseWidthMax * 1E9);
            }
            this.arb.SetMarkerPulseWidth(1, (double)this.mkr2PulseWidth.Value * 1E-9);
        }

        /// <summary>
        /// Marker 2's delay is clamped between the minimum and maximum delay, like marker 1's, and
        /// sent to channel 1.
        /// </summary>
        private void mkr2Delay_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            if (this.mkrDelayMax < (double)this.mkr2Delay.Value * 1E-9) {
                this.mkr2Delay.Value = (decimal)(this.mkrDelayMax * 1E9);
            } else if (this.mkrDelayMin > (double)this.mkr2Delay.Value * 1E-9) {
                this.mkr2Delay.Value = (decimal)(this.mkrDelayMin * 1E9);
            }
            this.arb.SetMarkerDelay(1, (double)this.mkr2Delay.Value * 1E-9);
        }
        /// <summary>
        /// Marker 3's pulse width is clamped the same way and sent to channel 2.
        /// </summary>
        private void mkr3PulseWidth_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            if (this.mkr3PulseWidth.Value < (decimal)(this.mkrPulseWidthIncrement * 1E9)) {
                this.mkr3PulseWidth.Value = (decimal)(this.mkrPulseWidthIncrement * 1E9);
            } else if (this.mkr3PulseWidth.Value > (decimal)(this.mkrPulseWidthMax * 1E9)) {
                this.mkr3PulseWidth.Value = (decimal)(this.mkrPulseWidthMax * 1E9);
            }
            this.arb.SetMarkerPulseWidth(2, (double)this.mkr3PulseWidth.Value * 1E-9);
        }

        /// <summary>
        /// Marker 3's delay is clamped to the delay limits and sent to channel 2.
        /// </summary>
        private void mkr3Delay_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            if (this.mkrDelayMax < (double)this.mkr3Delay.Value * 1E-9) {
                this.mkr3Delay.Value = (decimal)(this.mkrDelayMax * 1E9);
            } else if (this.mkrDelayMin > (double)this.mkr3Delay.Value * 1E-9) {
                this.mkr3Delay.Value = (decimal)(this.mkrDelayMin * 1E9);
            }
            this.arb.SetMarkerDelay(2, (double)this.mkr3Delay.Value * 1E-9);
        }

        /// <summary>
        /// Marker 4's delay is clamped to the delay limits and sent to channel 3.
        /// </summary>
        private void mkr4Delay_ValueChanged(object sender, System.EventArgs e) {
            if (this.updatingPanels) return;
            if (this.mkrDelayMax < (double)this.mkr4Delay.Value * 1E-9) {
                this.mkr4Delay.Value = (decimal)(this.mkrDelayMax * 1E9);
            } else if (this.mkrDelayMin > (double)this.mkr4Delay.Value * 1E-9) {
                this.mkr4Delay.Value = (decimal)(this.mkrDelayMin * 1E9);
            }
            this.arb.SetMarkerDelay(3, (double)this.mkr4Delay.Value * 1E-9);
        }
        #endregion
    }
    #endregion
}
