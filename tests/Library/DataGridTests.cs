/*
 * Binds a two-row DataTable to the grid on a shown form, edits the second row's LastName through
 * the grid's edit mode, and checks that the value reaches only that DataRow and marks it Modified.
 * The globals are set beforehand, and Config is reset in finally for the other tests of the
 * collection.
 */
using System.Data;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Translation;
using Infragistics.Win.UltraWinGrid;
using Xunit;

namespace CALLAREL.Tests.Library
{
    [Collection("TranslationDocument")]
    public class DataGridTests
    {
        [Fact]
        public void EditedCellReachesTheBoundTable()
        {
            Globals.RootPath = LibraryPaths.SalaryRoot;
            Globals.Config = new CALLARELConfig();
            Globals.Translator = Translator.Instance;
            var table = new DataTable("Employees");
            table.Columns.Add("Number", typeof(int));
            table.Columns.Add("LastName", typeof(string));
            table.Rows.Add(1, "Muster");
            table.Rows.Add(2, "Meier");
            // Both rows become Unchanged, so the Modified state checked below can come only from
            // the edit.
            table.AcceptChanges();
            try
            {
                using (var form = new Form())
                {
                    var grid = new CALLARELDataGrid_Infragistics { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    grid.DataSource = table;
                    form.Show();

                    Assert.Equal(2, grid.Rows.Count);
                    Assert.Equal("Meier", grid.Rows[1].Cells["LastName"].Text);

                    // The user types into the second row's cell and leaves it.
                    grid.ActiveCell = grid.Rows[1].Cells["LastName"];
                    // The assertion fails if the cell can't enter edit mode.
                    Assert.True(grid.PerformAction(UltraGridAction.EnterEditMode));
                    grid.EditingControl.Text = "Meier-Huber";
                    grid.PerformAction(UltraGridAction.ExitEditMode);
                    // This commits the grid's pending edit to the bound row before the table is
                    // read.
                    grid.UpdateData();

                    Assert.Equal("Meier-Huber", table.Rows[1]["LastName"]);
                    Assert.Equal(DataRowState.Modified, table.Rows[1].RowState);
                    // The first row keeps its value, so the edit reached only the active row.
                    Assert.Equal("Muster", table.Rows[0]["LastName"]);
                    form.Close();
                }
            }
            finally
            {
                Globals.Config = null;
            }
        }
    }
}
