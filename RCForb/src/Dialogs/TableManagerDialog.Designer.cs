using System.ComponentModel;
using System.Windows.Forms;
using RCForb.Controls;

namespace RCForb.Dialogs
{
    partial class TableManagerDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this._table = new TableManagerControl();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.MinimumSize = new System.Drawing.Size(400, 184);
            this._table.Name = "_table";
            this._table.Size = new System.Drawing.Size(564, 362);
            this._table.TabIndex = 0;
            // 
            // TableManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 362);
            this.Controls.Add(_table);
            this.MinimumSize = new System.Drawing.Size(480, 320);
            this.Name = "TableManagerDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Table Manager";
            this.ResumeLayout(false);

        }

        #endregion

        private TableManagerControl _table;
    }
}
