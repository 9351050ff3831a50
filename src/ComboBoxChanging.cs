/*
 * Wraps a ComboBox so that a selection change can be vetoed. Each SelectedIndexChanged from the
 * box first raises SelectedIndex_Changing with a CancelEventArgs. If a handler sets Cancel, the
 * box is put back to Previous_SelectedIndex; otherwise the new index is stored and
 * SelectedIndex_Changed is raised. IsChangeInternal marks the programmatic revert so that its own
 * change event is skipped.
 */
using System;
using System.Windows.Forms;

namespace OTProgramTool
    {
    public class ComboBoxChanging
        {
        /// <summary>
        /// Passing null subscribes to nothing, so no events are ever raised and
        /// Previous_SelectedIndex stays -1.
        /// </summary>
        public ComboBoxChanging() : this(null)
            {

            }

        public int Previous_SelectedIndex = -1;
        public event EventHandler SelectedIndex_Changed;
        public event System.ComponentModel.CancelEventHandler SelectedIndex_Changing;
        public bool IsChangeInternal;

        public ComboBoxChanging(ComboBox cbbox)
            {
            if (cbbox == null)
                return;
            cbbox.SelectedIndexChanged += new EventHandler(cbbox_SelectedIndexChanged);
            Previous_SelectedIndex = cbbox.SelectedIndex;
            }

        void cbbox_SelectedIndexChanged(object sender, EventArgs e)
            {
            ComboBox cb = sender as ComboBox;
            if (cb == null)
                return;
            // This branch swallows the event caused by the revert below and clears the flag, so
            // the next user change is handled normally.
            if (this.IsChangeInternal)
                {
                IsChangeInternal = false;
                return;
                }

            System.ComponentModel.CancelEventArgs cancelArgs = new System.ComponentModel.CancelEventArgs(false);
            if (this.SelectedIndex_Changing != null)
                this.SelectedIndex_Changing(sender, cancelArgs);
            if (cancelArgs.Cancel)
                {
                // Example: with the box on 2 and the user picking 5, a cancel sets this flag and
                // sets the index back to 2. The event that the revert raises is swallowed by the
                // check above, so Previous_SelectedIndex stays 2 and SelectedIndex_Changed is not
                // raised.
                this.IsChangeInternal = true;
                // Before the first accepted change Previous_SelectedIndex is the index the combo
                // box had when it was wrapped, so a cancel restores that.
                cb.SelectedIndex = Previous_SelectedIndex;
                return;
                }
            Previous_SelectedIndex = cb.SelectedIndex;
            if (this.SelectedIndex_Changed != null)
                this.SelectedIndex_Changed(sender, e);
            }
        }
    }
