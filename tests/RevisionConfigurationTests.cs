/*
 * Exercises the revision configuration dialog on element =20/1, together with the element type
 * selector it opens, and checks the configuration stored after a save and reload. Callbacks passed
 * to Host.Execute alternate between the main dialog and the selector, so the dialog's lists can be
 * checked both after the selector is confirmed and after it is cancelled. The status list depends
 * on the chosen element types, and the state and revision block lists depend on the chosen status,
 * so the tests set these in that order. Failed checks and failed saves show a message box and
 * leave the dialog open, which is why those tests end with Cancel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Melnovo.Core.Database;
using Melnovo.Core.RevisionControl;
using Xunit;

namespace RevisionControlAddin.Tests
{
    public class RevisionConfigurationTests
    {
        [Fact]
        public void OkSavesTheConfigurationSetInTheDialog()
        {
            Host.Start();
            // An empty configuration, so that all that is read back was set in the dialog.
            new RevisionConfiguration { ElementTypes = new DbElementType[0], RevisionBlockDefinitionItemList = new List<RevisionConfigurationItem>() }.Save("=20/1");

            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog =>
                {
                    // The surrounding spaces are trimmed before saving, as the saved name
                    // "Equipment revisions" shows.
                    dialog.Find<TextBox>("txtDisplayName").Text = " Equipment revisions ";
                    dialog.ClickButton("btnSelectElementTypes");
                },
                selector =>
                {
                    selector.Find<CheckedListBox>("lstElementTypes").SetItemChecked(1, true);
                    selector.ClickButton("btnOK");
                },
                dialog =>
                {
                    // These indexes map to the saved values below: status 0 is /DesignStatus,
                    // state 1 is /Checked, state 2 is /Approved, number definition 0 is =30/1 and
                    // block row 0 is =40/1.
                    dialog.Find<ComboBox>("cmbStatusDefinitions").SelectedIndex = 0;
                    dialog.Find<ComboBox>("cmbCreateWorkingRevisionState").SelectedIndex = 1;
                    dialog.Find<ComboBox>("cmbIssueState").SelectedIndex = 2;
                    dialog.Find<ComboBox>("cmbRevisionNumberDefinitions").SelectedIndex = 0;
                    dialog.Find<DataGridView>("dgvRevisionBlockDefinitions").Rows[0].Cells["Selected"].Value = true;
                    dialog.ClickButton("btnOK");
                });

            Host.SaveAndReload();
            RevisionConfiguration saved = RevisionConfiguration.LoadRevisionConfiguration("=20/1");
            Assert.Equal("Equipment revisions", saved.Name);
            Assert.Equal(new[] { "Equipment" }, saved.ElementTypes.Select(type => type.Description));
            Assert.Equal("/DesignStatus", saved.StatusDefinition.Name);
            Assert.Equal("/Checked", saved.CreateWorkingRevisionState.Name);
            Assert.Equal("/Approved", saved.IssueState.Name);
            Assert.Equal("=30/1", saved.RevisionNumberDefinitionItem.Id);
            Assert.Equal(new[] { "=40/1" }, saved.RevisionBlockDefinitionItemList.Select(item => item.Id));
        }

        [Fact]
        public void AFailedCheckShowsItsMessageKeepsTheDialogOpenAndSavesNothing()
        {
            Host.Start();

            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog =>
                {
                    // A name made only of spaces fails the check. After the message the box is
                    // left empty.
                    dialog.Find<TextBox>("txtDisplayName").Text = "   ";
                    dialog.ClickButton("btnOK");
                },
                Host.CloseMessageBox,
                dialog =>
                {
                    Assert.Equal(string.Empty, dialog.Find<TextBox>("txtDisplayName").Text);
                    dialog.Find<TextBox>("txtDisplayName").Text = "Renamed";
                    dialog.ClickButton("btnSelectElementTypes");
                },
                selector =>
                {
                    // Unticking item 0, Pipe, leaves no element type chosen, so the second OK also
                    // fails. After Cancel the stored name and types are still the originals.
                    selector.Find<CheckedListBox>("lstElementTypes").SetItemChecked(0, false);
                    selector.ClickButton("btnOK");
                },
                dialog => dialog.ClickButton("btnOK"),
                Host.CloseMessageBox,
                dialog => dialog.ClickButton("btnCancel"));

            Host.SaveAndReload();
            RevisionConfiguration saved = RevisionConfiguration.LoadRevisionConfiguration("=20/1");
            Assert.Equal("Piping revisions", saved.Name);
            Assert.Equal(new[] { "Pipe" }, saved.ElementTypes.Select(type => type.Description));
        }

        [Fact]
        public void AFailedSaveShowsItsMessageAndKeepsTheDialogOpen()
        {
            Host.Start();

            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog =>
                {
                    // Deleting the configuration element first makes the save fail. The dialog
                    // survives the message box and is then cancelled.
                    Host.Delete("=20/1");
                    dialog.ClickButton("btnOK");
                },
                Host.CloseMessageBox,
                dialog => dialog.ClickButton("btnCancel"));
        }

        [Fact]
        public void TheStatusListFollowsTheElementTypesChosenWithOkNotWithCancel()
        {
            Host.Start();
            // Replaces Pipe (item 0) with Drawing (item 2) in the selector. The same choice is
            // applied once with Cancel and once with OK.
            void ChooseDrawingsOnly(Form selector)
            {
                CheckedListBox types = selector.Find<CheckedListBox>("lstElementTypes");
                types.SetItemChecked(0, false);
                types.SetItemChecked(2, true);
            }

            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog => dialog.ClickButton("btnSelectElementTypes"),
                selector =>
                {
                    ChooseDrawingsOnly(selector);
                    selector.ClickButton("btnCancel");
                },
                dialog =>
                {
                    // After Cancel in the selector, the selected types and the status are
                    // unchanged.
                    Assert.Equal("Pipe", dialog.Find<RichTextBox>("rtbSelectedElementTypes").Text);
                    Assert.Equal("Design status", dialog.Find<ComboBox>("cmbStatusDefinitions").Text);
                    dialog.ClickButton("btnSelectElementTypes");
                },
                selector =>
                {
                    ChooseDrawingsOnly(selector);
                    selector.ClickButton("btnOK");
                },
                dialog =>
                {
                    ComboBox statuses = dialog.Find<ComboBox>("cmbStatusDefinitions");
                    Assert.Equal("Drawing", dialog.Find<RichTextBox>("rtbSelectedElementTypes").Text);
                    // After OK only the status for drawings is offered and none is selected, so
                    // the state lists stay empty.
                    Assert.Equal(new[] { "DrawingStatus" }, statuses.Texts(statuses.Items));
                    Assert.Equal(-1, statuses.SelectedIndex);
                    Assert.Empty(dialog.Find<ComboBox>("cmbIssueState").Items);
                    dialog.ClickButton("btnCancel");
                });

            Host.SaveAndReload();
            // Cancelling the main dialog discards the element types chosen in the selector.
            Assert.Equal(new[] { "Pipe" }, RevisionConfiguration.LoadRevisionConfiguration("=20/1").ElementTypes.Select(type => type.Description));
        }

        [Fact]
        public void ChoosingAnotherStatusRefillsTheStateAndBlockLists()
        {
            Host.Start();

            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog => dialog.ClickButton("btnSelectElementTypes"),
                selector =>
                {
                    selector.Find<CheckedListBox>("lstElementTypes").SetItemChecked(2, true);
                    selector.ClickButton("btnOK");
                },
                dialog =>
                {
                    ComboBox statuses = dialog.Find<ComboBox>("cmbStatusDefinitions");
                    // With Pipe and Drawing both chosen, both statuses are offered and the current
                    // one is kept.
                    Assert.Equal(new[] { "Design status", "DrawingStatus" }, statuses.Texts(statuses.Items));
                    Assert.Equal("Design status", statuses.Text);
                    statuses.SelectedIndex = 1;
                    foreach (string name in new[] { "cmbCreateWorkingRevisionState", "cmbIssueState" })
                    {
                        ComboBox states = dialog.Find<ComboBox>(name);
                        // Both state lists are refilled with the new status's values and have no
                        // selection.
                        Assert.Equal(new[] { "Preliminary", "For construction" }, states.Texts(states.Items));
                        Assert.Equal(-1, states.SelectedIndex);
                    }
                    // The block definition grid has no rows for the newly chosen status.
                    Assert.Empty(dialog.Find<DataGridView>("dgvRevisionBlockDefinitions").Rows);
                    dialog.ClickButton("btnCancel");
                });
        }
    }
}
