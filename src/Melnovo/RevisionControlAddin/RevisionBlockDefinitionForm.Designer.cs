namespace Melnovo.RevisionControlAddin
{
  partial class RevisionBlockDefinitionForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevisionBlockDefinitionForm));
      this.btnOK = new System.Windows.Forms.Button();
      this.btnCancel = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.txtDisplayName = new System.Windows.Forms.TextBox();
      this.cmbStatusDefinitions = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.chkDisplayHeaders = new System.Windows.Forms.CheckBox();
      this.lnkAddAttribute = new System.Windows.Forms.LinkLabel();
      this.lnkRemoveAttribute = new System.Windows.Forms.LinkLabel();
      this.chkDisplayLatestRevisionFirst = new System.Windows.Forms.CheckBox();
      this.chkLimitRevisions = new System.Windows.Forms.CheckBox();
      this.numRevisionsLimit = new System.Windows.Forms.NumericUpDown();
      this.dgvDefinitionView = new System.Windows.Forms.DataGridView();
      this.label4 = new System.Windows.Forms.Label();
      this.rdoDisplayRevisionsInRows = new System.Windows.Forms.RadioButton();
      this.rdoDisplayRevisionsInColumns = new System.Windows.Forms.RadioButton();
      ((System.ComponentModel.ISupportInitialize)(this.numRevisionsLimit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDefinitionView)).BeginInit();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Location = new System.Drawing.Point(232, 371);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(76, 29);
      this.btnOK.TabIndex = 9;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Location = new System.Drawing.Point(314, 371);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(76, 29);
      this.btnCancel.TabIndex = 10;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(6, 15);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(73, 13);
      this.label1.TabIndex = 2;
      this.label1.Text = "Display name:";
      // 
      // txtDisplayName
      // 
      this.txtDisplayName.Location = new System.Drawing.Point(98, 15);
      this.txtDisplayName.MaxLength = 50;
      this.txtDisplayName.Name = "txtDisplayName";
      this.txtDisplayName.Size = new System.Drawing.Size(199, 20);
      this.txtDisplayName.TabIndex = 1;
      // 
      // cmbStatusDefinitions
      // 
      this.cmbStatusDefinitions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbStatusDefinitions.FormattingEnabled = true;
      this.cmbStatusDefinitions.Location = new System.Drawing.Point(98, 49);
      this.cmbStatusDefinitions.Name = "cmbStatusDefinitions";
      this.cmbStatusDefinitions.Size = new System.Drawing.Size(199, 21);
      this.cmbStatusDefinitions.TabIndex = 2;
      this.cmbStatusDefinitions.SelectedIndexChanged += new System.EventHandler(this.cmbStatusDefinitions_SelectedIndexChanged);
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(7, 52);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(85, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "Status definition:";
      // 
      // chkDisplayHeaders
      // 
      this.chkDisplayHeaders.AutoSize = true;
      this.chkDisplayHeaders.Location = new System.Drawing.Point(9, 183);
      this.chkDisplayHeaders.Name = "chkDisplayHeaders";
      this.chkDisplayHeaders.Size = new System.Drawing.Size(101, 17);
      this.chkDisplayHeaders.TabIndex = 6;
      this.chkDisplayHeaders.Text = "Display headers";
      this.chkDisplayHeaders.UseVisualStyleBackColor = true;
      // 
      // lnkAddAttribute
      // 
      this.lnkAddAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lnkAddAttribute.AutoSize = true;
      this.lnkAddAttribute.Location = new System.Drawing.Point(8, 377);
      this.lnkAddAttribute.Name = "lnkAddAttribute";
      this.lnkAddAttribute.Size = new System.Drawing.Size(67, 13);
      this.lnkAddAttribute.TabIndex = 7;
      this.lnkAddAttribute.TabStop = true;
      this.lnkAddAttribute.Text = "Add attribute";
      this.lnkAddAttribute.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAddAttribute_LinkClicked);
      // 
      // lnkRemoveAttribute
      // 
      this.lnkRemoveAttribute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lnkRemoveAttribute.AutoSize = true;
      this.lnkRemoveAttribute.Location = new System.Drawing.Point(93, 377);
      this.lnkRemoveAttribute.Name = "lnkRemoveAttribute";
      this.lnkRemoveAttribute.Size = new System.Drawing.Size(88, 13);
      this.lnkRemoveAttribute.TabIndex = 8;
      this.lnkRemoveAttribute.TabStop = true;
      this.lnkRemoveAttribute.Text = "Remove attribute";
      this.lnkRemoveAttribute.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRemoveAttribute_LinkClicked);
      // 
      // chkDisplayLatestRevisionFirst
      // 
      this.chkDisplayLatestRevisionFirst.AutoSize = true;
      this.chkDisplayLatestRevisionFirst.Checked = true;
      this.chkDisplayLatestRevisionFirst.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDisplayLatestRevisionFirst.Location = new System.Drawing.Point(9, 119);
      this.chkDisplayLatestRevisionFirst.Name = "chkDisplayLatestRevisionFirst";
      this.chkDisplayLatestRevisionFirst.Size = new System.Drawing.Size(146, 17);
      this.chkDisplayLatestRevisionFirst.TabIndex = 16;
      this.chkDisplayLatestRevisionFirst.Text = "Display latest revision first";
      this.chkDisplayLatestRevisionFirst.UseVisualStyleBackColor = true;
      // 
      // chkLimitRevisions
      // 
      this.chkLimitRevisions.AutoSize = true;
      this.chkLimitRevisions.Location = new System.Drawing.Point(9, 96);
      this.chkLimitRevisions.Name = "chkLimitRevisions";
      this.chkLimitRevisions.Size = new System.Drawing.Size(218, 17);
      this.chkLimitRevisions.TabIndex = 3;
      this.chkLimitRevisions.Text = "Limit the number of revisions displayed to";
      this.chkLimitRevisions.UseVisualStyleBackColor = true;
      this.chkLimitRevisions.CheckedChanged += new System.EventHandler(this.chkLimitRevisions_CheckedChanged);
      // 
      // numRevisionsLimit
      // 
      this.numRevisionsLimit.Location = new System.Drawing.Point(245, 95);
      this.numRevisionsLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numRevisionsLimit.Name = "numRevisionsLimit";
      this.numRevisionsLimit.Size = new System.Drawing.Size(35, 20);
      this.numRevisionsLimit.TabIndex = 4;
      this.numRevisionsLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // dgvDefinitionView
      // 
      this.dgvDefinitionView.AllowUserToAddRows = false;
      this.dgvDefinitionView.AllowUserToDeleteRows = false;
      this.dgvDefinitionView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.dgvDefinitionView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvDefinitionView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDefinitionView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
      this.dgvDefinitionView.Location = new System.Drawing.Point(9, 215);
      this.dgvDefinitionView.MultiSelect = false;
      this.dgvDefinitionView.Name = "dgvDefinitionView";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvDefinitionView.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvDefinitionView.RowHeadersWidth = 25;
      this.dgvDefinitionView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
      this.dgvDefinitionView.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.dgvDefinitionView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvDefinitionView.ShowEditingIcon = false;
      this.dgvDefinitionView.Size = new System.Drawing.Size(381, 149);
      this.dgvDefinitionView.TabIndex = 19;
      this.dgvDefinitionView.TabStop = false;
      this.dgvDefinitionView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvDefinitionView_CellValidating);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(7, 146);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(99, 13);
      this.label4.TabIndex = 20;
      this.label4.Text = "Display revisions in:";
      // 
      // rdoDisplayRevisionsInRows
      // 
      this.rdoDisplayRevisionsInRows.AutoSize = true;
      this.rdoDisplayRevisionsInRows.Checked = true;
      this.rdoDisplayRevisionsInRows.Location = new System.Drawing.Point(129, 144);
      this.rdoDisplayRevisionsInRows.Name = "rdoDisplayRevisionsInRows";
      this.rdoDisplayRevisionsInRows.Size = new System.Drawing.Size(52, 17);
      this.rdoDisplayRevisionsInRows.TabIndex = 21;
      this.rdoDisplayRevisionsInRows.TabStop = true;
      this.rdoDisplayRevisionsInRows.Text = "Rows";
      this.rdoDisplayRevisionsInRows.UseVisualStyleBackColor = true;
      // 
      // rdoDisplayRevisionsInColumns
      // 
      this.rdoDisplayRevisionsInColumns.AutoSize = true;
      this.rdoDisplayRevisionsInColumns.Location = new System.Drawing.Point(187, 144);
      this.rdoDisplayRevisionsInColumns.Name = "rdoDisplayRevisionsInColumns";
      this.rdoDisplayRevisionsInColumns.Size = new System.Drawing.Size(65, 17);
      this.rdoDisplayRevisionsInColumns.TabIndex = 22;
      this.rdoDisplayRevisionsInColumns.TabStop = true;
      this.rdoDisplayRevisionsInColumns.Text = "Columns";
      this.rdoDisplayRevisionsInColumns.UseVisualStyleBackColor = true;
      // 
      // RevisionBlockDefinitionForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(398, 406);
      this.Controls.Add(this.rdoDisplayRevisionsInColumns);
      this.Controls.Add(this.rdoDisplayRevisionsInRows);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.dgvDefinitionView);
      this.Controls.Add(this.chkLimitRevisions);
      this.Controls.Add(this.numRevisionsLimit);
      this.Controls.Add(this.cmbStatusDefinitions);
      this.Controls.Add(this.chkDisplayLatestRevisionFirst);
      this.Controls.Add(this.lnkRemoveAttribute);
      this.Controls.Add(this.lnkAddAttribute);
      this.Controls.Add(this.chkDisplayHeaders);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.txtDisplayName);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "RevisionBlockDefinitionForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Revision Block Definition";
      ((System.ComponentModel.ISupportInitialize)(this.numRevisionsLimit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dgvDefinitionView)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtDisplayName;
    private System.Windows.Forms.ComboBox cmbStatusDefinitions;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckBox chkDisplayHeaders;
    private System.Windows.Forms.LinkLabel lnkAddAttribute;
    private System.Windows.Forms.LinkLabel lnkRemoveAttribute;
    private System.Windows.Forms.CheckBox chkDisplayLatestRevisionFirst;
    private System.Windows.Forms.CheckBox chkLimitRevisions;
    private System.Windows.Forms.NumericUpDown numRevisionsLimit;
    private System.Windows.Forms.DataGridView dgvDefinitionView;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.RadioButton rdoDisplayRevisionsInRows;
    private System.Windows.Forms.RadioButton rdoDisplayRevisionsInColumns;
  }
}
