using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using Melnovo.Core.Database;
using Melnovo.Core.Editors.Lexicon;
using Melnovo.Core.RevisionControl;
using Melnovo.Core.DataManagement;

namespace Melnovo.RevisionControlAddin
{
	/// <summary>
	/// Revision Configuration Form.
	/// </summary>
	public partial class RevisionConfigurationForm : Form
	{
		#region Constants 

		/// <summary>
		/// Title of Revision Configuration form.
		/// </summary>
		private const string TitleRevisionConfiguration = "Revision Configuration";

		/// <summary>
		/// Name of the the status definition column.
		/// </summary>
		private const string StatusDefinitionColumnName = "Status";

		/// <summary>
		/// Name of the the status key column.
		/// </summary>
		private const string StatusKeyColumnName = "StatusKey";

		/// <summary>
		/// Name of the the status value column.
		/// </summary>
		private const string StatusValueColumnName = "StatusValue";

		/// <summary>
		/// Name of the the display text column.
		/// </summary>
		private const string DisplayTextColumnName = "DisplayText";

		/// <summary>
		/// Name of the the selected column.
		/// </summary>
		private const string SelectedColumnName = "Selected";

		/// <summary>
		/// Name of the the configuration item key column.
		/// </summary>
		private const string ConfigurationItemKeyColumnName = "ItemKey";

		#endregion

		#region Data Members

		/// <summary>
		/// DataTable for the status definition combo box.
		/// </summary>
		private DataTable mStatusDefinitionsTable = null;

		/// <summary>
		/// DataTable for the issue status values combo box.
		/// </summary>
		private DataTable mIssueStatusValuesTable = null;

		/// <summary>
		/// DataTable for the working revision status values combo box.
		/// </summary>
		private DataTable mWorkingRevisionStatusValuesTable = null;

		/// <summary>
		/// DataTable for the revision number definition combo box.
		/// </summary>
		private DataTable mRevisionNumberDefinitionsTable = null;

		/// <summary>
		/// DataTable for the revision block definitions data grid.
		/// </summary>
		private DataTable mRevisionBlockDefinitionsTable = null;

		/// <summary>
		/// Indicates whether event notification is enabled or not.
		/// </summary>
		private bool mEventsEnabled;

		/// <summary>
		/// Id of the RevisionConfiguration element.
		/// </summary>
		private string mId;

		/// <summary>
		/// In-memory representation of the Revision Configuration.
		/// </summary>
		private RevisionConfiguration mRevisionConfiguration;

		/// <summary>
		/// Array of selected element types.
		/// </summary>
		private DbElementType[] mSelectedElementTypes;

		#endregion

		#region Constructors 

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		/// <param name="id">The revision configuration id to edit.</param>
		public RevisionConfigurationForm(string id)		
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Disable event notification.
			mEventsEnabled = false;

            mId = id;

            mRevisionConfiguration = RevisionConfiguration.LoadRevisionConfiguration(mId);

            Text = TitleRevisionConfiguration;
            // The title shows the configuration name when there is one, and otherwise only the
            // plain form title.
            if (!string.IsNullOrEmpty(mRevisionConfiguration.Name))
            {
                Text = "Revision Configuration - " + mRevisionConfiguration.Name;
            }

            txtDisplayName.Text = mRevisionConfiguration.Name;
            // The element type array is read through Length elsewhere without a null check, so the
            // loaded configuration must supply an array, possibly empty.
            mSelectedElementTypes = mRevisionConfiguration.ElementTypes;

            PopulateSelectedElementTypes();
            PopulateStatusDefinitionsList();
            // Order matters here. Element types must be set before the status list is built, and
            // building the status list fills the working revision, issue and revision block lists.
            // Events are still disabled, so binding the combo boxes does not trigger the status
            // change handler.
            PopulateRevisionNumberDefinitionsList();

            // Enable event notification.
            mEventsEnabled = true;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Populates the list of selected element types.
        /// </summary>
        private void PopulateSelectedElementTypes()        
        {
            // Descriptions are joined with new lines. An empty selection gives an empty text box.
            StringBuilder elementTypeList = new StringBuilder();
            if (mSelectedElementTypes.Length > 0)
            {
                elementTypeList.Append(mSelectedElementTypes[0].Description);
                for (int index = 1; index < mSelectedElementTypes.Length; index++)
                {
                    elementTypeList.Append(Environment.NewLine + mSelectedElementTypes[index].Description);
                }
            }
            rtbSelectedElementTypes.Text = elementTypeList.ToString();
        }

        /// <summary>
        /// Populates the list of status definitions.
        /// </summary>
        private void PopulateStatusDefinitionsList()        
        {
            // Populate the list of status definitions for the selected element types.
            mStatusDefinitionsTable = new DataTable();

            mStatusDefinitionsTable.Columns.Add(StatusDefinitionColumnName, typeof(Melnovo.Core.DataManagement.Status));
            mStatusDefinitionsTable.Columns.Add(DisplayTextColumnName, typeof(string));
            DataColumn key = mStatusDefinitionsTable.Columns.Add(StatusKeyColumnName, typeof(string));
            // The name column is the primary key so Rows.Find can locate the stored definition.
            // Two statuses with the same name would make Rows.Add throw a ConstraintException.
            mStatusDefinitionsTable.PrimaryKey = new DataColumn[] {key};

            if (mSelectedElementTypes.Length > 0) 
            {
                Status[] statuses = StatusManagement.StatusesFor(mSelectedElementTypes);
                foreach (Status statusDefinition in statuses)
                {
                    string displayText = GetDisplayText(statusDefinition);
                    object[] rowValues = {statusDefinition, displayText, statusDefinition.Name};
                    mStatusDefinitionsTable.Rows.Add(rowValues);
                }
            }
            cmbStatusDefinitions.DataSource = mStatusDefinitionsTable;
            cmbStatusDefinitions.DisplayMember = DisplayTextColumnName;
            cmbStatusDefinitions.ValueMember = StatusDefinitionColumnName;

            int selection = -1;
            // The stored status definition is preselected only if it passes the validity check and
            // its name is still among the statuses offered for the current element types.
            // Otherwise the selection stays at -1 and validation will ask for one.
            if (IsValidStatusDefinition(mRevisionConfiguration.StatusDefinition))
            {
                DataRow row = mStatusDefinitionsTable.Rows.Find(mRevisionConfiguration.StatusDefinition.Name);
                if (row != null)
                {
                    selection = mStatusDefinitionsTable.Rows.IndexOf(row);
                }
            }

            cmbStatusDefinitions.SelectedIndex = selection;
            if (selection >= 0)
            {
                OnStatusDefinitionSelected((Status)cmbStatusDefinitions.SelectedValue);
            }
            else
            {
                // When no status definition is selected, an empty Status is passed. The dependent
                // lists are then rebuilt with no selection, and the revision block grid stays
                // empty.
                OnStatusDefinitionSelected(new Status());
            }
        }

        /// <summary>
        /// Action on status definition selection event.
        /// </summary>
        /// <param name="statusDefinition">The selected status definition.</param>
        private void OnStatusDefinitionSelected(Status statusDefinition)
        {
            // Populate the list of working revision status values for the selected status definition.
            mWorkingRevisionStatusValuesTable = CreateStatusValuesTable(statusDefinition);
            // Each state combo box gets its own table. Two combo boxes bound to the same DataTable
            // would share one currency manager, so picking a value in one would move the other.
            PopulateWorkingRevisionStatesList(statusDefinition);

            // Populate the list of issue status values for the selected status definition.
            mIssueStatusValuesTable = CreateStatusValuesTable(statusDefinition);
            // The table is rebuilt from the same status definition rather than shared with the
            // working revision list, for the same reason.
            PopulateIssueStatesList(statusDefinition);

            // Populate the list of revision block definitions for the selected status definition.
            PopulateRevisionBlockDefinitionsList(statusDefinition);
        }

        /// <summary>
        /// Creates the list of status values.
        /// </summary>
        /// <param name="statusDefinition">The status definition.</param>
        /// <returns>The status values data table.</returns>
        private DataTable CreateStatusValuesTable(Status statusDefinition)
        {
            string displayText;
            object[] rowValues;

            DataTable statusValuesTable = new DataTable();

            statusValuesTable.Columns.Add(StatusValueColumnName, typeof(StatusValue));
            statusValuesTable.Columns.Add(DisplayTextColumnName, typeof(string));
            DataColumn key = statusValuesTable.Columns.Add(StatusKeyColumnName, typeof(string));
            // Keyed by value name for Rows.Find. A duplicate value name in one definition throws
            // on Rows.Add.
            statusValuesTable.PrimaryKey = new DataColumn[] {key};

            foreach(StatusValue statusValue in statusDefinition.Values)
            {
                displayText = GetDisplayText(statusValue);
                rowValues = new object[] {statusValue, displayText, statusValue.Name};
                statusValuesTable.Rows.Add(rowValues);
            }
            return statusValuesTable;
        }

        /// <summary>
        /// Populates the list of working revision status values for the selected status definition.
        /// </summary>
        /// <param name="statusDefinition">The selected status definition.</param>
        private void PopulateWorkingRevisionStatesList(Status statusDefinition)        
        {
            cmbCreateWorkingRevisionState.DataSource = mWorkingRevisionStatusValuesTable;
            cmbCreateWorkingRevisionState.DisplayMember = DisplayTextColumnName;
            cmbCreateWorkingRevisionState.ValueMember = StatusValueColumnName;

            int selection = -1;
            // The stored state is restored only when the status definition's element is not
            // DbElement.GetElement(). This is the same test IsValidStatusDefinition uses, so a
            // blank Status leaves the list unselected.
            if (statusDefinition.StatusElement != DbElement.GetElement())
            {
                if (IsValidStatusValue(mRevisionConfiguration.CreateWorkingRevisionState))
                {
                    DataRow row = mWorkingRevisionStatusValuesTable.Rows.Find(mRevisionConfiguration.CreateWorkingRevisionState.Name);
                    if (row != null)
                    {
                        selection = mWorkingRevisionStatusValuesTable.Rows.IndexOf(row);
                    }
                }
            }
            cmbCreateWorkingRevisionState.SelectedIndex = selection;
        }

        /// <summary>
        /// Populates the list of issue status values for the selected status definition.
        /// </summary>
        /// <param name="statusDefinition">The selected status definition.</param>
        private void PopulateIssueStatesList(Status statusDefinition)        
        {
            cmbIssueState.DataSource = mIssueStatusValuesTable;
            cmbIssueState.DisplayMember = DisplayTextColumnName;
            cmbIssueState.ValueMember = StatusValueColumnName;

            int selection = -1;
            if (statusDefinition.StatusElement != DbElement.GetElement())
            {
                if (IsValidStatusValue(mRevisionConfiguration.IssueState))
                {
                    DataRow row = mIssueStatusValuesTable.Rows.Find(mRevisionConfiguration.IssueState.Name);
                    if (row != null)
                    {
                        selection = mIssueStatusValuesTable.Rows.IndexOf(row);
                    }
                }
            }
            cmbIssueState.SelectedIndex = selection;
        }

        /// <summary>
        /// Populates the list of revision number definitions.
        /// </summary>
        private void PopulateRevisionNumberDefinitionsList()        
        {
            // Populates the available revision number definitions.
            mRevisionNumberDefinitionsTable = new DataTable();

            mRevisionNumberDefinitionsTable.Columns.Add(DisplayTextColumnName, typeof(string));
            DataColumn key = mRevisionNumberDefinitionsTable.Columns.Add(ConfigurationItemKeyColumnName, typeof(string));
            mRevisionNumberDefinitionsTable.PrimaryKey = new DataColumn[] {key};

            foreach(RevisionConfigurationItem item in RevisionControlManager.GetRevisionNumberDefinitionList())
            {
                object[] rowValues = {item.DisplayName, item.Id};
                mRevisionNumberDefinitionsTable.Rows.Add(rowValues);
            }

            // Items is cleared before binding. A combo box with a DataSource set does not allow
            // direct changes to Items.
            cmbRevisionNumberDefinitions.Items.Clear();
            cmbRevisionNumberDefinitions.DataSource = mRevisionNumberDefinitionsTable;
            cmbRevisionNumberDefinitions.DisplayMember = DisplayTextColumnName;
            cmbRevisionNumberDefinitions.ValueMember = ConfigurationItemKeyColumnName;

            int selection = -1;
            if (mRevisionConfiguration.RevisionNumberDefinition != null)
            {
                // The stored number definition is preselected by its item id. If that id is no
                // longer offered, the selection stays at -1.
                DataRow row = mRevisionNumberDefinitionsTable.Rows.Find(mRevisionConfiguration.RevisionNumberDefinitionItem.Id);
                if (row != null)
                {
                    selection = mRevisionNumberDefinitionsTable.Rows.IndexOf(row);
                }
            }

            cmbRevisionNumberDefinitions.SelectedIndex = selection;
        }

        /// <summary>
        /// Populates the list of revision block definitions for the selected status definition.
        /// </summary>
        /// <param name="statusDefinition">The seleteted status definition.</param>
        private void PopulateRevisionBlockDefinitionsList(Status statusDefinition)        
        {
            // Populate the list of revision block definitions for the selected status definition.
            mRevisionBlockDefinitionsTable = new DataTable();

            mRevisionBlockDefinitionsTable.Columns.Add(SelectedColumnName, typeof(bool));
            DataColumn displayText = mRevisionBlockDefinitionsTable.Columns.Add(DisplayTextColumnName, typeof(string));
            DataColumn key = mRevisionBlockDefinitionsTable.Columns.Add(ConfigurationItemKeyColumnName, typeof(string));
            mRevisionBlockDefinitionsTable.PrimaryKey = new DataColumn[] {key};

            // Only the check box column is editable. The display text column stays fixed.
            displayText.ReadOnly = true;

            // The grid is bound before rows are added. Its columns are generated from the table's
            // columns, so the column settings below work even when the table stays empty.
            dgvRevisionBlockDefinitions.DataSource = mRevisionBlockDefinitionsTable;
            if (statusDefinition.StatusElement != DbElement.GetElement())
            {
                // Populate list of revision block definitions.
                foreach(RevisionConfigurationItem item in RevisionControlManager.GetRevisionBlockDefinitionList(statusDefinition))
                {
                    object[] rowValues = {false, item.DisplayName, item.Id};
                    mRevisionBlockDefinitionsTable.Rows.Add(rowValues);
                }

                // Initialize selection of revision blocks.
                foreach(RevisionConfigurationItem item in mRevisionConfiguration.RevisionBlockDefinitionItemList)
                {
                    // Stored blocks not offered for this status definition are skipped without a
                    // message.
                    DataRow row = mRevisionBlockDefinitionsTable.Rows.Find(item.Id);
                    if (row != null)
                    {
                        row[SelectedColumnName] = true;
                    }
                }
            }

            foreach (DataGridViewColumn column in dgvRevisionBlockDefinitions.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            DataGridViewColumn sortColumn = dgvRevisionBlockDefinitions.Columns[DisplayTextColumnName];
            // Sorting changes only the grid's view. UpdateDefinitionFromUI reads the table rows
            // directly, so the save does not depend on this order.
            dgvRevisionBlockDefinitions.Sort(sortColumn, ListSortDirection.Ascending); 
            // The id column is kept in the table for lookups and saving but hidden in the grid.
            dgvRevisionBlockDefinitions.Columns[ConfigurationItemKeyColumnName].Visible = false;
            dgvRevisionBlockDefinitions.Columns[SelectedColumnName].FillWeight = 15f;

            // The first row is selected and deselected to force the grid to repaint. This leaves
            // no row selected.
            if (dgvRevisionBlockDefinitions.Rows.Count > 0)
            {
                // Refresh grid which may have appeared obscured.
                dgvRevisionBlockDefinitions.Rows[0].Selected = true;
                dgvRevisionBlockDefinitions.Rows[0].Selected = false;
            }
        }

        /// <summary>
        /// Gets the specified status definition's description.
        /// </summary>
        /// <param name="statusDefinition">The status definition.</param>
        /// <returns>The display text.</returns>
        private string GetDisplayText(Status statusDefinition)
        {
            string displayText = statusDefinition.Description;
            if (string.IsNullOrEmpty(displayText))
            {
                // With no description, the display text is the name minus its first character, so
                // "XPIPE" shows as "PIPE". The name must then have at least one character, or
                // Substring throws.
                displayText = statusDefinition.Name.Substring(1);
            }
            return displayText;
        }

        /// <summary>
        /// Gets the specified status value's description.
        /// </summary>
        /// <param name="statusValue">The status value.</param>
        /// <returns>The display text.</returns>
        private string GetDisplayText(StatusValue statusValue)
        {
            string displayText = statusValue.Description;
            if (string.IsNullOrEmpty(displayText))
            {
                // Same rule as for status definitions: with no description, the name is shown
                // without its first character.
                displayText = statusValue.Name.Substring(1);
            }
            return displayText;
        }

        /// <summary>
        /// Action on the selected status definition changed event.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void cmbStatusDefinitions_SelectedIndexChanged(object sender, EventArgs e)       
        {
            if (mEventsEnabled)
            {
                try
                {
                    // Events are turned off while the dependent lists are rebound, so their
                    // binding does not re-enter this handler. The finally block turns them back on
                    // even after a failure.
                    mEventsEnabled = false;
                    // SelectedValue is null while nothing is selected. In that case the dependent
                    // lists keep their current contents.
                    Status selectedStatusDefinition = cmbStatusDefinitions.SelectedValue as Status;
                    if (selectedStatusDefinition != null)
                    {
                        OnStatusDefinitionSelected(selectedStatusDefinition);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    mEventsEnabled = true;
                }
            }
        }

        /// <summary>
        /// Checks whether the supplied status definition is valid (exists in the database).
        /// </summary>
        /// <param name="statusDefinition">The status definition.</param>
        /// <returns>True if the status definition is valid.</returns>
        private bool IsValidStatusDefinition(Status statusDefinition)
        {
            return (statusDefinition != null && statusDefinition.StatusElement != DbElement.GetElement());
        }

        /// <summary>
        /// Checks whether the supplied status value is valid (exists in the database).
        /// </summary>
        /// <param name="statusValue">The status value.</param>
        /// <returns>True if the status value is valid.</returns>
        private bool IsValidStatusValue(StatusValue statusValue)
        {
            return (statusValue != null && statusValue.ValueElement != DbElement.GetElement());
        }

        /// <summary>
        /// Action on the OK button click event.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnOK_Click(object sender, EventArgs e)        
        {
            try
            {
                // Steps run in this order: validate, copy the control values into the
                // configuration, save, close. Any exception is shown in a message, and the dialog
                // stays open.
                if (ValidateConfiguration())
                {
                    UpdateDefinitionFromUI();
                    mRevisionConfiguration.Save(mId);
                    Close();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The revision configuration could not be saved. " + ex.Message, TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the revision configuration definition from the form control values.
        /// </summary>
        private void UpdateDefinitionFromUI()
        {
            // The stored name is trimmed, which matches the trimmed test in ValidateConfiguration.
            mRevisionConfiguration.Name = txtDisplayName.Text.Trim();
            mRevisionConfiguration.ElementTypes = mSelectedElementTypes;

            int selection = cmbStatusDefinitions.SelectedIndex;
            // The range check guards against -1 (no selection). The combo box index matches the
            // table row index because the table is bound unsorted.
            if (selection >= 0 && selection < mStatusDefinitionsTable.Rows.Count)
            {
                DataRow row = mStatusDefinitionsTable.Rows[selection];
                mRevisionConfiguration.StatusDefinition = (Status)row[StatusDefinitionColumnName];
            }

            selection = cmbCreateWorkingRevisionState.SelectedIndex;
            if (selection >= 0 && selection < mWorkingRevisionStatusValuesTable.Rows.Count)
            {
                DataRow row = mWorkingRevisionStatusValuesTable.Rows[selection];
                mRevisionConfiguration.CreateWorkingRevisionState = (StatusValue)row[StatusValueColumnName];
            }
   
            selection = cmbIssueState.SelectedIndex;
            if (selection >= 0 && selection < mIssueStatusValuesTable.Rows.Count)
            {
                DataRow row = mIssueStatusValuesTable.Rows[selection];
                mRevisionConfiguration.IssueState = (StatusValue)row[StatusValueColumnName];
            }
            
            selection = cmbRevisionNumberDefinitions.SelectedIndex;
            if (selection >= 0 && selection < mRevisionNumberDefinitionsTable.Rows.Count)
            {
                DataRow row = mRevisionNumberDefinitionsTable.Rows[selection];
                string id = (string)row[ConfigurationItemKeyColumnName];
                // Only the item id is carried over. A new item is built from the chosen row's key.
                mRevisionConfiguration.RevisionNumberDefinitionItem = new RevisionConfigurationItem(id);
            }

            // The block list is replaced, not merged, so blocks unticked in the grid are dropped.
            // Only rows ticked at save time are kept.
            mRevisionConfiguration.RevisionBlockDefinitionItemList = new List<RevisionConfigurationItem>();
            foreach (DataRow row in mRevisionBlockDefinitionsTable.Rows)
            {
                // Rows are always added with false in this column, so the cast never meets DBNull.
                if ((bool)row[SelectedColumnName])
                {
                    string id = (string)row[ConfigurationItemKeyColumnName];
                    RevisionConfigurationItem item = new RevisionConfigurationItem(id);
                    mRevisionConfiguration.RevisionBlockDefinitionItemList.Add(item);
                }
            }
        }

        /// <summary>
        /// Validates the configuration.
        /// </summary>
        /// <returns>True if a valid configuration is selected.</returns>
        private bool ValidateConfiguration()
        {
            // Checks run in form order and stop at the first failure, so the user sees one warning
            // at a time and focus moves to the control that needs input.
            bool valid = true;

            // A name must be entered for the configuration.
            if (string.IsNullOrEmpty(txtDisplayName.Text.Trim()))
            {
                valid = false;
                MessageBox.Show("Please enter a name for the configuration.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // A name of only spaces is cleared, so the box is empty when it gets focus.
                txtDisplayName.Text = string.Empty;
                txtDisplayName.Focus();
            }

            // At least one element type must be selected.
            if (valid && mSelectedElementTypes.Length == 0)
            {
                valid = false;
                MessageBox.Show("Please select the element types to use this configuration.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnSelectElementTypes.Focus();
            }

            // A status definition must be selected for the selection element types.
            if (valid && cmbStatusDefinitions.SelectedIndex < 0)
            {
                valid = false;
                MessageBox.Show("Please select the status definition to use for this configuration.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbStatusDefinitions.Focus();
            }

            // A working revision state must be selected for the selection status definition.
            if (valid && cmbCreateWorkingRevisionState.SelectedIndex < 0)
            {
                valid = false;
                MessageBox.Show("Please select a status at which to create working revisions.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbCreateWorkingRevisionState.Focus();
            }

            // A issue state must be selected for the selection status definition.
            if (valid && cmbIssueState.SelectedIndex < 0)
            {
                valid = false;
                MessageBox.Show("Please select a status at which to issue.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbIssueState.Focus();
            }

            // An revision number definition must be selected.
            if (valid && cmbRevisionNumberDefinitions.SelectedIndex < 0)
            {
                valid = false;
                MessageBox.Show("Please select a revision number definition to use for this configuration.", TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cmbRevisionNumberDefinitions.Focus();
            }

            return valid;
        }

        /// <summary>
        /// Action on the Cancel button click event.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnCancel_Click(object sender, EventArgs e)        
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Action on the select element types button click event.
        /// </summary>
        /// <param name="sender">Event sender object.</param>
        /// <param name="e">Event arguments.</param>
        private void btnSelectElementTypes_Click(object sender, EventArgs e)
        {
            try
            {
                // The selector receives a copy of the current types in an ArrayList, not the array
                // itself.
                ArrayList ElementTypes = new ArrayList(mSelectedElementTypes);
                using (ElementTypesSelector dlg = new ElementTypesSelector(ElementTypes))
                {
                    dlg.ShowDialog();
                    // The result is taken after the dialog closes, whatever button closed it. It must
                    // contain only DbElementType items, or ToArray throws and the catch leaves the old
                    // selection in place.
                    mSelectedElementTypes = (DbElementType[])dlg.SelectedTypes.ToArray(typeof(DbElementType));
                }
                PopulateSelectedElementTypes();
                // Changing the element types rebuilds the status list. That in turn rebuilds the
                // state and block lists, and a stored status no longer offered for the new types
                // is deselected.
                PopulateStatusDefinitionsList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, TitleRevisionConfiguration, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
