/*
 * Loads the web-service panel settings and saves them back: the constructor reads the integration
 * flag and the connection timeout from Registery.SystemRecord, and the Save button writes both
 * back as text and then calls Registery.UpdateRegister. The flag counts as on only when it is
 * exactly "1".
 */
using System;
using System.Windows.Forms;
using Lib;

namespace Accounting
{
    /// <summary>The settings of one part of the program, saved into the system record.</summary>
    public partial class frmSettings : frmBase
    {
        public enum SettingsType { WebPanelSettings }

        public frmSettings(SettingsType type)
        {
            InitializeComponent();
            chkWebService.Checked = Registery.SystemRecord[Registery.SR.تشخیص_تلفیق_وبسرویس] == "1";
            int minutes;
            // A stored value that does not parse leaves the box as the designer set it; one that
            // parses is clamped to 1..1440, so 2000 shows as 1440 and 0 as 1.
            if (int.TryParse(Registery.SystemRecord[Registery.SR.مهلت_اتصال_وبسرویس], out minutes))
                nuConnectMinutes.Value = Math.Max(nuConnectMinutes.Minimum, Math.Min(nuConnectMinutes.Maximum, minutes));
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Registery.SystemRecord[Registery.SR.تشخیص_تلفیق_وبسرویس] = chkWebService.Checked ? "1" : "0";
            Registery.SystemRecord[Registery.SR.مهلت_اتصال_وبسرویس] = nuConnectMinutes.Value.ToString("0");
            Registery.UpdateRegister();
            DialogResult = DialogResult.OK;
        }
    }
}
