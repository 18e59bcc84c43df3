using System;
using System.ComponentModel;
using System.Linq;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Components;

namespace Lib
{
    /// <summary>Grid and column set-up shared by the forms.</summary>
    public static class GUI
    {
        public static int W050 { get { return 50; } }
        public static int W075 { get { return 75; } }
        public static int W090 { get { return 90; } }
        public static int W100 { get { return 100; } }
        public static int W150 { get { return 150; } }

        /// <summary>The width of a column for numbers of that many digits, with room for thousands separators when asked.</summary>
        public static int SZ(int digits, bool withSeparators)
        {
            return 20 + digits * 9 + (withSeparators ? (digits - 1) / 3 * 4 : 0);
        }

        public static void SetCustomizeColumn(vshDataGridViewTextBoxColumn column, bool readOnly, string headerText, int width)
        {
            column.ReadOnly = readOnly;
            column.HeaderText = headerText;
            column.Width = width;
        }

        /// <summary>A quantity column: up to three decimals, with thousands separators.</summary>
        public static void SetAmountColumn(vshDataGridViewTextBoxColumn column, bool readOnly, string headerText, int width)
        {
            SetCustomizeColumn(column, readOnly, headerText, width);
            column.DefaultCellStyle.Format = "#,0.###";
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public static void SetDateColumn(vshDataGridViewTextBoxColumn column, bool readOnly)
        {
            SetCustomizeColumn(column, readOnly, "تاریخ", W090);
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        public static void SetPriceColumn(MslDataGridViewPriceTextBoxColumn column, bool readOnly, string headerText, int width)
        {
            SetCustomizeColumn(column, readOnly, headerText, width);
        }

        public static void SetDataGridView(vshDataGridView grid, bool readOnly, Color alternatingBackColor)
        {
            grid.ReadOnly = readOnly;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.AlternatingRowsDefaultCellStyle.BackColor = alternatingBackColor;
        }
    }

    public static class T
    {
        /// <summary>Sets the timeout of every command of a generated TableAdapter.</summary>
        public static void TableAdapterCommandTimeout(Component tableAdapter, int seconds)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Instance;
            var commands = tableAdapter.GetType().GetProperty("CommandCollection", flags).GetValue(tableAdapter, null) as System.Data.IDbCommand[];
            foreach (var command in commands)
                command.CommandTimeout = seconds;
        }
    }

    public static class ShowDialog
    {
        /// <summary>Opens the document that a line of a process flow comes from: the invoice for kind "F", else the voucher.</summary>
        public static void CallParentFormInMatterFlow(int master, string kind, int matter)
        {
            if (kind == "F")
                ShowForms.Showfactor(master, -2);
            else
                ShowForms.ShowArticle(master);
        }
    }

    public static class ShowForms
    {
        /// <summary>The key of the record that the next form opens on; ReSet clears it.</summary>
        public static string xKey_ { get; set; }

        public static void ReSet()
        {
            xKey_ = null;
        }

        public static void ShowArticle(int x_)
        {
            new Accounting.frmWriting(x_).Show();
        }

        /// <summary>Opens the invoice; mode -2 shows it as it was saved.</summary>
        public static void Showfactor(int x_, int mode)
        {
            new Accounting.frmFactor(x_).Show();
        }

        /// <summary>Creates the program's form of that class name with these constructor arguments, or null when there is none.</summary>
        public static Form GetForm(string formName, object[] args)
        {
            return GetForm<Form>(formName, null, args);
        }

        /// <summary>Creates the program's form (or AutoForm) of that class name; a caption, when given, becomes its title.</summary>
        public static TResult GetForm<TResult>(string formName, string caption, object[] args) where TResult : class
        {
            var type = typeof(ShowForms).Assembly.GetTypes().FirstOrDefault(t => t.Name == formName && !t.IsAbstract);
            if (type == null)
                return null;
            var created = Activator.CreateInstance(type, args ?? new object[0]);
            var form = created as Form;
            if (form != null && caption != null)
                form.Text = caption;
            return created as TResult;
        }

        /// <summary>Runs the work on this thread while a small window shows the caption.</summary>
        public static void ShowFrmLoading(Delegate work, object[] args, string caption)
        {
            using (var wait = new Form { Name = "WaitForm", Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, ControlBox = false,
                StartPosition = FormStartPosition.CenterScreen, Size = new Size(300, 80), RightToLeft = RightToLeft.Yes })
            {
                wait.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                wait.Show();
                wait.Refresh();
                try
                {
                    work.DynamicInvoke(args);
                }
                catch (TargetInvocationException e)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                }
            }
        }
    }
}
