using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Lib;

namespace Start
{
    /// <summary>
    /// The user's favourites: groups and, in a group, buttons that run an action. A group must be
    /// saved before buttons can be put in it; deleting a group deletes its buttons.
    /// </summary>
    public partial class frmFavorite : frmBaseReg
    {
        private readonly DataTable favorites = Lib.DataTier.GetTableData("dbo.spFavorite_Select", new SqlParameter("@xUser_", Util.xCurUser_));
        private readonly SqlDataAdapter adapter = new SqlDataAdapter();

        public frmFavorite()
        {
            InitializeComponent();
            var groups = favorites.Select("xIsParent").Select(r => new { x_ = (int)r["x_"], xName = (string)r["xName"] }).ToList();
            groups.Insert(0, new { x_ = 0, xName = "" });
            xParent_.DataSource = groups;
            var actions = Login.dtCanUser.Where(a => a.xAllowed && a.xType != 3).Select(a => new { a.xAction_, a.xAction_Farsi }).ToList();
            actions.Insert(0, new { xAction_ = 0, xAction_Farsi = "" });
            xAction_.DataSource = actions;
            foreach (var column in new[] { "xParent_", "xAction_", "xRow" })
                favorites.Columns[column].DefaultValue = 0;
            favorites.Columns["xIsParent"].DefaultValue = false;
            dgvFavorite.DataSource = favorites;
            adapter.InsertCommand = adapter.UpdateCommand = Command("dbo.spFavorite_Save", "x_", "xParent_", "xIsParent", "xRow", "xName", "xAction_");
            adapter.InsertCommand.Parameters.Add(new SqlParameter("@xUser_", Util.xCurUser_));
            adapter.DeleteCommand = Command("dbo.spFavorite_Delete", "x_");
        }

        private static SqlCommand Command(string procedure, params string[] columns)
        {
            var command = new SqlCommand(procedure, new SqlConnection()) { CommandType = CommandType.StoredProcedure, UpdatedRowSource = UpdateRowSource.None };
            foreach (var column in columns)
                command.Parameters.Add(new SqlParameter("@" + column, null) { SourceColumn = column });
            return command;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvFavorite.EndEdit();
            Datum.Transmit.Update(adapter, null, favorites);
            DialogResult = DialogResult.OK;
        }
    }
}
