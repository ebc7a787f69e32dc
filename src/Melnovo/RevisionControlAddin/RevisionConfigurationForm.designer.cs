using System;
namespace Melnovo.RevisionControlAddin
{
	partial class RevisionConfigurationForm
	{
		#region Fields 

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null; 

		#endregion


		#region Methods 

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RevisionConfigurationForm));
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbIssueState = new System.Windows.Forms.ComboBox();
			this.cmbCreateWorkingRevisionState = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.cmbStatusDefinitions = new System.Windows.Forms.ComboBox();
			this.cmbRevisionNumberDefinitions = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.btnSelectElementTypes = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDisplayName = new System.Windows.Forms.TextBox();
			this.dgvRevisionBlockDefinitions = new System.Windows.Forms.DataGridView();
			this.rtbSelectedElementTypes = new System.Windows.Forms.RichTextBox();
			((System.ComponentModel.ISupportInitialize)(this.dgvRevisionBlockDefinitions)).BeginInit();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 168);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(85, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Status definition:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 200);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(132, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Create working revision at:";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 230);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(86, 13);
			this.label7.TabIndex = 7;
			this.label7.Text = "Issue revision at:";
			// 
			// cmbIssueState
			// 
			this.cmbIssueState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbIssueState.FormattingEnabled = true;
			this.cmbIssueState.Location = new System.Drawing.Point(154, 227);
			this.cmbIssueState.Name = "cmbIssueState";
			this.cmbIssueState.Size = new System.Drawing.Size(210, 21);
			this.cmbIssueState.TabIndex = 5;
			// 
			// cmbCreateWorkingRevisionState
			// 
			this.cmbCreateWorkingRevisionState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCreateWorkingRevisionState.FormattingEnabled = true;
			this.cmbCreateWorkingRevisionState.Location = new System.Drawing.Point(154, 196);
			this.cmbCreateWorkingRevisionState.Name = "cmbCreateWorkingRevisionState";
			this.cmbCreateWorkingRevisionState.Size = new System.Drawing.Size(210, 21);
			this.cmbCreateWorkingRevisionState.TabIndex = 4;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 279);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(134, 13);
			this.label6.TabIndex = 0;
			this.label6.Text = "Revision number definition:";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(290, 436);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(81, 28);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// cmbStatusDefinitions
			// 
			this.cmbStatusDefinitions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbStatusDefinitions.FormattingEnabled = true;
			this.cmbStatusDefinitions.Location = new System.Drawing.Point(155, 165);
			this.cmbStatusDefinitions.Name = "cmbStatusDefinitions";
			this.cmbStatusDefinitions.Size = new System.Drawing.Size(210, 21);
			this.cmbStatusDefinitions.TabIndex = 3;
			this.cmbStatusDefinitions.SelectedIndexChanged += new System.EventHandler(this.cmbStatusDefinitions_SelectedIndexChanged);
			// 
			// cmbRevisionNumberDefinitions
			// 
			this.cmbRevisionNumberDefinitions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRevisionNumberDefinitions.FormattingEnabled = true;
			this.cmbRevisionNumberDefinitions.Location = new System.Drawing.Point(155, 276);
			this.cmbRevisionNumberDefinitions.Name = "cmbRevisionNumberDefinitions";
			this.cmbRevisionNumberDefinitions.Size = new System.Drawing.Size(210, 21);
			this.cmbRevisionNumberDefinitions.TabIndex = 6;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 48);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(76, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Element types:";
			// 
			// btnSelectElementTypes
			// 
			this.btnSelectElementTypes.Location = new System.Drawing.Point(339, 48);
			this.btnSelectElementTypes.Name = "btnSelectElementTypes";
			this.btnSelectElementTypes.Size = new System.Drawing.Size(25, 20);
			this.btnSelectElementTypes.TabIndex = 2;
			this.btnSelectElementTypes.Text = "...";
			this.btnSelectElementTypes.UseVisualStyleBackColor = true;
			this.btnSelectElementTypes.Click += new System.EventHandler(this.btnSelectElementTypes_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 315);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(130, 13);
			this.label5.TabIndex = 24;
			this.label5.Text = "Revision block definitions:";
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(203, 436);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(81, 28);
			this.btnOK.TabIndex = 7;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(73, 13);
			this.label1.TabIndex = 29;
			this.label1.Text = "Display name:";
			// 
			// txtDisplayName
			// 
			this.txtDisplayName.Location = new System.Drawing.Point(94, 16);
			this.txtDisplayName.MaxLength = 50;
			this.txtDisplayName.Name = "txtDisplayName";
			this.txtDisplayName.Size = new System.Drawing.Size(199, 20);
			this.txtDisplayName.TabIndex = 1;
			// 
			// dgvRevisionBlockDefinitions
			// 
			this.dgvRevisionBlockDefinitions.AllowUserToAddRows = false;
			this.dgvRevisionBlockDefinitions.AllowUserToDeleteRows = false;
			this.dgvRevisionBlockDefinitions.AllowUserToResizeColumns = false;
			this.dgvRevisionBlockDefinitions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgvRevisionBlockDefinitions.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvRevisionBlockDefinitions.ColumnHeadersVisible = false;
			this.dgvRevisionBlockDefinitions.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
			this.dgvRevisionBlockDefinitions.Location = new System.Drawing.Point(155, 315);
			this.dgvRevisionBlockDefinitions.MultiSelect = false;
			this.dgvRevisionBlockDefinitions.Name = "dgvRevisionBlockDefinitions";
			this.dgvRevisionBlockDefinitions.RowHeadersVisible = false;
			this.dgvRevisionBlockDefinitions.RowHeadersWidth = 35;
			this.dgvRevisionBlockDefinitions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvRevisionBlockDefinitions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvRevisionBlockDefinitions.Size = new System.Drawing.Size(210, 105);
			this.dgvRevisionBlockDefinitions.TabIndex = 30;
			this.dgvRevisionBlockDefinitions.TabStop = false;
			// 
			// rtbSelectedElementTypes
			// 
			this.rtbSelectedElementTypes.BackColor = System.Drawing.SystemColors.Control;
			this.rtbSelectedElementTypes.Location = new System.Drawing.Point(94, 48);
			this.rtbSelectedElementTypes.Name = "rtbSelectedElementTypes";
			this.rtbSelectedElementTypes.ReadOnly = true;
			this.rtbSelectedElementTypes.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.rtbSelectedElementTypes.Size = new System.Drawing.Size(243, 85);
			this.rtbSelectedElementTypes.TabIndex = 31;
			this.rtbSelectedElementTypes.TabStop = false;
			this.rtbSelectedElementTypes.Text = "";
			// 
			// RevisionConfigurationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(377, 469);
			this.Controls.Add(this.rtbSelectedElementTypes);
			this.Controls.Add(this.dgvRevisionBlockDefinitions);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtDisplayName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btnSelectElementTypes);
			this.Controls.Add(this.cmbRevisionNumberDefinitions);
			this.Controls.Add(this.cmbStatusDefinitions);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbCreateWorkingRevisionState);
			this.Controls.Add(this.cmbIssueState);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "RevisionConfigurationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Revision Control Configuration";
			((System.ComponentModel.ISupportInitialize)(this.dgvRevisionBlockDefinitions)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		} 
		#endregion
		#endregion
		#region Fields 

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label4;

		private System.Windows.Forms.Label label7;

		private System.Windows.Forms.ComboBox cmbIssueState;

		private System.Windows.Forms.ComboBox cmbCreateWorkingRevisionState;

		private System.Windows.Forms.Label label6;

		private System.Windows.Forms.Button btnCancel;

		private System.Windows.Forms.ComboBox cmbStatusDefinitions;

		private System.Windows.Forms.ComboBox cmbRevisionNumberDefinitions;

		private System.Windows.Forms.Label label3;

		private System.Windows.Forms.Button btnSelectElementTypes;

		private System.Windows.Forms.Label label5;

		private System.Windows.Forms.Button btnOK;

		private System.Windows.Forms.Label label1;

		private System.Windows.Forms.TextBox txtDisplayName;

		private System.Windows.Forms.DataGridView dgvRevisionBlockDefinitions;

		private System.Windows.Forms.RichTextBox rtbSelectedElementTypes;

		#endregion
	}
}
