/*
 * Shows a small window that records each progress state the cleanup runner reports as one text
 * line. NotifyProgress turns the state code into a line, keeps it in m_Progress and adds it to the
 * visible list. ProgressText then joins the kept lines, so the caller can return them once the run
 * is over. A state code outside the three below adds nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace EventCleanup
{
    /// <summary>
    /// The window of an event cleanup: it lists each progress state that the runner reports,
    /// STARTED, FINISHED (with the error, if the delete failed) and ENDED.
    /// </summary>
    public class EventCleanerFormBase : XtraForm
    {
        /// <summary>
        /// The only state codes NotifyProgress turns into lines; any other value is ignored.
        /// </summary>
        const int PROGRESS_ENDED = 0;
        const int PROGRESS_STARTED = 1;
        const int PROGRESS_FINISHED = 2;

        private readonly ListBoxControl progressList;
        /// <summary>
        /// ProgressText is built from this copy, not read back from the list control.
        /// </summary>
        private readonly List<string> m_Progress = new List<string>();

        public EventCleanerFormBase()
        {
            ClientSize = new System.Drawing.Size(420, 200);
            StartPosition = FormStartPosition.CenterScreen;
            progressList = new ListBoxControl();
            progressList.Name = "progressList";
            progressList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // With the 420 by 200 client area the list is 404 by 148, ending at 156, which leaves
            // room for the Close button placed 33 pixels above the bottom.
            progressList.SetBounds(8, 8, ClientSize.Width - 16, ClientSize.Height - 52);
            SimpleButton closeButton = new SimpleButton();
            closeButton.Text = "Close";
            closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            closeButton.SetBounds(ClientSize.Width - 85, ClientSize.Height - 33, 75, 23);
            closeButton.Click += delegate { Close(); };
            Controls.Add(progressList);
            Controls.Add(closeButton);
        }

        /// <summary>
        /// The reported states, one line each.
        /// </summary>
        public string ProgressText
        {
            get { return string.Join(Environment.NewLine, m_Progress.ToArray()); }
        }

        internal void NotifyProgress(int progressState, EventCleanerRunner runner, object param)
        {
            string line;
            switch (progressState)
            {
                case PROGRESS_STARTED:
                    line = "Started";
                    break;
                case PROGRESS_FINISHED:
                    // A null param, or one that is not a string, is reported as a plain success.
                    line = string.IsNullOrEmpty(param as string) ? "Finished" : "Finished with an error: " + param;
                    break;
                case PROGRESS_ENDED:
                    line = "Ended";
                    break;
                default:
                    return;
            }
            m_Progress.Add(line);
            progressList.Items.Add(line);
            // Update repaints the list at once rather than waiting for the message loop to paint
            // it.
            progressList.Update();
        }
    }
}
