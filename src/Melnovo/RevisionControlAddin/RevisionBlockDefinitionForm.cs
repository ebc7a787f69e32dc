using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Melnovo.Core.Database;
using Melnovo.Core.DataManagement;
using Melnovo.Core.RevisionControl;

namespace Melnovo.RevisionControlAddin
{
  public partial class RevisionBlockDefinitionForm : Form
  {
    #region Constants

    private const string TitleRevisionBlockDefinition = "Revision Block Definition";
    private const string StatusDefinitionColumnName = "Status";
    private const string StatusKeyColumnName = "StatusKey";
    private const string StatusValueColumnName = "StatusValue";
    private const string AttributeTypeColumnName = "AttributeType";
    private const string AttributeIndexColumnName = "AttributeIndex";
    private const string HeaderColumnName = "Header";
    private const string DisplayTextColumnName = "DisplayText";

    #endregion

    #region Members

    private DataTable mAttributesTable;
    private DataTable mAvailableAttributesTable;
    private DataTable mStatusDefinitionsTable;
    private bool mEventsEnabled;

    private string mId;
    private RevisionBlockDefinition mRevisionBlockDefinition;

    #endregion

    #region Constructors

    public RevisionBlockDefinitionForm(string id)
    {
      InitializeComponent();

      // Setting controls below raises CheckedChanged and SelectedIndexChanged. While this flag is
      // false those handlers do nothing, so the tables are not rebuilt halfway through setup.
      mEventsEnabled = false;

      // Store revision block definition id
      mId = id;

      // Get revision block definition object
      mRevisionBlockDefinition = RevisionBlockDefinition.GetRevisionBlockDefinition(mId);

      // Set the form title
      Text = TitleRevisionBlockDefinition;
      // The name is appended to the title only when the loaded definition has one.
      if (!string.IsNullOrEmpty(mRevisionBlockDefinition.Name))
      {
        Text = "Revision Block Definition - " + mRevisionBlockDefinition.Name;
      }

      // Populate UI
      this.txtDisplayName.Text = mRevisionBlockDefinition.Name;
      this.SetRevisionLimitControlState(mRevisionBlockDefinition.MaximumRevisions);
      this.chkDisplayHeaders.Checked = mRevisionBlockDefinition.DisplayHeaders;
      this.chkDisplayLatestRevisionFirst.Checked = (mRevisionBlockDefinition.Order == RevisionBlockOrder.LatestRevisionFirst);
      if (mRevisionBlockDefinition.Orientation == RevisionBlockOrientation.RevisionsInColumns)
      {
        rdoDisplayRevisionsInColumns.Checked = true;
      }
      else
      {
        rdoDisplayRevisionsInRows.Checked = true;
      }

      // Refresh the status definitions list and select first item
      this.PopulateStatusDefinitionsList();

      // Refresh the data grid view
      this.PopulateAttributesTable();

      // Handlers react to user changes only from this point on.
      mEventsEnabled = true;
    }

    #endregion

    #region Implementation

    /// <summary>
    /// Populates a table with columns from the revision block definition.
    /// </summary>
    private void PopulateAttributesTable()
    {
      // Iterate over revision block definition columns
      foreach (RevisionBlockColumn column in mRevisionBlockDefinition.Columns)
      {
        // Find matching row in the table of available attributes
        int attributeIndex = this.FindAttributeIndex(column);

        // If match found, copy across header and add to table of attributes for the form
        if (attributeIndex >= 0)
        {
          // Definition columns with no matching available attribute are left out. They will not be
          // saved unless the user adds them again.
          object[] row = { attributeIndex, column.HeaderText };
          mAttributesTable.Rows.Add(row);
        }
      }
    }

    /// <summary>
    /// Finds a suitable index for the specified revision block column
    /// </summary>
    /// <param name="column"></param>
    /// <returns></returns>
    private int FindAttributeIndex(RevisionBlockColumn column)
    {
      StatusValue statusValue;
      int attributeIndex = -1;

      // If attribute has predefined type, return the rowindex of that attribute
      if (column.AttributeType == RevisionBlockAttributeType.StatusElement)
      {
        // The StatusElement row is always added first in PopulateAvailableAttributesComboBox, so
        // its index is always 0 and no search is needed.
        attributeIndex = 0;
      }
      else
      {
        // Iterate over the attribute rows and find one that matches the column attribute
        foreach (DataRow attribute in mAvailableAttributesTable.Rows)
        {
          // The predefined StatusElement row has a null StatusValue, so this check skips it. Only
          // rows built from status values are compared.
          if (!attribute.IsNull(StatusValueColumnName))
          {
            // Get the status value associated with the attribute row
            statusValue = (StatusValue)attribute[StatusValueColumnName];

            // Check if this is the required attribute
            if ((column.StatusValue.Name == statusValue.Name) &&
                (column.AttributeType == (RevisionBlockAttributeType)attribute[AttributeTypeColumnName]))
            {
              // Found one - store the index
              attributeIndex = (int)attribute[AttributeIndexColumnName];
            }
          }
        }
      }

      return attributeIndex;
    }

    /// <summary>
    /// Creates a table for use in the data grid view which will allow users to customise revision blocks.
    /// </summary>
    private void CreateAttributesTable()
    {
      // Create relevant attributes table
      mAttributesTable = new DataTable();

      // Add columns
      mAttributesTable.Columns.Add(AttributeIndexColumnName, typeof(int));
      DataColumn dataColumn = mAttributesTable.Columns.Add(HeaderColumnName, typeof(string));
      // The empty default lets Add attribute insert a row with no values without breaking
      // AllowDBNull = false on Header.
      dataColumn.DefaultValue = string.Empty;
      dataColumn.AllowDBNull = false;

      dgvDefinitionView.DataSource = this.mAttributesTable;
      // A cleared header cell writes an empty string back instead of DBNull, which the Header
      // column would reject.
      dgvDefinitionView.Columns[HeaderColumnName].DefaultCellStyle.DataSourceNullValue = string.Empty;
    }

    /// <summary>
    /// Populates the combobox containing status definitions.
    /// </summary>
    private void PopulateStatusDefinitionsList()
    {
      // Create definitions table
      this.mStatusDefinitionsTable = new DataTable();
      this.mStatusDefinitionsTable.Columns.Add(StatusDefinitionColumnName, typeof(Status));
      this.mStatusDefinitionsTable.Columns.Add(DisplayTextColumnName, typeof(string));
      DataColumn statusKeyColumn = this.mStatusDefinitionsTable.Columns.Add(StatusKeyColumnName, typeof(string));
      // Keying on the status name lets Rows.Find locate the saved status. Two statuses with the
      // same name would make Rows.Add throw a ConstraintException.
      this.mStatusDefinitionsTable.PrimaryKey = new DataColumn[] { statusKeyColumn };

      // Iterate over status definitions
      foreach (Status definition in StatusManagement.Statuses)
      {
        // Find a text description for the status
        string displayText = GetDisplayText(definition);

        // Add key and display text
        object[] row = { definition, displayText, definition.Name };
        mStatusDefinitionsTable.Rows.Add(row);
      }

      // Bind statuses table to status combo
      cmbStatusDefinitions.Items.Clear();
      cmbStatusDefinitions.DataSource = this.mStatusDefinitionsTable;
      cmbStatusDefinitions.DisplayMember = DisplayTextColumnName;
      cmbStatusDefinitions.ValueMember = StatusDefinitionColumnName;

      // -1 leaves the combo with no selection when the saved status is missing or not valid.
      int statusIndex = -1;

      // If the revision block definition contains a valid status definition
      if (IsValidStatusDefinition(mRevisionBlockDefinition.StatusDefinition))
      {
        // Check for a row matching exactly the pre-selected status
        DataRow statusRow = this.mStatusDefinitionsTable.Rows.Find(
          this.mRevisionBlockDefinition.StatusDefinition.Name);
        if (statusRow != null)
        {
          statusIndex = this.mStatusDefinitionsTable.Rows.IndexOf(statusRow);
        }
      }

      // Select the item in the combo box
      this.cmbStatusDefinitions.SelectedIndex = statusIndex;

      // Create an empty table for the data grid view
      CreateAttributesTable();

      // Populate the combobox for the selected status definition
      PopulateAvailableAttributesComboBox(mRevisionBlockDefinition.StatusDefinition);
    }

    private bool IsValidStatusDefinition(Status statusDefinition)
    {
      // A status counts as valid only when it exists and its StatusElement differs from the
      // element returned by DbElement.GetElement().
      return (statusDefinition != null && statusDefinition.StatusElement != DbElement.GetElement());
    }

    /// <summary>
    /// Populates the combobox containing available attributes.
    /// </summary>
    /// <param name="statusDefinition"></param>
    private void PopulateAvailableAttributesComboBox(Status statusDefinition)
    {
      // Create the table of available attributes
      mAvailableAttributesTable = new DataTable();
      DataColumnCollection columns = mAvailableAttributesTable.Columns;
      DataRowCollection rows = mAvailableAttributesTable.Rows;

      // Add columns
      columns.Add(AttributeIndexColumnName, typeof(int));
      columns.Add(StatusValueColumnName, typeof(StatusValue));
      columns.Add(AttributeTypeColumnName, typeof(RevisionBlockAttributeType));
      columns.Add(DisplayTextColumnName);

      // Add predefined attributes
      object[] predefinedRow = { rows.Count, null, RevisionBlockAttributeType.StatusElement,
        RevisionBlockAttributeType.StatusElement.DisplayName() };
      rows.Add(predefinedRow);

      // If a valid status definition is available
      if (this.IsValidStatusDefinition(statusDefinition))
      {
        // Iterate over the status values
        foreach (StatusValue statusValue in this.Sort(statusDefinition.Values))
        {
          string description = this.GetDisplayText(statusValue);

          // Each AttributeIndex is rows.Count taken just before the add, so it always equals the
          // row's own position. UpdateAttributesFromUI depends on this when it reads
          // Rows[attributeIndex]. With two status values, row 0 is StatusElement, rows 1 to 5
          // belong to the first value in sorted order and rows 6 to 10 to the second.
          object[] row = { rows.Count, statusValue, RevisionBlockAttributeType.AttributeValue,
            description + " " + RevisionBlockAttributeType.AttributeValue.DisplayName() };
          rows.Add(row);

          row = new object[] { rows.Count, statusValue, RevisionBlockAttributeType.AttributeStatusUser,
            description + " " + RevisionBlockAttributeType.AttributeStatusUser.DisplayName() };
          rows.Add(row);

          row = new object[] { rows.Count, statusValue, RevisionBlockAttributeType.AttributeStatusDate,
            description + " " + RevisionBlockAttributeType.AttributeStatusDate.DisplayName() };
          rows.Add(row);

          row = new object[] { rows.Count, statusValue, RevisionBlockAttributeType.AttributeStatusTime,
            description + " " + RevisionBlockAttributeType.AttributeStatusTime.DisplayName() };
          rows.Add(row);

          row = new object[] { rows.Count, statusValue, RevisionBlockAttributeType.AttributeStatusDescription,
            description + " " + RevisionBlockAttributeType.AttributeStatusDescription.DisplayName() };
          rows.Add(row);
        }
      }

      CreateAttributesComboBoxColumn();
    }

    /// <summary>
    /// Sort a list of status values.
    /// </summary>
    /// <param name="statusValues"></param>
    /// <returns></returns>
    private IEnumerable<StatusValue> Sort(StatusValue[] statusValues)
    {
      List<StatusValue> values = statusValues.ToList();
      values.Sort(Compare);
      return values;
    }
    
    /// <summary>
    /// Comparison of status values by display text for use by List<T>.Sort
    /// </summary>
    /// <param name="lhs"></param>
    /// <param name="rhs"></param>
    /// <returns></returns>
    private int Compare(StatusValue lhs, StatusValue rhs)
    {
      // String.Compare without a comparison type uses the current culture.
      return String.Compare(GetDisplayText(lhs), GetDisplayText(rhs));
    }

    /// <summary>
    /// Creates and populates the combo box column in the attributes table.
    /// </summary>
    private void CreateAttributesComboBoxColumn()
    {
      DataGridViewComboBoxColumn cboDataColumn = new DataGridViewComboBoxColumn();
      cboDataColumn.DataPropertyName = AttributeIndexColumnName;
      cboDataColumn.Name = AttributeIndexColumnName;
      cboDataColumn.HeaderText = "Attribute";
      cboDataColumn.FlatStyle = FlatStyle.Flat;
      
      cboDataColumn.DisplayMember = DisplayTextColumnName;
      cboDataColumn.ValueMember = AttributeIndexColumnName;

      // Replace the existing column
      int columnIndex = dgvDefinitionView.Columns[AttributeIndexColumnName].Index;
      dgvDefinitionView.Columns.Remove(AttributeIndexColumnName);
      dgvDefinitionView.Columns.Insert(columnIndex, cboDataColumn);

      // Give all columns equal width and disable sorting
      foreach (DataGridViewColumn column in dgvDefinitionView.Columns)
      {
        // With AutoSizeColumnsMode set to Fill, equal weights split the width evenly. Sorting is
        // disabled so that grid row indexes keep matching table row indexes, which the Remove
        // attribute handler relies on.
        column.FillWeight = 100;
        column.SortMode = DataGridViewColumnSortMode.NotSortable;
      }

      // Bind the column to the table of available attributes
      cboDataColumn.DataSource = mAvailableAttributesTable;
    }

    /// <summary>
    /// Finds a string suitable for display to the user for the specifed status definition.
    /// </summary>
    /// <param name="statusDefinition"></param>
    /// <returns></returns>
    private string GetDisplayText(Status statusDefinition)
    {
      string description = statusDefinition.Description;
      if (string.IsNullOrEmpty(description))
      {
        // Without a description, the name minus its first character is shown, so a name "XAB"
        // displays as "AB".
        description = statusDefinition.Name.Substring(1);
      }
      return description;
    }

    /// <summary>
    /// Finds a string suitable for display to the user for the specifed status value.
    /// </summary>
    /// <param name="statusValue"></param>
    /// <returns></returns>
    private string GetDisplayText(StatusValue statusValue)
    {
      string description = statusValue.Description;
      if (string.IsNullOrEmpty(description))
      {
        // Same fallback as for status definitions, so "XAB" displays as "AB".
        description = statusValue.Name.Substring(1);
      }
      return description;
    }

    /// <summary>
    /// When the user selects a new status definition we must recreate the data table to remove
    /// any existing attributes and repopulate the combo box with the new status definition
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void cmbStatusDefinitions_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (mEventsEnabled)
      {
        try
        {
          // Clearing the flag stops any events raised while the tables are rebuilt from
          // re-entering this handler.
          mEventsEnabled = false;
          Status selectedStatusDefinition = cmbStatusDefinitions.SelectedValue as Status;
          // Null values are ignored, so the grid keeps its rows when there is no selection.
          if (selectedStatusDefinition != null)
          {
            // A new table rebinds the grid and drops every attribute row chosen for the previous
            // status, since their indexes refer to the old list of available attributes.
            this.CreateAttributesTable();
            this.PopulateAvailableAttributesComboBox(selectedStatusDefinition);
          }
        }
        catch (Exception ex)
        {
          MessageBox.Show(ex.Message, TitleRevisionBlockDefinition, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        finally
        {
          mEventsEnabled = true;
        }
      }
    }

    /// <summary>
    /// Set maximum revisions check box state
    /// </summary>
    private void SetRevisionLimitControlState(int maximumRevisions)
    {
      // Zero or less means no limit. The numeric control has a minimum of 1, so it is reset to 1
      // and disabled instead of being set to 0.
      if (maximumRevisions > 0)
      {
        this.chkLimitRevisions.Checked = true;
        this.numRevisionsLimit.Enabled = true;
        this.numRevisionsLimit.Value = maximumRevisions;
      }
      else
      {
        this.chkLimitRevisions.Checked = false;
        this.numRevisionsLimit.Enabled = false;
        this.numRevisionsLimit.Value = 1;
      }
    }

    /// <summary>
    /// Checks that the revision block definition has valid settings.
    /// </summary>
    /// <returns></returns>
    private bool ValidateRevisionBlockDefinition()
    {
      bool valid = true;

      if (string.IsNullOrEmpty(mRevisionBlockDefinition.Name))
      {
        valid = false;
        MessageBox.Show("Please enter a name for the revision block definition.", TitleRevisionBlockDefinition, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        txtDisplayName.Focus();
      }

      return valid;
    }

    private void UpdateDefinitionFromUI()
    {
      // Populate revision block definition
      mRevisionBlockDefinition.Name = txtDisplayName.Text.Trim();

      mRevisionBlockDefinition.DisplayHeaders = chkDisplayHeaders.Checked;

      // 0 is stored when the box is unchecked, which SetRevisionLimitControlState reads back as
      // unlimited.
      mRevisionBlockDefinition.MaximumRevisions = 0;
      if (chkLimitRevisions.Checked)
      {
        mRevisionBlockDefinition.MaximumRevisions = (int)this.numRevisionsLimit.Value;
      }

      if (chkDisplayLatestRevisionFirst.Checked)
      {
        mRevisionBlockDefinition.Order = RevisionBlockOrder.LatestRevisionFirst;
      }
      else
      {
        mRevisionBlockDefinition.Order = RevisionBlockOrder.EarliestRevisionFirst;
      }

      if (rdoDisplayRevisionsInColumns.Checked)
      {
        mRevisionBlockDefinition.Orientation = RevisionBlockOrientation.RevisionsInColumns;
      }
      else
      {
        mRevisionBlockDefinition.Orientation = RevisionBlockOrientation.RevisionsInRows;
      }

      // Columns are always cleared. They are rebuilt only when a status is selected, so with no
      // selection the definition is left with no columns.
      mRevisionBlockDefinition.Columns = new List<RevisionBlockColumn>();
      // The status is read from the table row at the combo index rather than from SelectedValue.
      // The bounds check covers the -1 left when nothing is selected.
      int statusIndex = cmbStatusDefinitions.SelectedIndex;
      if ((statusIndex >= 0) && (statusIndex < mStatusDefinitionsTable.Rows.Count))
      {
        DataRow statusRow = mStatusDefinitionsTable.Rows[statusIndex];
        mRevisionBlockDefinition.StatusDefinition = (Status)statusRow[StatusDefinitionColumnName];

        UpdateAttributesFromUI();
      }
    }

    /// <summary>
    /// Copies the user interface attributes into the current revision block definition.
    /// </summary>
    private void UpdateAttributesFromUI()
    {
      // Iterate over user interface attributes    
      foreach (DataRow row in mAttributesTable.Rows)
      {
        // Rows added by Add attribute start with a null index until the user picks one. Such rows
        // are left out of the definition.
        if (!row.IsNull(AttributeIndexColumnName))
        {
          // Get the index and if it's not -1 then add the attribute to the list
          int attributeIndex = (int)row[AttributeIndexColumnName];
          // The index is also a row position in the available attributes table, as that table
          // assigns it. Out-of-range values are skipped.
          if ((attributeIndex >= 0) && (attributeIndex < mAvailableAttributesTable.Rows.Count))
          {
            // Create new revision block column
            RevisionBlockColumn column = new RevisionBlockColumn();
            column.HeaderText = row[HeaderColumnName].ToString();

            // Copy attribute values from table of available attributes
            DataRow attribute = mAvailableAttributesTable.Rows[attributeIndex];
            column.AttributeType = (RevisionBlockAttributeType)attribute[AttributeTypeColumnName];
            // Only status attributes carry a StatusValue. The StatusElement row holds null there
            // and is never read.
            if (column.AttributeType.IsStatusAttribute())
            {
              column.StatusValue = (StatusValue)attribute[StatusValueColumnName];
            }

            mRevisionBlockDefinition.Columns.Add(column);
          }
        }
      }
    }

    #endregion

    #region UI Events

    /// <summary>
    /// Cancel button click handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      try
      {
        // Just close the form
        this.Close();
      }
      catch
      {
      }
    }

    /// <summary>
    /// OK button click handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOK_Click(object sender, EventArgs e)
    {
      try
      {
        // Populate the revision block definition from the UI
        UpdateDefinitionFromUI();

        // Check for valid settings
        if (ValidateRevisionBlockDefinition())
        {
          // Save changes
          mRevisionBlockDefinition.Save(mId);

          // Close the form
          Close();
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show("The revision block definition could not be saved. " + ex.Message, TitleRevisionBlockDefinition, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Add attribute link label click handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lnkAddAttribute_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Add a new row to the attributes table
        mAttributesTable.Rows.Add(new object[] { });

        // Select the new row
        dgvDefinitionView.Rows[dgvDefinitionView.Rows.Count - 1].Selected = true;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Limit revisions check box changed handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void chkLimitRevisions_CheckedChanged(object sender, EventArgs e)
    {
      if (mEventsEnabled)
      {
        try
        {
          mEventsEnabled = false;

          // Set the revision limit control state based on the check box state
          if (this.chkLimitRevisions.Checked)
          {
            // The current numeric value is passed back in, so checking the box keeps that number
            // (at least 1) and enables the control.
            this.SetRevisionLimitControlState((int)this.numRevisionsLimit.Value);
          }
          else
          {
            this.SetRevisionLimitControlState(0);
          }
        }
        catch
        {
        }
        finally
        {
          mEventsEnabled = true;
        }
      }
    }

    /// <summary>
    /// Remove attribute link label click handler
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void lnkRemoveAttribute_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      try
      {
        // Check the selection
        DataGridViewSelectedRowCollection selectedRows = dgvDefinitionView.SelectedRows;
        if (selectedRows.Count > 0)
        {
          // MultiSelect is off, so at most one row is selected. Because sorting is disabled, the
          // grid row index equals the table row index.
          int rowIndex = selectedRows[0].Index;
          if ((rowIndex >= 0) && (rowIndex < this.mAttributesTable.Rows.Count))
          {
            // Remove the selected attribute from our attributes table
            this.mAttributesTable.Rows.RemoveAt(rowIndex);
          }
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Validate header text
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void dgvDefinitionView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
      if (dgvDefinitionView.Columns[e.ColumnIndex].Name == HeaderColumnName)
      {
        // Empty headers are allowed and skip the length check.
        if (!string.IsNullOrEmpty(e.FormattedValue.ToString()))
        {
          // Check the header text length
          string headerText = e.FormattedValue.ToString();
          // The 50 character limit matches the MaxLength of the display name box.
          if (headerText.Length > 50)
          {
            MessageBox.Show("Header text cannot be more than 50 characters '" + headerText + "'", TitleRevisionBlockDefinition, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            // Cancelling keeps focus in the cell until the text is shortened.
            e.Cancel = true;
          }
        }
      }
    }

    #endregion
  }
}
