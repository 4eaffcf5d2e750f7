using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZensaZa.App
{
    internal partial class StartupForm
    {
        private IContainer components;
        private Label lblRecentProjectsTitle;
        private ListView lvRecentProjects;
        private ColumnHeader chProjectName;
        private ColumnHeader chProjectFolder;
        private Button btnOpenRecent;
        private Button btnOpenProject;
        private Button btnNewProject;
        private Button btnClose;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblRecentProjectsTitle = new Label();
            this.lvRecentProjects = new ListView();
            this.chProjectName = new ColumnHeader();
            this.chProjectFolder = new ColumnHeader();
            this.btnOpenRecent = new Button();
            this.btnOpenProject = new Button();
            this.btnNewProject = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblRecentProjectsTitle
            // 
            this.lblRecentProjectsTitle.AutoSize = true;
            this.lblRecentProjectsTitle.Location = new Point(12, 12);
            this.lblRecentProjectsTitle.Name = "lblRecentProjectsTitle";
            this.lblRecentProjectsTitle.Size = new Size(16, 13);
            this.lblRecentProjectsTitle.TabIndex = 0;
            this.lblRecentProjectsTitle.Text = "...";
            // 
            // lvRecentProjects
            // 
            this.lvRecentProjects.Columns.AddRange(new ColumnHeader[] {
            this.chProjectName,
            this.chProjectFolder});
            this.lvRecentProjects.FullRowSelect = true;
            this.lvRecentProjects.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvRecentProjects.HideSelection = false;
            this.lvRecentProjects.Location = new Point(12, 30);
            this.lvRecentProjects.MultiSelect = false;
            this.lvRecentProjects.Name = "lvRecentProjects";
            this.lvRecentProjects.Size = new Size(400, 180);
            this.lvRecentProjects.TabIndex = 1;
            this.lvRecentProjects.UseCompatibleStateImageBehavior = false;
            this.lvRecentProjects.View = View.Details;
            this.lvRecentProjects.ItemActivate += new System.EventHandler(this.lvRecentProjects_ItemActivate);
            this.lvRecentProjects.SelectedIndexChanged += new System.EventHandler(this.lvRecentProjects_SelectedIndexChanged);
            // 
            // chProjectName
            // 
            this.chProjectName.Text = "...";
            this.chProjectName.Width = 140;
            // 
            // chProjectFolder
            // 
            this.chProjectFolder.Text = "...";
            this.chProjectFolder.Width = 240;
            // 
            // btnOpenRecent
            // 
            this.btnOpenRecent.Enabled = false;
            this.btnOpenRecent.Location = new Point(424, 30);
            this.btnOpenRecent.Name = "btnOpenRecent";
            this.btnOpenRecent.Size = new Size(100, 23);
            this.btnOpenRecent.TabIndex = 2;
            this.btnOpenRecent.Text = "...";
            this.btnOpenRecent.UseVisualStyleBackColor = true;
            this.btnOpenRecent.Click += new System.EventHandler(this.btnOpenRecent_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Location = new Point(424, 59);
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new Size(100, 23);
            this.btnOpenProject.TabIndex = 3;
            this.btnOpenProject.Text = "...";
            this.btnOpenProject.UseVisualStyleBackColor = true;
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // btnNewProject
            // 
            this.btnNewProject.Location = new Point(424, 88);
            this.btnNewProject.Name = "btnNewProject";
            this.btnNewProject.Size = new Size(100, 23);
            this.btnNewProject.TabIndex = 4;
            this.btnNewProject.Text = "...";
            this.btnNewProject.UseVisualStyleBackColor = true;
            this.btnNewProject.Click += new System.EventHandler(this.btnNewProject_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new Point(424, 187);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 23);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "...";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(536, 222);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnNewProject);
            this.Controls.Add(this.btnOpenProject);
            this.Controls.Add(this.btnOpenRecent);
            this.Controls.Add(this.lvRecentProjects);
            this.Controls.Add(this.lblRecentProjectsTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartupForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
