namespace RCForb.Controls
{
	partial class TableManagerControl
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._gridTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._pagingPanel = new System.Windows.Forms.FlowLayoutPanel();
            this._firstPage = new System.Windows.Forms.Button();
            this._prevPage = new System.Windows.Forms.Button();
            this._pagingCurrent = new System.Windows.Forms.TextBox();
            this._nextPage = new System.Windows.Forms.Button();
            this._lastPage = new System.Windows.Forms.Button();
            this._pagingStats = new System.Windows.Forms.Label();
            this._grid = new System.Windows.Forms.DataGridView();
            this._buttonPanel = new System.Windows.Forms.Panel();
            this.buttonExport = new System.Windows.Forms.Button();
            this.buttonImport = new System.Windows.Forms.Button();
            this._clear = new System.Windows.Forms.Button();
            this._delete = new System.Windows.Forms.Button();
            this._edit = new System.Windows.Forms.Button();
            this._add = new System.Windows.Forms.Button();
            this._searchTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this._searchField = new System.Windows.Forms.ComboBox();
            this._searchText = new System.Windows.Forms.TextBox();
            this._searchOperator = new System.Windows.Forms.ComboBox();
            this._search = new System.Windows.Forms.Button();
            this._searchLimit = new System.Windows.Forms.ComboBox();
            this._searchOrderBy = new System.Windows.Forms.ComboBox();
            this._searchOrder = new System.Windows.Forms.ComboBox();
            this._labelLimit = new System.Windows.Forms.Label();
            this._labelOrder = new System.Windows.Forms.Label();
            this._labelOrderBy = new System.Windows.Forms.Label();
            this._labelSearchBy = new System.Windows.Forms.Label();
            this._labelSearchField = new System.Windows.Forms.Label();
            this._labelSearchText = new System.Windows.Forms.Label();
            this._gridTableLayout.SuspendLayout();
            this._pagingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._buttonPanel.SuspendLayout();
            this._searchTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridTableLayout
            // 
            this._gridTableLayout.ColumnCount = 2;
            this._gridTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._gridTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._gridTableLayout.Controls.Add(this._pagingPanel, 0, 1);
            this._gridTableLayout.Controls.Add(this._grid, 0, 0);
            this._gridTableLayout.Controls.Add(this._buttonPanel, 1, 0);
            this._gridTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridTableLayout.Location = new System.Drawing.Point(0, 49);
            this._gridTableLayout.Name = "_gridTableLayout";
            this._gridTableLayout.RowCount = 2;
            this._gridTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._gridTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this._gridTableLayout.Size = new System.Drawing.Size(550, 176);
            this._gridTableLayout.TabIndex = 19;
            // 
            // _pagingPanel
            // 
            this._pagingPanel.Controls.Add(this._firstPage);
            this._pagingPanel.Controls.Add(this._prevPage);
            this._pagingPanel.Controls.Add(this._pagingCurrent);
            this._pagingPanel.Controls.Add(this._nextPage);
            this._pagingPanel.Controls.Add(this._lastPage);
            this._pagingPanel.Controls.Add(this._pagingStats);
            this._pagingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pagingPanel.Location = new System.Drawing.Point(0, 148);
            this._pagingPanel.Margin = new System.Windows.Forms.Padding(0);
            this._pagingPanel.Name = "_pagingPanel";
            this._pagingPanel.Size = new System.Drawing.Size(475, 28);
            this._pagingPanel.TabIndex = 4;
            // 
            // _firstPage
            // 
            this._firstPage.AutoSize = true;
            this._firstPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._firstPage.Dock = System.Windows.Forms.DockStyle.Left;
            this._firstPage.Location = new System.Drawing.Point(3, 3);
            this._firstPage.Name = "_firstPage";
            this._firstPage.Size = new System.Drawing.Size(29, 23);
            this._firstPage.TabIndex = 1;
            this._firstPage.Text = "<<";
            this._firstPage.UseVisualStyleBackColor = true;
            this._firstPage.Click += new System.EventHandler(this._firstPage_Click);
            // 
            // _prevPage
            // 
            this._prevPage.AutoSize = true;
            this._prevPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._prevPage.Dock = System.Windows.Forms.DockStyle.Left;
            this._prevPage.Location = new System.Drawing.Point(38, 3);
            this._prevPage.Name = "_prevPage";
            this._prevPage.Size = new System.Drawing.Size(23, 23);
            this._prevPage.TabIndex = 2;
            this._prevPage.Text = "<";
            this._prevPage.UseVisualStyleBackColor = true;
            this._prevPage.Click += new System.EventHandler(this._prevPage_Click);
            // 
            // _pagingCurrent
            // 
            this._pagingCurrent.Location = new System.Drawing.Point(67, 3);
            this._pagingCurrent.Name = "_pagingCurrent";
            this._pagingCurrent.ReadOnly = true;
            this._pagingCurrent.Size = new System.Drawing.Size(74, 20);
            this._pagingCurrent.TabIndex = 5;
            this._pagingCurrent.Text = "Page 0";
            this._pagingCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // _nextPage
            // 
            this._nextPage.AutoSize = true;
            this._nextPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._nextPage.Dock = System.Windows.Forms.DockStyle.Left;
            this._nextPage.Location = new System.Drawing.Point(147, 3);
            this._nextPage.Name = "_nextPage";
            this._nextPage.Size = new System.Drawing.Size(23, 23);
            this._nextPage.TabIndex = 3;
            this._nextPage.Text = ">";
            this._nextPage.UseVisualStyleBackColor = true;
            this._nextPage.Click += new System.EventHandler(this._nextPage_Click);
            // 
            // _lastPage
            // 
            this._lastPage.AutoSize = true;
            this._lastPage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._lastPage.Dock = System.Windows.Forms.DockStyle.Left;
            this._lastPage.Location = new System.Drawing.Point(176, 3);
            this._lastPage.Name = "_lastPage";
            this._lastPage.Size = new System.Drawing.Size(29, 23);
            this._lastPage.TabIndex = 4;
            this._lastPage.Text = ">>";
            this._lastPage.UseVisualStyleBackColor = true;
            this._lastPage.Click += new System.EventHandler(this._lastPage_Click);
            // 
            // _pagingStats
            // 
            this._pagingStats.AutoSize = true;
            this._pagingStats.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pagingStats.Location = new System.Drawing.Point(211, 0);
            this._pagingStats.Name = "_pagingStats";
            this._pagingStats.Size = new System.Drawing.Size(125, 29);
            this._pagingStats.TabIndex = 6;
            this._pagingStats.Text = "000 results in 000 pages.";
            this._pagingStats.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _grid
            // 
            this._grid.AllowUserToAddRows = false;
            this._grid.AllowUserToDeleteRows = false;
            this._grid.AllowUserToOrderColumns = true;
            this._grid.AllowUserToResizeRows = false;
            this._grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(3, 3);
            this._grid.Name = "_grid";
            this._grid.ReadOnly = true;
            this._grid.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this._grid.RowHeadersVisible = false;
            this._grid.RowHeadersWidth = 20;
            this._grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._grid.Size = new System.Drawing.Size(469, 142);
            this._grid.TabIndex = 0;
            this._grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._grid_CellMouseDown);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Controls.Add(this.buttonExport);
            this._buttonPanel.Controls.Add(this.buttonImport);
            this._buttonPanel.Controls.Add(this._clear);
            this._buttonPanel.Controls.Add(this._delete);
            this._buttonPanel.Controls.Add(this._edit);
            this._buttonPanel.Controls.Add(this._add);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonPanel.Location = new System.Drawing.Point(478, 3);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(69, 142);
            this._buttonPanel.TabIndex = 1;
            // 
            // buttonExport
            // 
            this.buttonExport.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonExport.Location = new System.Drawing.Point(0, 115);
            this.buttonExport.Name = "buttonExport";
            this.buttonExport.Size = new System.Drawing.Size(69, 23);
            this.buttonExport.TabIndex = 13;
            this.buttonExport.Text = "Export";
            this.buttonExport.UseVisualStyleBackColor = true;
            this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
            // 
            // buttonImport
            // 
            this.buttonImport.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonImport.Location = new System.Drawing.Point(0, 92);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(69, 23);
            this.buttonImport.TabIndex = 12;
            this.buttonImport.Text = "Import";
            this.buttonImport.UseVisualStyleBackColor = true;
            // 
            // _clear
            // 
            this._clear.Dock = System.Windows.Forms.DockStyle.Top;
            this._clear.Location = new System.Drawing.Point(0, 69);
            this._clear.Name = "_clear";
            this._clear.Size = new System.Drawing.Size(69, 23);
            this._clear.TabIndex = 9;
            this._clear.Text = "Clear";
            this._clear.UseVisualStyleBackColor = true;
            this._clear.Click += new System.EventHandler(this._clear_Click);
            // 
            // _delete
            // 
            this._delete.Dock = System.Windows.Forms.DockStyle.Top;
            this._delete.Location = new System.Drawing.Point(0, 46);
            this._delete.Name = "_delete";
            this._delete.Size = new System.Drawing.Size(69, 23);
            this._delete.TabIndex = 8;
            this._delete.Text = "Delete";
            this._delete.UseVisualStyleBackColor = true;
            this._delete.Click += new System.EventHandler(this._delete_Click);
            // 
            // _edit
            // 
            this._edit.Dock = System.Windows.Forms.DockStyle.Top;
            this._edit.Location = new System.Drawing.Point(0, 23);
            this._edit.Name = "_edit";
            this._edit.Size = new System.Drawing.Size(69, 23);
            this._edit.TabIndex = 7;
            this._edit.Text = "Edit";
            this._edit.UseVisualStyleBackColor = true;
            this._edit.Click += new System.EventHandler(this._edit_Click);
            // 
            // _add
            // 
            this._add.Dock = System.Windows.Forms.DockStyle.Top;
            this._add.Location = new System.Drawing.Point(0, 0);
            this._add.Name = "_add";
            this._add.Size = new System.Drawing.Size(69, 23);
            this._add.TabIndex = 6;
            this._add.Text = "Add";
            this._add.UseVisualStyleBackColor = true;
            this._add.Click += new System.EventHandler(this._add_Click);
            // 
            // _searchTableLayout
            // 
            this._searchTableLayout.AutoSize = true;
            this._searchTableLayout.ColumnCount = 7;
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this._searchTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._searchTableLayout.Controls.Add(this._searchField, 0, 1);
            this._searchTableLayout.Controls.Add(this._searchText, 2, 1);
            this._searchTableLayout.Controls.Add(this._searchOperator, 1, 1);
            this._searchTableLayout.Controls.Add(this._search, 6, 1);
            this._searchTableLayout.Controls.Add(this._searchLimit, 5, 1);
            this._searchTableLayout.Controls.Add(this._searchOrderBy, 3, 1);
            this._searchTableLayout.Controls.Add(this._searchOrder, 4, 1);
            this._searchTableLayout.Controls.Add(this._labelLimit, 5, 0);
            this._searchTableLayout.Controls.Add(this._labelOrder, 4, 0);
            this._searchTableLayout.Controls.Add(this._labelOrderBy, 3, 0);
            this._searchTableLayout.Controls.Add(this._labelSearchBy, 1, 0);
            this._searchTableLayout.Controls.Add(this._labelSearchField, 0, 0);
            this._searchTableLayout.Controls.Add(this._labelSearchText, 2, 0);
            this._searchTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchTableLayout.Location = new System.Drawing.Point(0, 0);
            this._searchTableLayout.Name = "_searchTableLayout";
            this._searchTableLayout.RowCount = 2;
            this._searchTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._searchTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._searchTableLayout.Size = new System.Drawing.Size(550, 49);
            this._searchTableLayout.TabIndex = 20;
            // 
            // _searchField
            // 
            this._searchField.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchField.FormattingEnabled = true;
            this._searchField.Items.AddRange(new object[] {
            "name",
            "ip",
            "admin",
            "cantx",
            "banned",
            "banned_until",
            "blocked_freqs",
            "blocked_features"});
            this._searchField.Location = new System.Drawing.Point(3, 23);
            this._searchField.Name = "_searchField";
            this._searchField.Size = new System.Drawing.Size(94, 21);
            this._searchField.TabIndex = 1;
            // 
            // _searchText
            // 
            this._searchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchText.Location = new System.Drawing.Point(178, 23);
            this._searchText.Name = "_searchText";
            this._searchText.Size = new System.Drawing.Size(84, 20);
            this._searchText.TabIndex = 3;
            this._searchText.Text = "*";
            this._searchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this._searchText_KeyDown);
            // 
            // _searchOperator
            // 
            this._searchOperator.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchOperator.FormattingEnabled = true;
            this._searchOperator.Items.AddRange(new object[] {
            "LIKE",
            "NOT LIKE",
            "=",
            "!="});
            this._searchOperator.Location = new System.Drawing.Point(103, 23);
            this._searchOperator.Name = "_searchOperator";
            this._searchOperator.Size = new System.Drawing.Size(69, 21);
            this._searchOperator.TabIndex = 2;
            // 
            // _search
            // 
            this._search.AutoSize = true;
            this._search.Dock = System.Windows.Forms.DockStyle.Top;
            this._search.Location = new System.Drawing.Point(478, 23);
            this._search.Name = "_search";
            this._search.Size = new System.Drawing.Size(69, 23);
            this._search.TabIndex = 5;
            this._search.Text = "Search";
            this._search.UseVisualStyleBackColor = true;
            this._search.Click += new System.EventHandler(this._search_Click);
            // 
            // _searchLimit
            // 
            this._searchLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._searchLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchLimit.FormattingEnabled = true;
            this._searchLimit.Items.AddRange(new object[] {
            "10",
            "20",
            "50",
            "100",
            "250",
            "500"});
            this._searchLimit.Location = new System.Drawing.Point(428, 23);
            this._searchLimit.Name = "_searchLimit";
            this._searchLimit.Size = new System.Drawing.Size(44, 21);
            this._searchLimit.TabIndex = 4;
            // 
            // _searchOrderBy
            // 
            this._searchOrderBy.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchOrderBy.FormattingEnabled = true;
            this._searchOrderBy.Location = new System.Drawing.Point(268, 23);
            this._searchOrderBy.Name = "_searchOrderBy";
            this._searchOrderBy.Size = new System.Drawing.Size(94, 21);
            this._searchOrderBy.TabIndex = 6;
            // 
            // _searchOrder
            // 
            this._searchOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchOrder.FormattingEnabled = true;
            this._searchOrder.Items.AddRange(new object[] {
            "DESC",
            "ASC"});
            this._searchOrder.Location = new System.Drawing.Point(368, 23);
            this._searchOrder.Name = "_searchOrder";
            this._searchOrder.Size = new System.Drawing.Size(54, 21);
            this._searchOrder.TabIndex = 7;
            // 
            // _labelLimit
            // 
            this._labelLimit.AutoSize = true;
            this._labelLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelLimit.Location = new System.Drawing.Point(428, 0);
            this._labelLimit.Name = "_labelLimit";
            this._labelLimit.Size = new System.Drawing.Size(44, 20);
            this._labelLimit.TabIndex = 8;
            this._labelLimit.Text = "Limit";
            this._labelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelOrder
            // 
            this._labelOrder.AutoSize = true;
            this._labelOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelOrder.Location = new System.Drawing.Point(368, 0);
            this._labelOrder.Name = "_labelOrder";
            this._labelOrder.Size = new System.Drawing.Size(54, 20);
            this._labelOrder.TabIndex = 9;
            this._labelOrder.Text = "Order";
            this._labelOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelOrderBy
            // 
            this._labelOrderBy.AutoSize = true;
            this._labelOrderBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelOrderBy.Location = new System.Drawing.Point(268, 0);
            this._labelOrderBy.Name = "_labelOrderBy";
            this._labelOrderBy.Size = new System.Drawing.Size(94, 20);
            this._labelOrderBy.TabIndex = 10;
            this._labelOrderBy.Text = "Order By Field";
            this._labelOrderBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelSearchBy
            // 
            this._labelSearchBy.AutoSize = true;
            this._labelSearchBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelSearchBy.Location = new System.Drawing.Point(103, 0);
            this._labelSearchBy.Name = "_labelSearchBy";
            this._labelSearchBy.Size = new System.Drawing.Size(69, 20);
            this._labelSearchBy.TabIndex = 11;
            this._labelSearchBy.Text = "Search By";
            this._labelSearchBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelSearchField
            // 
            this._labelSearchField.AutoSize = true;
            this._labelSearchField.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelSearchField.Location = new System.Drawing.Point(3, 0);
            this._labelSearchField.Name = "_labelSearchField";
            this._labelSearchField.Size = new System.Drawing.Size(94, 20);
            this._labelSearchField.TabIndex = 12;
            this._labelSearchField.Text = "Search Field";
            this._labelSearchField.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _labelSearchText
            // 
            this._labelSearchText.AutoSize = true;
            this._labelSearchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this._labelSearchText.Location = new System.Drawing.Point(178, 0);
            this._labelSearchText.Name = "_labelSearchText";
            this._labelSearchText.Size = new System.Drawing.Size(84, 20);
            this._labelSearchText.TabIndex = 13;
            this._labelSearchText.Text = "Search Text";
            this._labelSearchText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableManagerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._gridTableLayout);
            this.Controls.Add(this._searchTableLayout);
            this.MinimumSize = new System.Drawing.Size(550, 225);
            this.Name = "TableManagerControl";
            this.Size = new System.Drawing.Size(550, 225);
            this._gridTableLayout.ResumeLayout(false);
            this._pagingPanel.ResumeLayout(false);
            this._pagingPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._buttonPanel.ResumeLayout(false);
            this._searchTableLayout.ResumeLayout(false);
            this._searchTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel _gridTableLayout;
		private System.Windows.Forms.DataGridView _grid;
		private System.Windows.Forms.Panel _buttonPanel;
		private System.Windows.Forms.Button _delete;
		private System.Windows.Forms.Button _edit;
		private System.Windows.Forms.Button _add;
		private System.Windows.Forms.FlowLayoutPanel _pagingPanel;
		private System.Windows.Forms.Button _firstPage;
		private System.Windows.Forms.Button _prevPage;
		private System.Windows.Forms.TextBox _pagingCurrent;
		private System.Windows.Forms.Button _nextPage;
		private System.Windows.Forms.Button _lastPage;
		private System.Windows.Forms.Label _pagingStats;
		private System.Windows.Forms.TableLayoutPanel _searchTableLayout;
		private System.Windows.Forms.ComboBox _searchField;
		private System.Windows.Forms.TextBox _searchText;
		private System.Windows.Forms.ComboBox _searchOperator;
		private System.Windows.Forms.Button _search;
		private System.Windows.Forms.ComboBox _searchLimit;
		private System.Windows.Forms.ComboBox _searchOrderBy;
		private System.Windows.Forms.ComboBox _searchOrder;
		private System.Windows.Forms.Label _labelLimit;
		private System.Windows.Forms.Label _labelOrder;
		private System.Windows.Forms.Label _labelOrderBy;
		private System.Windows.Forms.Label _labelSearchBy;
		private System.Windows.Forms.Label _labelSearchField;
		private System.Windows.Forms.Label _labelSearchText;
		private System.Windows.Forms.Button _clear;
		private System.Windows.Forms.Button buttonExport;
		private System.Windows.Forms.Button buttonImport;
    }
}
