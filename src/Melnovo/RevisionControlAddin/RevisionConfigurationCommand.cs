using System;
using System.Windows.Forms;
using Melnovo.Core.Database;
using Melnovo.ApplicationFramework;
using Melnovo.ApplicationFramework.Presentation;
using Melnovo.Core.RevisionControl;
using Melnovo.Core.RevisionControl.Shared;

namespace Melnovo.RevisionControlAddin
{
    public class RevisionConfigurationCommand : Command
    {
        static RevisionConfigurationCommand mRevisionConfigurationCommand;
        string cKey = @"Melnovo.RevisionControl.RevisionConfigurationCommand";

        RevisionConfigurationCommand()
        {
            Key = cKey; // internal command key
        }
        public override void Execute()
        {
            RevisionConfigurationForm vForm = null;

            DbElement vDbElement = CurrentElement.Element;
            // The reference is read before the try block, so an error from GetAsString is not
            // caught below.
            string vRef = vDbElement.GetAsString(DbAttributeInstance.REF);
            try
            {

                // Any exception from building or showing the dialog is shown in a message.
                vForm = new RevisionConfigurationForm(vRef);
                vForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Revision Configuration", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                vForm?.Dispose();
                vForm = null;
            }
        }

        public static RevisionConfigurationCommand Instance
        {
            get
            {
                // Lazily created on first access; the private constructor means this property is
                // the only way to get an instance.
                if (mRevisionConfigurationCommand == null)
                {
                    mRevisionConfigurationCommand = new RevisionConfigurationCommand();
                }

                return mRevisionConfigurationCommand;
            }
        }

        /// <summary>
        /// Get the current state of the command. The command is enabled for a valid revision configuration
        /// element and hidden otherwise.
        /// </summary>
        /// <returns>A CommandState enum value indicating the current state of the command.</returns>
        public override CommandState GetState(string context)
        {

            CommandState vCommandState;
            DbElement vDbElement = CurrentElement.Element;
            // IsValid is checked first so the type is only read from a valid element; any other
            // element type hides the command.
            if (vDbElement.IsValid && vDbElement.GetElementType().Equals(DbElementTypeInstance.REVCON))
            {
                vCommandState = CommandState.Enabled;
            }
            else
            {
                vCommandState = CommandState.Hidden;
            }


            return vCommandState;
        }
    }
}
