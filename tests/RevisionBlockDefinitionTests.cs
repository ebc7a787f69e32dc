/*
 * Drives the revision block definition dialog for element =40/1 and checks what is stored after a
 * save and reload. Each test calls Host.Execute with a command key and a chain of callbacks, one
 * for each window the test expects to open in turn, with Host.CloseMessageBox handling a message
 * box. Assertions after Host.SaveAndReload read the definition back through
 * GetRevisionBlockDefinition, so they see only what the dialog actually wrote.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Melnovo.Core.DataManagement;
using Melnovo.Core.RevisionControl;
using Xunit;

namespace RevisionControlAddin.Tests
{
    public class RevisionBlockDefinitionTests
    {
        /// <summary>
        /// Flattens the columns into one string of "type value header" entries joined by "; ". A
        /// column with no status value leaves the middle part empty, so the Rev column reads
        /// "StatusElement  Rev" with two spaces.
        /// </summary>
        private static string Describe(RevisionBlockDefinition definition) =>
            string.Join("; ", definition.Columns.Select(column => column.AttributeType + " " + column.StatusValue?.Name + " " + column.HeaderText));

        [Fact]
        public void OkSavesTheDefinitionSetInTheDialog()
        {
            Host.Start();

            Host.Execute("=40/1", Host.BlockDefinitionCommand,
                dialog =>
                {
                    DataGridView grid = dialog.Find<DataGridView>("dgvDefinitionView");
                    Assert.Equal(3, grid.Rows.Count);
                    dialog.Find<TextBox>("txtDisplayName").Text = "Drawing block";
                    dialog.Find<ComboBox>("cmbStatusDefinitions").SelectedIndex = 1;
                    // Choosing another status definition clears the three existing rows.
                    Assert.Empty(grid.Rows);
                    DataTable attributes = (DataTable)((DataGridViewComboBoxColumn)grid.Columns["AttributeIndex"]).DataSource;
                    // The attribute list starts with Status and then offers Value, User, Date,
                    // Time and Description for each value of the chosen status, so index 0 is
                    // Status, 1 is For construction Value and 7 is Preliminary User.
                    Assert.Equal("Status, For construction Value, For construction User, For construction Date, For construction Time, "
                        + "For construction Description, Preliminary Value, Preliminary User, Preliminary Date, Preliminary Time, Preliminary Description",
                        string.Join(", ", attributes.Rows.Cast<DataRow>().Select(row => row["DisplayText"])));

                    for (int index = 0; index < 3; index++)
                    {
                        dialog.ClickLink("lnkAddAttribute");
                    }
                    int[] attributeIndexes = { 0, 7, 1 };
                    string[] headers = { "Rev", "Drafted by", "Issued" };
                    for (int index = 0; index < 3; index++)
                    {
                        grid.Rows[index].Cells["AttributeIndex"].Value = attributeIndexes[index];
                        grid.Rows[index].Cells["Header"].Value = headers[index];
                    }
                    // Row 1, Drafted by, is removed, so only Rev (index 0) and Issued (index 1,
                    // For construction Value) reach the saved definition, as the last assertion
                    // shows.
                    grid.ClearSelection();
                    grid.Rows[1].Selected = true;
                    dialog.ClickLink("lnkRemoveAttribute");

                    dialog.Find<NumericUpDown>("numRevisionsLimit").Value = 3;
                    dialog.Find<CheckBox>("chkDisplayLatestRevisionFirst").Checked = false;
                    dialog.Find<RadioButton>("rdoDisplayRevisionsInColumns").Checked = true;
                    dialog.Find<CheckBox>("chkDisplayHeaders").Checked = false;
                    dialog.ClickButton("btnOK");
                });

            Host.SaveAndReload();
            RevisionBlockDefinition saved = RevisionBlockDefinition.GetRevisionBlockDefinition("=40/1");
            Assert.Equal("Drawing block", saved.Name);
            Assert.Equal("/DrawingStatus", saved.StatusDefinition.Name);
            Assert.Equal(3, saved.MaximumRevisions);
            Assert.Equal(RevisionBlockOrder.EarliestRevisionFirst, saved.Order);
            Assert.Equal(RevisionBlockOrientation.RevisionsInColumns, saved.Orientation);
            Assert.False(saved.DisplayHeaders);
            Assert.Equal("StatusElement  Rev; AttributeValue /ForConstruction Issued", Describe(saved));
        }

        [Fact]
        public void AnEmptyNameShowsItsMessageAndSavesNothing()
        {
            Host.Start();

            Host.Execute("=40/1", Host.BlockDefinitionCommand,
                dialog =>
                {
                    dialog.Find<TextBox>("txtDisplayName").Text = string.Empty;
                    // Unticking the headers box shows whether anything is written at all: the
                    // definition read back still has headers on and keeps its old name.
                    dialog.Find<CheckBox>("chkDisplayHeaders").Checked = false;
                    dialog.ClickButton("btnOK");
                },
                Host.CloseMessageBox,
                dialog => dialog.ClickButton("btnCancel"));

            Host.SaveAndReload();
            RevisionBlockDefinition saved = RevisionBlockDefinition.GetRevisionBlockDefinition("=40/1");
            // The rejected OK leaves the dialog open, so Cancel is needed to close it, and the
            // stored name and headers flag are unchanged.
            Assert.Equal("Design block", saved.Name);
            Assert.True(saved.DisplayHeaders);
        }

        [Fact]
        public void AFailedSaveShowsItsMessageAndKeepsTheDialogOpen()
        {
            Host.Start();

            Host.Execute("=40/1", Host.BlockDefinitionCommand,
                dialog =>
                {
                    // Deleting the element while the dialog is open makes the save on OK fail. The
                    // message box is closed, and the dialog, still open, is cancelled.
                    Host.Delete("=40/1");
                    dialog.ClickButton("btnOK");
                },
                Host.CloseMessageBox,
                dialog => dialog.ClickButton("btnCancel"));
        }

        [Fact]
        public void AnUntickedLimitSavesZeroAndColumnsWithNoAttributeOfferedAreLeftOut()
        {
            Host.Start();
            // A stored column whose status value is no longer among the status's values.
            RevisionBlockDefinition stored = RevisionBlockDefinition.GetRevisionBlockDefinition("=40/1");
            stored.Columns[1].StatusValue = StatusManagement.Statuses[1].Values[0];
            // Saving here stores the mismatched column before the dialog opens, so the dialog
            // meets it when it loads.
            stored.Save("=40/1");

            Host.Execute("=40/1", Host.BlockDefinitionCommand,
                dialog =>
                {
                    // Three columns are stored but only two rows appear, because the column with
                    // the foreign status value is not loaded.
                    Assert.Equal(2, dialog.Find<DataGridView>("dgvDefinitionView").Rows.Count);
                    dialog.Find<CheckBox>("chkLimitRevisions").Checked = false;
                    // Unticking the limit disables the number box, and the saved maximum becomes
                    // 0.
                    Assert.False(dialog.Find<NumericUpDown>("numRevisionsLimit").Enabled);
                    // The added row gets no attribute. Neither it nor the dropped column is in the
                    // saved list, which keeps only Rev and Approved By.
                    dialog.ClickLink("lnkAddAttribute");
                    dialog.ClickButton("btnOK");
                });

            Host.SaveAndReload();
            RevisionBlockDefinition saved = RevisionBlockDefinition.GetRevisionBlockDefinition("=40/1");
            Assert.Equal(0, saved.MaximumRevisions);
            Assert.Equal("StatusElement  Rev; AttributeStatusUser /Approved By", Describe(saved));
        }
    }
}
