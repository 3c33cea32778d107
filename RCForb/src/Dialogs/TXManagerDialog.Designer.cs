using System;
using System.Windows.Forms;

namespace RCForb.Dialogs
{
    partial class TXManagerDialog : Form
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
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.listBoxWaiting = new System.Windows.Forms.ListBox();
            this.labelWaiting = new System.Windows.Forms.Label();
            this.listBoxDenied = new System.Windows.Forms.ListBox();
            this.labelDenied = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.buttonDeny = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonApprove = new System.Windows.Forms.Button();
            this.buttonVerify = new System.Windows.Forms.Button();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.listBoxApproved = new System.Windows.Forms.ListBox();
            this.labelMembers = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Left;
            this.splitContainer.IsSplitterFixed = true;
            this.splitContainer.Location = new System.Drawing.Point(5, 5);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listBoxWaiting);
            this.splitContainer.Panel1.Controls.Add(this.labelWaiting);
            this.splitContainer.Panel1MinSize = 75;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.listBoxDenied);
            this.splitContainer.Panel2.Controls.Add(this.labelDenied);
            this.splitContainer.Panel2MinSize = 75;
            this.splitContainer.Size = new System.Drawing.Size(120, 216);
            this.splitContainer.SplitterDistance = 102;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 3;
            // 
            // listBoxWaiting
            // 
            this.listBoxWaiting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxWaiting.FormattingEnabled = true;
            this.listBoxWaiting.Location = new System.Drawing.Point(0, 13);
            this.listBoxWaiting.Name = "listBoxWaiting";
            this.listBoxWaiting.Size = new System.Drawing.Size(120, 89);
            this.listBoxWaiting.TabIndex = 3;
            this.listBoxWaiting.SelectedIndexChanged += new System.EventHandler(this.listBoxWaiting_SelectedIndexChanged);
            // 
            // labelWaiting
            // 
            this.labelWaiting.AutoSize = true;
            this.labelWaiting.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelWaiting.Location = new System.Drawing.Point(0, 0);
            this.labelWaiting.Name = "labelWaiting";
            this.labelWaiting.Size = new System.Drawing.Size(88, 13);
            this.labelWaiting.TabIndex = 5;
            this.labelWaiting.Text = "Waiting Approval";
            // 
            // listBoxDenied
            // 
            this.listBoxDenied.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxDenied.FormattingEnabled = true;
            this.listBoxDenied.Location = new System.Drawing.Point(0, 13);
            this.listBoxDenied.Name = "listBoxDenied";
            this.listBoxDenied.Size = new System.Drawing.Size(120, 96);
            this.listBoxDenied.TabIndex = 8;
            this.listBoxDenied.SelectedIndexChanged += new System.EventHandler(this.listBoxDenied_SelectedIndexChanged);
            // 
            // labelDenied
            // 
            this.labelDenied.AutoSize = true;
            this.labelDenied.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelDenied.Location = new System.Drawing.Point(0, 0);
            this.labelDenied.Name = "labelDenied";
            this.labelDenied.Size = new System.Drawing.Size(41, 13);
            this.labelDenied.TabIndex = 7;
            this.labelDenied.Text = "Denied";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.buttonDeny);
            this.panel3.Controls.Add(this.buttonAdd);
            this.panel3.Controls.Add(this.buttonRemove);
            this.panel3.Controls.Add(this.buttonApprove);
            this.panel3.Controls.Add(this.buttonVerify);
            this.panel3.Controls.Add(this.buttonRefresh);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(125, 5);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(5, 14, 0, 0);
            this.panel3.Size = new System.Drawing.Size(74, 216);
            this.panel3.TabIndex = 4;
            // 
            // buttonDeny
            // 
            this.buttonDeny.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonDeny.Location = new System.Drawing.Point(5, 83);
            this.buttonDeny.Name = "buttonDeny";
            this.buttonDeny.Size = new System.Drawing.Size(69, 23);
            this.buttonDeny.TabIndex = 5;
            this.buttonDeny.Text = "Deny";
            this.buttonDeny.UseVisualStyleBackColor = true;
            this.buttonDeny.Click += new System.EventHandler(this.buttonDeny_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonAdd.Location = new System.Drawing.Point(5, 170);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(69, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Users...";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonRemove
            // 
            this.buttonRemove.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.buttonRemove.Location = new System.Drawing.Point(5, 193);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Size = new System.Drawing.Size(69, 23);
            this.buttonRemove.TabIndex = 1;
            this.buttonRemove.Text = "Remove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            // 
            // buttonApprove
            // 
            this.buttonApprove.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonApprove.Location = new System.Drawing.Point(5, 60);
            this.buttonApprove.Name = "buttonApprove";
            this.buttonApprove.Size = new System.Drawing.Size(69, 23);
            this.buttonApprove.TabIndex = 0;
            this.buttonApprove.Text = "Approve";
            this.buttonApprove.UseVisualStyleBackColor = true;
            this.buttonApprove.Click += new System.EventHandler(this.buttonApprove_Click);
            // 
            // buttonVerify
            // 
            this.buttonVerify.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonVerify.Location = new System.Drawing.Point(5, 37);
            this.buttonVerify.Name = "buttonVerify";
            this.buttonVerify.Size = new System.Drawing.Size(69, 23);
            this.buttonVerify.TabIndex = 3;
            this.buttonVerify.Text = "Verify Lic.";
            this.buttonVerify.UseVisualStyleBackColor = true;
            this.buttonVerify.Click += new System.EventHandler(this.buttonVerify_Click);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Dock = System.Windows.Forms.DockStyle.Top;
            this.buttonRefresh.Location = new System.Drawing.Point(5, 14);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(69, 23);
            this.buttonRefresh.TabIndex = 4;
            this.buttonRefresh.Text = "Refresh";
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.listBoxApproved);
            this.panel1.Controls.Add(this.labelMembers);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(199, 5);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.panel1.Size = new System.Drawing.Size(190, 216);
            this.panel1.TabIndex = 5;
            // 
            // listBoxApproved
            // 
            this.listBoxApproved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxApproved.FormattingEnabled = true;
            this.listBoxApproved.Location = new System.Drawing.Point(5, 13);
            this.listBoxApproved.Name = "listBoxApproved";
            this.listBoxApproved.Size = new System.Drawing.Size(185, 203);
            this.listBoxApproved.TabIndex = 5;
            this.listBoxApproved.SelectedIndexChanged += new System.EventHandler(this.listBoxApproved_SelectedIndexChanged);
            // 
            // labelMembers
            // 
            this.labelMembers.AutoSize = true;
            this.labelMembers.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelMembers.Location = new System.Drawing.Point(5, 0);
            this.labelMembers.Name = "labelMembers";
            this.labelMembers.Size = new System.Drawing.Size(61, 13);
            this.labelMembers.TabIndex = 6;
            this.labelMembers.Text = "TX Allowed";
            // 
            // TXManagerDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 212);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitContainer);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "TXManagerDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TX Manager";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SplitContainer splitContainer;
        private ListBox listBoxWaiting;
        private Label labelWaiting;
        private Panel panel3;
        private Button buttonAdd;
        private Button buttonRemove;
        private Button buttonApprove;
        private Button buttonVerify;
        private Button buttonRefresh;
        private Panel panel1;
        private ListBox listBoxApproved;
        private Label labelMembers;
        private Button buttonDeny;
        private ListBox listBoxDenied;
        private Label labelDenied;
    }
}
