/*
 * An add-in that, when started with a dependency resolver, adds three revision-control commands to
 * the command manager and loads a resource file. The block-definition command is a single lazily
 * created object whose key is fixed at construction. It is enabled only when the current element
 * is valid and of type REVBLD, and is otherwise disabled and hidden. Running it opens a modal form
 * for that element's REF string and disposes the form afterwards.
 */
using System;
using System.Windows.Forms;
using Melnovo.ApplicationFramework;
using Melnovo.ApplicationFramework.Presentation;
using Melnovo.Core.Database;
using Melnovo.Core.Editors;
using Melnovo.Core.RevisionControl;
using Melnovo.Core.RevisionControl.Shared;

namespace Melnovo.RevisionControlAddin
{
    public class RevisionControlAddin : IAddinInjected
    {
        #region Implementation of IAddin
        public string Description => "Revision control configuration";

        public string Name => "Revision Control Configuration";

        public void Start(IDependencyResolver resolver)
        {
            // Both resolver results are cast to concrete classes, so any other implementation
            // throws InvalidCastException here.
            var commandManager = (CommandManager) resolver.GetImplementationOf<ICommandManager>();
            commandManager.Commands.Add(RevisionConfigurationCommand.Instance);
            commandManager.Commands.Add(RevisionBlockDefinitionCommand.Instance);
            commandManager.Commands.Add(RevisionNumberDefinitionCommand.Instance);

            var resManager = (ResourceManager) resolver.GetImplementationOf<IResourceManager>();
            resManager.LoadResourceFile("RevisionControlConfiguration");
        }

        /// <summary>
        /// Only the resolver overload registers commands, and this overload does nothing.
        /// </summary>
        public void Start(ServiceManager serviceManager)
        {
        }

        public void Stop()
        {
            
        }

        #endregion

    }

    public class RevisionBlockDefinitionCommand : Command
    {
        private static RevisionBlockDefinitionCommand mRevisionBlockDefinitionCommand = null;
        private string cKey = "Melnovo.RevisionControl.RevisionBlockDefinitionCommand";
        private RevisionBlockDefinitionCommand()
        {
            Key = this.cKey;
        }

        public override void Execute()
        {
            RevisionBlockDefinitionForm frm = null;
            DbElement element = CurrentElement.Element;
            // REF is read before the try block, so a failure here goes to the caller instead of
            // the message box.
            string refStr = element.GetAsString(DbAttributeInstance.REF);
            // Any failure while building or showing the dialog is shown in a message.
            try
            {
                frm = new RevisionBlockDefinitionForm(refStr);
                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Revision Block Definition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // frm stays null if the form constructor threw, so the null-conditional call
                // avoids a NullReferenceException.
                frm?.Dispose();
                frm = null;
            }
        }     

        public static RevisionBlockDefinitionCommand Instance
        {
            get
            {
                // The object is created on the first access, and every later call returns that
                // same object.
                if (mRevisionBlockDefinitionCommand == null)
                {
                    mRevisionBlockDefinitionCommand = new RevisionBlockDefinitionCommand();
                }

                return mRevisionBlockDefinitionCommand;
            }
        }

        public override CommandState GetState(string context)
        {
            CommandState state;
            var element = CurrentElement.Element;
            // With short-circuit evaluation, the element type is read only for a valid element.
            if (element.IsValid && element.GetElementType().Equals(DbElementTypeInstance.REVBLD))
            {
                state = CommandState.Enabled;
            }
            else
            {
                state = CommandState.Disabled | CommandState.Hidden;
            }
            return state;
        }

    }

}
