/*
 * Copies the user's entries in Registery.UserRecord into the controls when the form is built and
 * back again on OK, each flag as "1" or "0", then calls Registery.UpdateRegister and sets the
 * dialog result to OK.
 */
using System;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>The user's own settings: favourites beside the window or as tiles, forms in tabs, the start-up reminders and the background picture.</summary>
    public partial class frmUserSettings : frmBaseReg
    {
        public frmUserSettings()
        {
            InitializeComponent();
            rbSidePanel.Checked = Registery.UserRecord[Registery.UR.xFavoriteVisible] == "1";
            // Only the side-panel choice is stored, so the panorama button always shows its
            // opposite.
            rbPanorama.Checked = !rbSidePanel.Checked;
            foreach (var check in Checks())
                check.Checked = Registery.UserRecord[(Registery.UR)check.Tag] == "1";
            tbBackground.Text = Registery.UserRecord[Registery.UR.xBackgroundPicture];
        }

        /// <summary>
        /// Each box's Tag must hold the Registery.UR key it edits, because loading and saving both
        /// walk this list.
        /// </summary>
        private CheckBox[] Checks()
        {
            return new[] { chkInDockWindow, chkDailyReport, chkReceivedChecks, chkSendChecks, chkFinallyInvoice, chkVoucherDraft };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Registery.UserRecord[Registery.UR.xFavoriteVisible] = rbSidePanel.Checked ? "1" : "0";
            foreach (var check in Checks())
                Registery.UserRecord[(Registery.UR)check.Tag] = check.Checked ? "1" : "0";
            Registery.UserRecord[Registery.UR.xBackgroundPicture] = tbBackground.Text;
            Registery.UpdateRegister();
            DialogResult = DialogResult.OK;
        }
    }
}
