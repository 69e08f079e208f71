/*
 * Builds an OK and a Cancel button at the bottom right of a 400 by 300 dialog. Cancel closes the
 * dialog through its DialogResult, and Escape presses it. OK calls Ok, which closes with
 * DialogResult.OK only after ValidateData, which subclasses override to check and take their
 * input, returns true.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ObtaTia.DocumentLibrary
{
    /// <summary>
    /// Base of the program's dialogs: OK closes the dialog once ValidateData accepts its data,
    /// Cancel closes it as it is.
    /// </summary>
    public class DialogFormBase : XtraForm
    {
        protected SimpleButton simpleButtonOk;
        protected SimpleButton simpleButtonCancel;

        public DialogFormBase()
        {
            simpleButtonOk = new SimpleButton();
            simpleButtonOk.Name = "simpleButtonOk";
            simpleButtonOk.Text = "OK";
            simpleButtonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonOk.Click += new EventHandler(simpleButtonOk_Click);
            simpleButtonCancel = new SimpleButton();
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Text = "Cancel";
            simpleButtonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            simpleButtonCancel.DialogResult = DialogResult.Cancel;
            ClientSize = new System.Drawing.Size(400, 300);
            // Both buttons sit 33 pixels above the bottom edge, OK at x 230 and Cancel at x 315,
            // and their anchors keep them there on resize.
            simpleButtonOk.SetBounds(ClientSize.Width - 170, ClientSize.Height - 33, 75, 23);
            simpleButtonCancel.SetBounds(ClientSize.Width - 85, ClientSize.Height - 33, 75, 23);
            Controls.Add(simpleButtonOk);
            Controls.Add(simpleButtonCancel);
            CancelButton = simpleButtonCancel;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        /// <summary>
        /// Checks and takes the dialog's data; false keeps the dialog open.
        /// </summary>
        protected virtual bool ValidateData()
        {
            return true;
        }

        protected void Ok()
        {
            // On false nothing is set, so the dialog stays open with the entered data.
            if (ValidateData())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void simpleButtonOk_Click(object sender, EventArgs e)
        {
            Ok();
        }
    }
}
