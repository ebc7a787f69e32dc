/*
 * Provides a host command that works only on elements of type REVNOD. GetState reads the current
 * element and shows and enables the command only when that element is valid and is a REVNOD.
 * Execute reads the same element's REF attribute as a string and opens a modal
 * RevisionNumberDefinitionForm with a new persister. The single instance is reached through
 * Instance.
 */
using System;
using Melnovo.ApplicationFramework.Presentation;
using System.Windows.Forms;
using Melnovo.Core.RevisionControl;
using Melnovo.Core.RevisionControl.Shared;
using Melnovo.Core.Database;

namespace Melnovo.RevisionControlAddin
{
    public class RevisionNumberDefinitionCommand : Command
    {
        static RevisionNumberDefinitionCommand mRevisionNumberDefinitionCommand;
        string cKey = "Melnovo.RevisionControl.RevisionNumberDefinitionCommand";

        /// <summary>
        /// Private, so instances are created only by the Instance property.
        /// </summary>
        RevisionNumberDefinitionCommand()
        {
            // Sets the inherited Key from the cKey field.
            Key = cKey;
        }

        public override void Execute()
        {
			RevisionNumberDefinitionForm _RevisionNumberDefinitionForm = null;

            DbElement _CurrentMdbElement = CurrentElement.Element;

            string _CurrentMdbName = _CurrentMdbElement.GetAsString(DbAttributeInstance.REF);

            RevisionNumberDefinitionPersister _Persister = new RevisionNumberDefinitionPersister();

            // Any exception from building or showing the dialog is shown in a message.
            try
            {
                // The form receives the persister and the REF string.
                _RevisionNumberDefinitionForm = new RevisionNumberDefinitionForm(_Persister, _CurrentMdbName);
                
                _RevisionNumberDefinitionForm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Revision Number Definition", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The null check covers a constructor that throws before the form is assigned. The
                // form is disposed after ShowDialog returns or fails.
                _RevisionNumberDefinitionForm?.Dispose();
                _RevisionNumberDefinitionForm = null;
            }

        }

        //-----------------------------------------------------------------------
        // static instance
        //-----------------------------------------------------------------------
		public static RevisionNumberDefinitionCommand Instance
		{
			get
			{
				// The instance is created on first access, and later calls return that same
				// object.
				if( mRevisionNumberDefinitionCommand == null )
				{
					mRevisionNumberDefinitionCommand = new RevisionNumberDefinitionCommand();
				}
				return mRevisionNumberDefinitionCommand;
			}
		}
        public override CommandState GetState(string context)
        {
            CommandState _CommandState = CommandState.Disabled | CommandState.Invisible;

            DbElement _CurrentMdbElement = CurrentElement.Element;

            // The && stops at IsValid, so the type of an invalid element is never read.
            if ((_CurrentMdbElement.IsValid) && (_CurrentMdbElement.GetElementType().Equals(DbElementTypeInstance.REVNOD)))
            {
                _CommandState = CommandState.Enabled | CommandState.Visible;
            }
            else
            {
                _CommandState = CommandState.Disabled | CommandState.Invisible;
            }

            return _CommandState;
        }



    }
}
