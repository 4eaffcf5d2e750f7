using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using ZensaZa.App.Properties;

namespace ZensaZa.App
{
    /// <summary>
    /// Asked at start-up: open a recent project, open another project file, or start a new one.
    /// The work is done by the action the main form hands in; this dialog only picks what to do.
    /// </summary>
    internal partial class StartupForm : Form
    {
        private readonly StringCollection projectMru;
        private readonly StartupAction action;

        internal StartupForm(StringCollection projectMru, StartupAction action)
        {
            InitializeComponent();
            Helper.SetCaptions(this);
            chProjectName.Text = Resources.txt_chName;
            chProjectFolder.Text = Resources.txt_chPath;
            this.projectMru = projectMru;
            this.action = action;
            FillRecentProjects();
        }

        /// <summary>
        /// The list is the main form's own collection, so it is read again after a failed open:
        /// a project that cannot be loaded has been taken off it by then.
        /// </summary>
        private void FillRecentProjects()
        {
            lvRecentProjects.Items.Clear();
            if (projectMru != null)
            {
                foreach (string fileName in projectMru)
                {
                    var item = new ListViewItem(Path.GetFileNameWithoutExtension(fileName));
                    item.SubItems.Add(Path.GetDirectoryName(fileName));
                    item.Tag = fileName;
                    lvRecentProjects.Items.Add(item);
                }
            }
            lvRecentProjects.Enabled = lvRecentProjects.Items.Count > 0;
            if (lvRecentProjects.Items.Count > 0)
            {
                lvRecentProjects.Items[0].Selected = true;
            }
            btnOpenRecent.Enabled = lvRecentProjects.SelectedItems.Count > 0;
        }

        /// <summary>
        /// "Open" is the action the main form reads as "load this project file". The dialog
        /// closes only when the project was loaded.
        /// </summary>
        private void OpenProject(string fileName)
        {
            if (action("Open", fileName))
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                FillRecentProjects();
            }
        }

        private void OpenSelectedProject()
        {
            if (lvRecentProjects.SelectedItems.Count > 0)
            {
                OpenProject((string)lvRecentProjects.SelectedItems[0].Tag);
            }
        }

        private void lvRecentProjects_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnOpenRecent.Enabled = lvRecentProjects.SelectedItems.Count > 0;
        }

        private void lvRecentProjects_ItemActivate(object sender, EventArgs e)
        {
            OpenSelectedProject();
        }

        private void btnOpenRecent_Click(object sender, EventArgs e)
        {
            OpenSelectedProject();
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.InitialDirectory = Helper.GetDefaultPath("Projects");
            dlg.Filter = Resources.dlg_mwp;
            dlg.DefaultExt = "mwp";
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                OpenProject(dlg.FileName);
            }
        }

        /// <summary>
        /// Any action other than "Open" starts a new project, so the file name is not used.
        /// </summary>
        private void btnNewProject_Click(object sender, EventArgs e)
        {
            if (action("New", ""))
            {
                DialogResult = DialogResult.OK;
            }
        }
    }
}
