/*
 * Collects bulk price-change settings and passes them to a single stored-procedure adapter call.
 * FillAction points every adapter at one connection string and loads the group, kind and
 * sell-level lists. Leaving the group code hands its value to the matter picker, and the kind
 * choice shows or hides the rounding and price-level inputs. On confirmation, btnOk sends every
 * choice in one Fill call and closes the form.
 */
using Accounting;
using Lib;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Start.dsRegMatterPriceTableAdapters;

namespace Start
{
    public partial class frmRegMatterPrices : Lib.frmBaseReg
    {

        SqlConnection sqlConnection1;
        public frmRegMatterPrices()
        {
            InitializeComponent();


            // Entry order for the base form; btnOk comes last.
            ControlArray = new System.Collections.Generic.List<System.Windows.Forms.Control>()
            {
              cmxHeaderCode
                            , chbSelectMatter
                            , cmxMatter
                  , nuAmountRate
                  , cmxKind
                  , chbRound
                 , cmxPrice,btnOk
            };

        }

        private void fillToolStripButton_Click(object sender, System.EventArgs e)
        {
        }

        private void fillToolStripButton_Click_1(object sender, System.EventArgs e)
        {



        }
        #region  InsertRow/UpdateRow/DeleteRow/CheckUpdateData/SaveFormData

        public decimal Price { get; set; }
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Any click made while the button lacks focus is ignored.
            if (btnOk.Focused == false)
                return;
            if (MsgLib.Question("آیا از " + cmxKind.Text + " مطمئن هستید.") != DialogResult.Yes)
                return;

            // An unchecked chbSelectMatter sends -2 instead of a matter. Rounding is forced to
            // false when kind is at index 3. The kind is sent as its value parsed to int, not as
            // its index.
            spMatterRegPriceTableAdapter.Fill(
            dsRegMatterPrice1.spMatterRegPrice,
  (int?)cmxMatterHeader.SelectedValue,
  chbSelectMatter.Checked ? cmxMatter.SelectedValue as int? : -2,
  (int?)cmxPrice.SelectedValue,
  (float?)nuAmountRate.Value,
 cmxKind.SelectedIndex==3?false: chbRound.Checked,
      Int32.Parse(cmxKind.SelectedValue.ToString()));

            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion


        private void cmxHeaderCode_Leave(object sender, EventArgs e)
        {
            // A null or DBNull group becomes -2; otherwise the selected value is cast to int, so
            // group 7 gives 7.
            cmxMatter.xMatterHeader_ = (int)((cmxHeaderCode.SelectedValue ?? DBNull.Value) == DBNull.Value ? -2 : cmxHeaderCode.SelectedValue);
        }

        private void frmChangePrice_Load(object sender, EventArgs e)
        {
            cmxHeaderCode.Focus();
            FocusToFirstControl();
        }

        private void chbRegSellPriceFromBuyPriceInMatter_CheckedChanged(object sender, EventArgs e)
        {
            cmxMatter.Visible = chbSelectMatter.Checked;
            // The picker is refreshed only when it becomes visible with no matter chosen.
            if (cmxMatter.Visible && cmxMatter.SelectedValue == System.DBNull.Value)
                cmxMatter.RefreshSelectCode();
        }

        public override bool FillAction()
        {
            // All four adapters must get the connection string before any Fill below runs.
            this.spMatterHeader_ComboTableAdapter.Connection.ConnectionString = this._SearchTitle_SelectTableAdapter.Connection.ConnectionString =
                this.spMatterSellLevel_ComboTableAdapter.Connection.ConnectionString =
                this.spMatterRegPriceTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();


            this.spMatterHeader_ComboTableAdapter.Fill(dsRegMatterPrice1.spMatterHeader_Combo, 1, 0,-2,false);
            this._SearchTitle_SelectTableAdapter.Fill(dsRegMatterPrice1._SearchTitle_Select, 0, 23);
            this.spMatterSellLevel_ComboTableAdapter.Fill(dsRegMatterPrice1.spMatterSellLevel_Combo, 0, 0);

            return true;
        }

        private void nuAmountRate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void cmxKind_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Kind value 4 hides these inputs; a null selection or any other value shows them.
            cmxPrice.Visible = 
                chbRound.Visible = label2.Visible= cmxKind.SelectedValue == null || int.Parse(cmxKind.SelectedValue.ToString()) != 4;
        }
    }
}
