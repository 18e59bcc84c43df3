using System;
using System.Collections.Generic;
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
        private readonly Dictionary<string, int> groups, actions;

        public frmFavorite()
        {
            InitializeComponent();
            // Mono's combo cells show and keep only text, so a row names its group and its action; Save finds their numbers.
            groups = favorites.Select("xIsParent").GroupBy(r => (string)r["xName"]).ToDictionary(g => g.Key, g => (int)g.First()["x_"]);
            actions = Login.dtCanUser.Where(a => a.xAllowed && a.xType != 3).GroupBy(a => a.xAction_Farsi).ToDictionary(a => a.Key, a => a.First().xAction_);
            xParent_.Items.AddRange(new[] { "" }.Concat(groups.Keys).ToArray());
            xAction_.Items.AddRange(new[] { "" }.Concat(actions.Keys).ToArray());
            favorites.Columns.Add("xParentName", typeof(string));
            favorites.Columns.Add("xActionName", typeof(string));
            foreach (DataRow row in favorites.Rows)
            {
                row["xParentName"] = groups.FirstOrDefault(g => g.Value == (int)row["xParent_"]).Key ?? "";
                row["xActionName"] = actions.FirstOrDefault(a => a.Value == (int)row["xAction_"]).Key ?? "";
            }
            favorites.AcceptChanges();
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

        /// <summary>A new row (Mono's grid loses one that is typed into its new-row line).</summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            favorites.Rows.Add(favorites.NewRow());
            dgvFavorite.CurrentCell = dgvFavorite.Rows[dgvFavorite.RowCount - 1].Cells["xName"];
        }

        /// <summary>Saves the rows and closes, also where the form is open as a tab.</summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            dgvFavorite.EndEdit();
            foreach (var row in favorites.Select())
            {
                row["xParent_"] = groups.TryGetValue(row["xParentName"] as string ?? "", out var group) ? group : 0;
                row["xAction_"] = actions.TryGetValue(row["xActionName"] as string ?? "", out var action) ? action : 0;
            }
            Datum.Transmit.Update(adapter, null, favorites);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
