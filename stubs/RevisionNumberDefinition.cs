// Stand-in for the CAD host's shared revision control library: the persister of a revision
// number definition (its display name and the revision numbers it hands out, in order, kept on
// its REVNOD element) and the dialog that edits one.
using System;
using System.Linq;
using System.Windows.Forms;
using Melnovo.Core.Database;

namespace Melnovo.Core.RevisionControl.Shared
{
    public class RevisionNumberDefinitionPersister
    {
        internal string GetDisplayName(string id) => DbStore.Find(id).Get("NAME");

        internal string[] GetNumbers(string id) => DbStore.Find(id).Get("NUMBERS").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);

        internal void Save(string id, string displayName, string[] numbers)
        {
            DbElement element = DbStore.Find(id);
            element.Set("NAME", displayName);
            element.Set("NUMBERS", string.Join("\n", numbers));
        }
    }

    public class RevisionNumberDefinitionForm : Form
    {
        private readonly TextBox txtDisplayName = new TextBox { Name = "txtDisplayName", Dock = DockStyle.Top };
        private readonly TextBox txtRevisionNumbers = new TextBox { Name = "txtRevisionNumbers", Dock = DockStyle.Fill, Multiline = true, ScrollBars = ScrollBars.Vertical };

        /// <summary>
        /// Shows the definition that the persister loads for the element whose reference is name.
        /// </summary>
        public RevisionNumberDefinitionForm(RevisionNumberDefinitionPersister persister, string name)
        {
            Text = "Revision Number Definition";
            StartPosition = FormStartPosition.CenterScreen;
            txtDisplayName.Text = persister.GetDisplayName(name);
            txtRevisionNumbers.Lines = persister.GetNumbers(name);

            Button btnOK = new Button { Name = "btnOK", Text = "OK", Dock = DockStyle.Right };
            btnOK.Click += (sender, e) =>
            {
                string[] numbers = txtRevisionNumbers.Lines.Select(line => line.Trim()).Where(line => line.Length > 0).ToArray();
                persister.Save(name, txtDisplayName.Text.Trim(), numbers);
                Close();
            };
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(txtRevisionNumbers);
            Controls.Add(new Label { Text = "Revision numbers, one per line:", Dock = DockStyle.Top });
            Controls.Add(txtDisplayName);
            Controls.Add(new Label { Text = "Display name:", Dock = DockStyle.Top });
            Controls.Add(buttons);
            CancelButton = btnCancel;
        }
    }
}
