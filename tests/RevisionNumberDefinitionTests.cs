/*
 * Checks that the number definition dialog saves the edited numbers and name for =30/1, and that
 * the configuration dialog then lists the new name.
 */
using System.Windows.Forms;
using Xunit;

namespace RevisionControlAddin.Tests
{
    public class RevisionNumberDefinitionTests
    {
        [Fact]
        public void OkSavesTheNumbersAndTheNameThatTheConfigurationDialogLists()
        {
            Host.Start();

            Host.Execute("=30/1", Host.NumberDefinitionCommand,
                dialog =>
                {
                    TextBox numbers = dialog.Find<TextBox>("txtRevisionNumbers");
                    // The stored numbers A, B and C are loaded one per line.
                    Assert.Equal(new[] { "A", "B", "C" }, numbers.Lines);
                    dialog.Find<TextBox>("txtDisplayName").Text = "Numeric";
                    numbers.Lines = new[] { "01", "", "02" };
                    dialog.ClickButton("btnOK");
                });

            Host.SaveAndReload();
            // The blank middle line is dropped, and the remaining numbers are stored separated by
            // a newline, written as &#xA; in the NUMBERS attribute.
            Assert.Contains("<REVNOD REF=\"=30/1\" NAME=\"Numeric\" NUMBERS=\"01&#xA;02\" />", Host.SavedFile);
            Host.Execute("=20/1", Host.ConfigurationCommand,
                dialog =>
                {
                    Assert.Equal("Numeric", dialog.Find<ComboBox>("cmbRevisionNumberDefinitions").Text);
                    dialog.ClickButton("btnCancel");
                });
        }
    }
}
