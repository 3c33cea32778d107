namespace RCForb.Dialogs
{
    partial class IpManagerDialog
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._gridTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this._firstPage = new System.Windows.Forms.Button();
            this._prevPage = new System.Windows.Forms.Button();
            this._pagingCurrent = new System.Windows.Forms.TextBox();
            this._nextPage = new System.Windows.Forms.Button();
            this._lastPage = new System.Windows.Forms.Button();
            this._pagingStats = new System.Windows.Forms.Label();
            this._grid = new System.Windows.Forms.DataGridView();
            this._dataGridMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.banUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.banUserUntilStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unBanStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.swapAdminPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.swapTXPermissionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this._buttonPanel = new System.Windows.Forms.Panel();
            this._export = new System.Windows.Forms.Button();
            this._import = new System.Windows.Forms.Button();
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this._gridTableLayout.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            this._dataGridMenu.SuspendLayout();
            this._buttonPanel.SuspendLayout();
            this._searchTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _gridTableLayout
            // 
            this._gridTableLayout.ColumnCount = 2;
            this._gridTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._gridTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this._gridTableLayout.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this._gridTableLayout.Controls.Add(this._grid, 0, 0);
            this._gridTableLayout.Controls.Add(this._buttonPanel, 1, 0);
            this._gridTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridTableLayout.Location = new System.Drawing.Point(3, 52);
            this._gridTableLayout.Name = "_gridTableLayout";
            this._gridTableLayout.RowCount = 2;
            this._gridTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._gridTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._gridTableLayout.Size = new System.Drawing.Size(558, 307);
            this._gridTableLayout.TabIndex = 15;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this._firstPage);
            this.flowLayoutPanel1.Controls.Add(this._prevPage);
            this.flowLayoutPanel1.Controls.Add(this._pagingCurrent);
            this.flowLayoutPanel1.Controls.Add(this._nextPage);
            this.flowLayoutPanel1.Controls.Add(this._lastPage);
            this.flowLayoutPanel1.Controls.Add(this._pagingStats);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 277);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(483, 30);
            this.flowLayoutPanel1.TabIndex = 3;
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
            this._grid.ContextMenuStrip = this._dataGridMenu;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(3, 3);
            this._grid.Name = "_grid";
            this._grid.ReadOnly = true;
            this._grid.RowHeadersVisible = false;
            this._grid.RowHeadersWidth = 20;
            this._grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._grid.Size = new System.Drawing.Size(477, 271);
            this._grid.TabIndex = 0;
            this._grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this._grid_CellMouseDown);
            // 
            // _dataGridMenu
            // 
            this._dataGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.banUserToolStripMenuItem,
            this.banUserUntilStripMenuItem,
            this.unBanStripMenuItem,
            this.toolStripSeparator3,
            this.swapAdminPermissionsToolStripMenuItem,
            this.swapTXPermissionsToolStripMenuItem,
            this.toolStripSeparator1,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this._dataGridMenu.Name = "_dataGridMenu";
            this._dataGridMenu.Size = new System.Drawing.Size(208, 198);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(204, 6);
            // 
            // banUserToolStripMenuItem
            // 
            this.banUserToolStripMenuItem.Name = "banUserToolStripMenuItem";
            this.banUserToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.banUserToolStripMenuItem.Text = "Ban IP(s)";
            this.banUserToolStripMenuItem.Click += new System.EventHandler(this.banToolStripMenuItem_Click);
            // 
            // banUserUntilStripMenuItem
            // 
            this.banUserUntilStripMenuItem.Name = "banUserUntilStripMenuItem";
            this.banUserUntilStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.banUserUntilStripMenuItem.Text = "Ban IP(s) Until";
            this.banUserUntilStripMenuItem.Click += new System.EventHandler(this.banUntilStripMenuItem_Click);
            // 
            // unBanStripMenuItem
            // 
            this.unBanStripMenuItem.Name = "unBanStripMenuItem";
            this.unBanStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.unBanStripMenuItem.Text = "Free IP(s) (Un-Ban)";
            this.unBanStripMenuItem.Click += new System.EventHandler(this.unBanStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(204, 6);
            // 
            // swapAdminPermissionsToolStripMenuItem
            // 
            this.swapAdminPermissionsToolStripMenuItem.Name = "swapAdminPermissionsToolStripMenuItem";
            this.swapAdminPermissionsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.swapAdminPermissionsToolStripMenuItem.Text = "Swap Admin Permissions";
            this.swapAdminPermissionsToolStripMenuItem.Click += new System.EventHandler(this.swapAdminPermissionsToolStripMenuItem_Click);
            // 
            // swapTXPermissionsToolStripMenuItem
            // 
            this.swapTXPermissionsToolStripMenuItem.Name = "swapTXPermissionsToolStripMenuItem";
            this.swapTXPermissionsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.swapTXPermissionsToolStripMenuItem.Text = "Swap TX Permissions";
            this.swapTXPermissionsToolStripMenuItem.Click += new System.EventHandler(this.swapTXPermissionsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(204, 6);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            // 
            // _buttonPanel
            // 
            this._buttonPanel.Controls.Add(this._export);
            this._buttonPanel.Controls.Add(this._import);
            this._buttonPanel.Controls.Add(this._delete);
            this._buttonPanel.Controls.Add(this._edit);
            this._buttonPanel.Controls.Add(this._add);
            this._buttonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonPanel.Location = new System.Drawing.Point(486, 3);
            this._buttonPanel.Name = "_buttonPanel";
            this._buttonPanel.Size = new System.Drawing.Size(69, 271);
            this._buttonPanel.TabIndex = 1;
            // 
            // _export
            // 
            this._export.Dock = System.Windows.Forms.DockStyle.Top;
            this._export.Location = new System.Drawing.Point(0, 92);
            this._export.Name = "_export";
            this._export.Size = new System.Drawing.Size(69, 23);
            this._export.TabIndex = 10;
            this._export.Text = "Export";
            this._export.UseVisualStyleBackColor = true;
            this._export.Click += new System.EventHandler(this._export_Click);
            // 
            // _import
            // 
            this._import.Dock = System.Windows.Forms.DockStyle.Top;
            this._import.Location = new System.Drawing.Point(0, 69);
            this._import.Name = "_import";
            this._import.Size = new System.Drawing.Size(69, 23);
            this._import.TabIndex = 9;
            this._import.Text = "Import";
            this._import.UseVisualStyleBackColor = true;
            this._import.Click += new System.EventHandler(this._import_Click);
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
            this._searchTableLayout.Controls.Add(this.label1, 5, 0);
            this._searchTableLayout.Controls.Add(this.label2, 4, 0);
            this._searchTableLayout.Controls.Add(this.label3, 3, 0);
            this._searchTableLayout.Controls.Add(this.label4, 1, 0);
            this._searchTableLayout.Controls.Add(this.label5, 0, 0);
            this._searchTableLayout.Controls.Add(this.label6, 2, 0);
            this._searchTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchTableLayout.Location = new System.Drawing.Point(3, 3);
            this._searchTableLayout.Name = "_searchTableLayout";
            this._searchTableLayout.RowCount = 2;
            this._searchTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._searchTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._searchTableLayout.Size = new System.Drawing.Size(558, 49);
            this._searchTableLayout.TabIndex = 16;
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
            this._searchText.Size = new System.Drawing.Size(92, 20);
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
            this._search.Location = new System.Drawing.Point(486, 23);
            this._search.Name = "_search";
            this._search.Size = new System.Drawing.Size(69, 23);
            this._search.TabIndex = 5;
            this._search.Text = "Search";
            this._search.UseVisualStyleBackColor = true;
            this._search.Click += new System.EventHandler(this._searchButton_Click);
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
            this._searchLimit.Location = new System.Drawing.Point(436, 23);
            this._searchLimit.Name = "_searchLimit";
            this._searchLimit.Size = new System.Drawing.Size(44, 21);
            this._searchLimit.TabIndex = 4;
            // 
            // _searchOrderBy
            // 
            this._searchOrderBy.Dock = System.Windows.Forms.DockStyle.Top;
            this._searchOrderBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._searchOrderBy.FormattingEnabled = true;
            this._searchOrderBy.Location = new System.Drawing.Point(276, 23);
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
            this._searchOrder.Location = new System.Drawing.Point(376, 23);
            this._searchOrder.Name = "_searchOrder";
            this._searchOrder.Size = new System.Drawing.Size(54, 21);
            this._searchOrder.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(436, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 20);
            this.label1.TabIndex = 8;
            this.label1.Text = "Limit";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(376, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 20);
            this.label2.TabIndex = 9;
            this.label2.Text = "Order";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(276, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 20);
            this.label3.TabIndex = 10;
            this.label3.Text = "Order By Field";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(103, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "Search By";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Search Field";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(178, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(92, 20);
            this.label6.TabIndex = 13;
            this.label6.Text = "Search Text";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IpManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 362);
            this.Controls.Add(this._gridTableLayout);
            this.Controls.Add(this._searchTableLayout);
            this.MinimumSize = new System.Drawing.Size(580, 320);
            this.Name = "IpManagerDialog";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IP Manager";
            this._gridTableLayout.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            this._dataGridMenu.ResumeLayout(false);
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
        private System.Windows.Forms.Button _export;
        private System.Windows.Forms.Button _import;
        private System.Windows.Forms.Button _delete;
        private System.Windows.Forms.Button _edit;
        private System.Windows.Forms.Button _add;
        private System.Windows.Forms.TableLayoutPanel _searchTableLayout;
        private System.Windows.Forms.ComboBox _searchField;
        private System.Windows.Forms.TextBox _searchText;
        private System.Windows.Forms.ComboBox _searchOperator;
        private System.Windows.Forms.Button _search;
        private System.Windows.Forms.ComboBox _searchLimit;
        private System.Windows.Forms.ComboBox _searchOrderBy;
        private System.Windows.Forms.ComboBox _searchOrder;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button _firstPage;
        private System.Windows.Forms.Button _prevPage;
        private System.Windows.Forms.TextBox _pagingCurrent;
        private System.Windows.Forms.Button _nextPage;
        private System.Windows.Forms.Button _lastPage;
        private System.Windows.Forms.Label _pagingStats;
        private System.Windows.Forms.ContextMenuStrip _dataGridMenu;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem banUserToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem banUserUntilStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem unBanStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem swapAdminPermissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem swapTXPermissionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    }
}
