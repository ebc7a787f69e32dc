// Stand-in for the CAD host's element type selector: a dialog listing the database's element
// types with check boxes.
using System.Collections;
using System.Windows.Forms;
using Melnovo.Core.Database;

namespace Melnovo.Core.Editors.Lexicon
{
    public class ElementTypesSelector : Form
    {
        private readonly CheckedListBox lstElementTypes = new CheckedListBox();

        /// <summary>
        /// Lists the database's element types, those in the given list checked.
        /// </summary>
        public ElementTypesSelector(ArrayList elementTypes)
        {
            SelectedTypes = elementTypes;
            Text = "Element Types";
            StartPosition = FormStartPosition.CenterScreen;

            lstElementTypes.Name = "lstElementTypes";
            lstElementTypes.Dock = DockStyle.Fill;
            lstElementTypes.CheckOnClick = true;
            lstElementTypes.DisplayMember = "Description";
            foreach (DbElementType type in DbStore.ElementTypes)
            {
                lstElementTypes.Items.Add(type, elementTypes.Contains(type));
            }

            Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            btnOK.Click += (sender, e) => SelectedTypes = new ArrayList(lstElementTypes.CheckedItems);
            Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(lstElementTypes);
            Controls.Add(buttons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>
        /// The checked types after OK; the list handed in after Cancel.
        /// </summary>
        public ArrayList SelectedTypes { get; private set; }
    }
}
