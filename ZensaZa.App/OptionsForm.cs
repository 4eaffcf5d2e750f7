/*
 * Options dialog for the grid and focus colours, a default e-mail address with a reuse flag, and
 * the add-in list. The constructor reads the current values into fields and controls, and
 * btnOK_Click writes them back. Add-ins come from Helper.GetAddins or from dropped or chosen
 * assemblies via LoadAddinsFromFiles, and BindAddins redraws the grouped list view from addinsList
 * after each change. The reset menu items only set bits in ResetModeFlags, which the dialog
 * exposes for its caller to read after closing. InitializeComponent must run before any other
 * member touches a control.
 */
namespace ZensaZa.App
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    /// <summary>
    /// Closes through the DialogResult values set on btnOK and btnCancel, which are also the form's
    /// AcceptButton and CancelButton, so Enter and Esc close it as well.
    /// </summary>
    internal class OptionsForm : Form
    {
        /// <summary>
        /// Working copy of the add-ins. Each list view item's Tag holds one of these same Addin
        /// objects, and delete relies on that link.
        /// </summary>
        private List<Addin> addinsList;
        private Color gridColor;
        private Color focusColor;

        private IContainer components;
        private Button btnOK;
        private Button btnCancel;
        private TabControl Options;
        private TabPage tpAddins;
        private Button btnDeleteAddin;
        private ListView lvAddins;
        private ColumnHeader chName;
        private ColumnHeader chPath;
        private ColumnHeader chVer;
        private Button btnNewAddin;
        private TabPage tpMisc;
        private Button btnGridColor;
        private Label lblGridColorTitle;
        private Label lblFocusColorTitle;
        private Button btnFocusColor;
        private PictureBox picLine1;
        private CheckBox chkAutoUse;
        private TextBox txtEmailAddress;
        private Label txtEmailAddressTitle;
        private PictureBox picLine2;
        private Button btnResetlists;
        private ContextMenuStrip mnuReset;
        private ToolStripMenuItem mnuResetProjects;
        private ToolStripMenuItem mnuResetFolders;
        private ToolStripMenuItem mnuResetImages;
        private ToolStripSeparator mnuResetSep1;
        private ToolStripMenuItem mnuResetAll;

        public OptionsForm(OptionPageType optionPage)
        {
            // Must come first, since every following line uses controls it creates.
            this.InitializeComponent();

            Helper.SetCaptions(this);
            Helper.SetMenu(new[] { this.mnuReset });

            // Overrides the header text that InitializeComponent assigns, using the resource
            // strings.
            this.chName.Text = Properties.Resources.txt_chName;
            this.chPath.Text = Properties.Resources.txt_chPath;
            this.chVer.Text = Properties.Resources.txt_chVer;

            bool upgraded = false;
            this.addinsList = Helper.GetAddins(ref upgraded);

            // The colours and add-in list are edited as working copies and written back only in
            // btnOK_Click, so Cancel leaves the stored settings untouched.
            this.gridColor = Properties.Settings.Default.GridColor;
            Helper.SetButtonImage(this.btnGridColor, this.gridColor);

            this.focusColor = Properties.Settings.Default.FocusColor;
            Helper.SetButtonImage(this.btnFocusColor, this.focusColor);

            this.txtEmailAddress.Text = Properties.Settings.Default.DefaultEmailAddress;
            this.chkAutoUse.Checked = Properties.Settings.Default.ReuseUploadAddress;

            // Runs after addinsList is filled, because it builds the view from that list.
            this.BindAddins();

            // Any value other than Addin opens the Misc page.
            switch (optionPage)
            {
                case OptionPageType.Addin:
                    this.Options.SelectedTab = this.tpAddins;
                    break;
                default:
                    this.Options.SelectedTab = this.tpMisc;
                    break;
            }
        }

        /// <summary>
        /// Time the reset menu last closed, compared in btnResetlists_MouseDown.
        /// </summary>
        private DateTime resetPopupClosed = DateTime.MinValue;

        /// <summary>
        /// Each list has its own bit, so any mix of lists can be requested at once.
        /// </summary>
        [Flags]
        public enum ResetModeType
        {
            /// <summary>
            /// Distinct bits that combine by OR, for example Folders | Projects gives 0x3 and all
            /// three give 0x7.
            /// </summary>
            Images = 0x4,
            Folders = 0x1,
            Projects = 0x2,
        }

        /// <summary>
        /// Bits only accumulate. Nothing in this form clears them, and Cancel leaves them as set.
        /// </summary>
        public ResetModeType ResetModeFlags { get; private set; }

        /// <summary>
        /// Chooses which tab is selected when the dialog opens.
        /// </summary>
        internal enum OptionPageType
        {
            Misc,
            Addin
        }

        private void tpAddins_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted. Anything else leaves Effect as None, and the drop is
            // refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
            {
                // Accepting the drop here is what lets tpAddins_DragDrop fire.
                e.Effect = DragDropEffects.All;
            }
        }

        /// <summary>
        /// Shared by the page, the list and the delete button, each of which allows drops.
        /// </summary>
        private void tpAddins_DragDrop(object sender, DragEventArgs e)
        {
            // FileDrop data is an array of file paths, one per dropped file.
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            this.LoadAddinsFromFiles(files);
        }

        private void btnDeleteAddin_Click(object sender, EventArgs e)
        {
            // Always takes index 0, because removing an item also drops it from CheckedItems and a
            // stepping index would skip entries. The Tag removes the same Addin from addinsList,
            // which keeps the list and the view in step.
            while (this.lvAddins.CheckedItems.Count > 0)
            {
                this.addinsList.Remove((Addin)this.lvAddins.CheckedItems[0].Tag);
                this.lvAddins.Items.Remove(this.lvAddins.CheckedItems[0]);
            }

            // Nothing is checked once the loop ends, so Delete is turned off directly.
            this.btnDeleteAddin.Enabled = false;
        }

        private void lvAddins_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Delete is enabled only while at least one item is checked.
            this.btnDeleteAddin.Enabled = this.lvAddins.CheckedItems.Count > 0;
        }

        /// <summary>
        /// Rebuilds the list view from addinsList. Items and groups are cleared first, so repeated
        /// calls never duplicate rows.
        /// </summary>
        private void BindAddins()
        {
            // Suspends layout during the bulk rebuild; ResumeLayout at the end applies it once.
            this.lvAddins.SuspendLayout();

            this.lvAddins.Items.Clear();
            this.lvAddins.Groups.Clear();

            // One group per category. Categories that differ only in case get separate groups.
            var groupDictionary = new Dictionary<string, ListViewGroup>();

            foreach (var item in this.addinsList)
            {
                ListViewGroup group;
                if (groupDictionary.ContainsKey(item.Category))
                {
                    group = groupDictionary[item.Category];
                }
                else
                {
                    group = new ListViewGroup(item.Category);
                    groupDictionary.Add(item.Category, group);
                }

                this.lvAddins.Groups.Add(group);

                // Sub-items follow the column order name, path, version. AssemblyName holds the
                // file path passed in LoadAddinsFromFiles, and -1 gives no image.
                var listItem = new ListViewItem(new[] { item.Name, item.AssemblyName, item.Version }, -1, group)
                    {
                        Tag = item,
                    };

                this.lvAddins.Items.Add(listItem);
            }

            this.lvAddins.ResumeLayout();
        }

        /// <summary>
        /// Loads each file as an assembly, creates an instance of every type implementing IAddin,
        /// adds new ones to addinsList, then rebinds and warns if any file failed, held a duplicate
        /// or added nothing.
        /// </summary>
        private void LoadAddinsFromFiles(string[] files)
        {
            bool fileError = false;
            // This counts files, not add-ins, and each assembly adds at most one. Example: three
            // files, one holding two add-ins and one holding none, give 2 rather than 3, so the
            // warning shows.
            int successCount = 0;
            for (int i = 0; i < files.Length; i++)
            {
                try
                {
                    // A file that is not a loadable assembly throws here, and GetTypes can also
                    // throw. Either way the catch below handles it.
                    var assembly = Assembly.LoadFrom(files[i]);
                    bool thisAssemblyCounted = false;
                    foreach (var type in assembly.GetTypes())
                    {
                        // Matched by interface name only, so any interface called IAddin qualifies
                        // whatever its namespace.
                        if (type.GetInterface("IAddin") != null)
                        {
                            // Needs a parameterless constructor. Without one this throws and the
                            // rest of the file is skipped through the catch.
                            var addin = (IAddin)Activator.CreateInstance(type);
                            var name = addin.AddinName();
                            // A duplicate has the same path and the same add-in name, ignoring
                            // case. It is skipped and flagged as an error.
                            if (this.addinsList.Any(A => A.AssemblyName.ToLower() == files[i].ToLower() && A.Name.ToLower() == name.ToLower()))
                            {
                                fileError = true;
                            }
                            else
                            {
                                var category = addin.AddinCategory();

                                // Arguments are name, category, file path, the instance's full
                                // type name, and version.
                                this.addinsList.Add(new Addin(name, category, files[i], addin.GetType().FullName, addin.Version()));
                                if (!thisAssemblyCounted)
                                {
                                    thisAssemblyCounted = true;
                                    successCount++;
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // A failing file skips only its remaining types. Add-ins already added from it
                    // stay, and later files still load.
                    fileError = true;
                }
            }

            // Rebinds even after a failure, so the add-ins that did load are shown.
            this.BindAddins();
            // Example: one file whose only add-in is already listed leaves successCount at 0 with
            // fileError set, so the warning shows.
            if (fileError || successCount != files.Length)
            {
                MessageBox.Show(
                    this,
                    Properties.Resources.msg_AddinLoadWarn1,
                    Properties.Resources.msg_AddinLoadWarn2,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void btnNewAddin_Click(object sender, EventArgs e)
        {
            // The dialog allows one file, passed on as a one-element array.
            using (var ofd = new OpenFileDialog
            {
                Filter = Properties.Resources.dlg_dll,
            })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.LoadAddinsFromFiles(new[] { ofd.FileName });
                }
            }
        }

        private void btnGridColor_Click(object sender, EventArgs e)
        {
            // The button image is redrawn from whatever colour Helper.GetColor returns.
            this.gridColor = Helper.GetColor(this.gridColor);
            Helper.SetButtonImage(this.btnGridColor, this.gridColor);
        }

        private void btnFocusColor_Click(object sender, EventArgs e)
        {
            this.focusColor = Helper.GetColor(this.focusColor);
            Helper.SetButtonImage(this.btnFocusColor, this.focusColor);
        }

        private void tsBtnResetAll_Click(object sender, EventArgs e)
        {
            this.ResetProjects();
            this.ResetFolders();
            this.ResetImages();
        }

        private void tsBtnResetProjects_Click(object sender, EventArgs e)
        {
            this.ResetProjects();
        }

        private void tsBtnResetFolders_Click(object sender, EventArgs e)
        {
            this.ResetFolders();
        }

        private void tsBtnResetImages_Click(object sender, EventArgs e)
        {
            this.ResetImages();
        }

        private void ResetProjects()
        {
            // Each reset helper ORs in its own bit, so repeating a choice changes nothing.
            this.ResetModeFlags |= ResetModeType.Projects;
        }

        private void ResetFolders()
        {
            this.ResetModeFlags |= ResetModeType.Folders;
        }

        private void ResetImages()
        {
            this.ResetModeFlags |= ResetModeType.Images;
        }

        private void mnuResetProjects_Click(object sender, EventArgs e)
        {
            this.ResetProjects();
        }

        private void mnuResetFolders_Click(object sender, EventArgs e)
        {
            this.ResetFolders();
        }

        private void mnuResetImages_Click(object sender, EventArgs e)
        {
            this.ResetImages();
        }

        private void mnuResetAll_Click(object sender, EventArgs e)
        {
            // Order does not matter, because OR gives the same flags either way.
            this.ResetImages();
            this.ResetFolders();
            this.ResetProjects();
        }

        private void btnResetlists_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the button while the menu is open closes the menu, firing Closed, before
            // this MouseDown arrives. The 50 ms gap stops the menu from reopening at once, so a
            // second press closes it. resetPopupClosed starts at MinValue, so the first press
            // always opens the menu.
            if (DateTime.Now > this.resetPopupClosed.AddMilliseconds(50))
            {
                // Places the menu at the button's bottom-left corner, one pixel up so it meets the
                // button edge.
                var p = this.btnResetlists.PointToScreen(new Point(0, this.btnResetlists.Height - 1));
                // Show takes screen coordinates, which is why the point is converted with
                // PointToScreen.
                this.mnuReset.Show(p);
            }
        }

        private void mnuReset_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Read by the next MouseDown to tell a closing press from an opening one.
            this.resetPopupClosed = DateTime.Now;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The add-in list is saved as edited, including deletions and any add-ins loaded from
            // files.
            Helper.SetAddins(this.addinsList);

            Properties.Settings.Default.GridColor = this.gridColor;
            Properties.Settings.Default.FocusColor = this.focusColor;

            // An invalid address keeps both the stored address and the reuse flag unchanged, while
            // the colours and add-ins are saved regardless.
            if (Helper.ValidEmailAddress(this.txtEmailAddress.Text))
            {
                Properties.Settings.Default.DefaultEmailAddress = this.txtEmailAddress.Text;
                Properties.Settings.Default.ReuseUploadAddress = this.chkAutoUse.Checked;
            }
        }

        /// <summary>
        /// components owns mnuReset, which was created with it, so disposing it releases the menu
        /// too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls with layout suspended until the end. The drop handlers
        /// are wired to the add-in page, the list and the delete button, and the reset button opens
        /// mnuReset on MouseDown, not Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new ComponentResourceManager(typeof(OptionsForm));
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.Options = new TabControl();
            this.tpMisc = new TabPage();
            this.btnResetlists = new Button();
            this.chkAutoUse = new CheckBox();
            this.txtEmailAddress = new TextBox();
            this.txtEmailAddressTitle = new Label();
            this.picLine2 = new PictureBox();
            this.picLine1 = new PictureBox();
            this.lblFocusColorTitle = new Label();
            this.btnFocusColor = new Button();
            this.lblGridColorTitle = new Label();
            this.btnGridColor = new Button();
            this.tpAddins = new TabPage();
            this.btnNewAddin = new Button();
            this.btnDeleteAddin = new Button();
            this.lvAddins = new ListView();
            this.chName = new ColumnHeader();
            this.chPath = new ColumnHeader();
            this.chVer = new ColumnHeader();
            this.mnuReset = new ContextMenuStrip(this.components);
            this.mnuResetProjects = new ToolStripMenuItem();
            this.mnuResetFolders = new ToolStripMenuItem();
            this.mnuResetImages = new ToolStripMenuItem();
            this.mnuResetSep1 = new ToolStripSeparator();
            this.mnuResetAll = new ToolStripMenuItem();
            this.Options.SuspendLayout();
            this.tpMisc.SuspendLayout();
            ((ISupportInitialize)this.picLine2).BeginInit();
            ((ISupportInitialize)this.picLine1).BeginInit();
            this.tpAddins.SuspendLayout();
            this.mnuReset.SuspendLayout();
            this.SuspendLayout();

            // btnOK
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(286, 274);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "...";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += this.btnOK_Click;

            // btnCancel
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(367, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "...";
            this.btnCancel.UseVisualStyleBackColor = true;

            // Options
            this.Options.AllowDrop = true;
            this.Options.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Options.Controls.Add(this.tpMisc);
            this.Options.Controls.Add(this.tpAddins);
            this.Options.Location = new Point(12, 12);
            this.Options.Name = "Options";
            this.Options.SelectedIndex = 0;
            this.Options.Size = new Size(430, 256);
            this.Options.TabIndex = 0;

            // tpMisc
            this.tpMisc.Controls.Add(this.btnResetlists);
            this.tpMisc.Controls.Add(this.chkAutoUse);
            this.tpMisc.Controls.Add(this.txtEmailAddress);
            this.tpMisc.Controls.Add(this.txtEmailAddressTitle);
            this.tpMisc.Controls.Add(this.picLine2);
            this.tpMisc.Controls.Add(this.picLine1);
            this.tpMisc.Controls.Add(this.lblFocusColorTitle);
            this.tpMisc.Controls.Add(this.btnFocusColor);
            this.tpMisc.Controls.Add(this.lblGridColorTitle);
            this.tpMisc.Controls.Add(this.btnGridColor);
            this.tpMisc.Location = new Point(4, 22);
            this.tpMisc.Name = "tpMisc";
            this.tpMisc.Size = new Size(422, 230);
            this.tpMisc.TabIndex = 3;
            this.tpMisc.Text = "...";
            this.tpMisc.UseVisualStyleBackColor = true;

            // btnResetlists
            this.btnResetlists.Location = new Point(15, 185);
            this.btnResetlists.Name = "btnResetlists";
            this.btnResetlists.Size = new Size(75, 23);
            this.btnResetlists.TabIndex = 10;
            this.btnResetlists.Text = "...";
            this.btnResetlists.UseVisualStyleBackColor = true;
            this.btnResetlists.MouseDown += this.btnResetlists_MouseDown;

            // chkAutoUse
            this.chkAutoUse.Location = new Point(15, 116);
            this.chkAutoUse.Name = "chkAutoUse";
            this.chkAutoUse.Size = new Size(380, 47);
            this.chkAutoUse.TabIndex = 6;
            this.chkAutoUse.Text = "...";
            this.chkAutoUse.UseVisualStyleBackColor = true;

            // txtEmailAddress
            this.txtEmailAddress.Location = new Point(102, 90);
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new Size(293, 20);
            this.txtEmailAddress.TabIndex = 5;

            // txtEmailAddressTitle
            this.txtEmailAddressTitle.AutoSize = true;
            this.txtEmailAddressTitle.Location = new Point(12, 93);
            this.txtEmailAddressTitle.Name = "txtEmailAddressTitle";
            this.txtEmailAddressTitle.Size = new Size(16, 13);
            this.txtEmailAddressTitle.TabIndex = 4;
            this.txtEmailAddressTitle.Text = "...";

            // picLine2
            this.picLine2.Image = Properties.Resources.Line;
            this.picLine2.Location = new Point(15, 163);
            this.picLine2.Name = "picLine2";
            this.picLine2.Size = new Size(380, 3);
            this.picLine2.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLine2.TabIndex = 8;
            this.picLine2.TabStop = false;

            // picLine1
            this.picLine1.Image = Properties.Resources.Line;
            this.picLine1.Location = new Point(15, 77);
            this.picLine1.Name = "picLine1";
            this.picLine1.Size = new Size(380, 3);
            this.picLine1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.picLine1.TabIndex = 8;
            this.picLine1.TabStop = false;

            // lblFocusColorTitle
            this.lblFocusColorTitle.AutoSize = true;
            this.lblFocusColorTitle.Location = new Point(12, 48);
            this.lblFocusColorTitle.Name = "lblFocusColorTitle";
            this.lblFocusColorTitle.Size = new Size(16, 13);
            this.lblFocusColorTitle.TabIndex = 2;
            this.lblFocusColorTitle.Text = "...";

            // btnFocusColor
            this.btnFocusColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnFocusColor.BackgroundImageLayout = ImageLayout.Center;
            this.btnFocusColor.FlatStyle = FlatStyle.Flat;
            this.btnFocusColor.Location = new Point(102, 43);
            this.btnFocusColor.Name = "btnFocusColor";
            this.btnFocusColor.Size = new Size(53, 23);
            this.btnFocusColor.TabIndex = 3;
            this.btnFocusColor.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnFocusColor.UseVisualStyleBackColor = true;
            this.btnFocusColor.Click += this.btnFocusColor_Click;

            // lblGridColorTitle
            this.lblGridColorTitle.AutoSize = true;
            this.lblGridColorTitle.Location = new Point(12, 19);
            this.lblGridColorTitle.Name = "lblGridColorTitle";
            this.lblGridColorTitle.Size = new Size(16, 13);
            this.lblGridColorTitle.TabIndex = 0;
            this.lblGridColorTitle.Text = "...";

            // btnGridColor
            this.btnGridColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnGridColor.BackgroundImageLayout = ImageLayout.Center;
            this.btnGridColor.FlatStyle = FlatStyle.Flat;
            this.btnGridColor.Location = new Point(102, 14);
            this.btnGridColor.Name = "btnGridColor";
            this.btnGridColor.Size = new Size(53, 23);
            this.btnGridColor.TabIndex = 1;
            this.btnGridColor.TextImageRelation = TextImageRelation.ImageAboveText;
            this.btnGridColor.UseVisualStyleBackColor = true;
            this.btnGridColor.Click += this.btnGridColor_Click;

            // tpAddins
            this.tpAddins.AllowDrop = true;
            this.tpAddins.Controls.Add(this.btnNewAddin);
            this.tpAddins.Controls.Add(this.btnDeleteAddin);
            this.tpAddins.Controls.Add(this.lvAddins);
            this.tpAddins.Location = new Point(4, 22);
            this.tpAddins.Name = "tpAddins";
            this.tpAddins.Padding = new Padding(3);
            this.tpAddins.Size = new Size(422, 230);
            this.tpAddins.TabIndex = 2;
            this.tpAddins.Text = "...";
            this.tpAddins.UseVisualStyleBackColor = true;
            this.tpAddins.DragDrop += this.tpAddins_DragDrop;
            this.tpAddins.DragEnter += this.tpAddins_DragEnter;

            // btnNewAddin
            this.btnNewAddin.Location = new Point(345, 201);
            this.btnNewAddin.Name = "btnNewAddin";
            this.btnNewAddin.Size = new Size(71, 23);
            this.btnNewAddin.TabIndex = 2;
            this.btnNewAddin.Text = "...";
            this.btnNewAddin.UseVisualStyleBackColor = true;
            this.btnNewAddin.Click += this.btnNewAddin_Click;

            // btnDeleteAddin
            this.btnDeleteAddin.AllowDrop = true;
            this.btnDeleteAddin.Enabled = false;
            this.btnDeleteAddin.Location = new Point(6, 200);
            this.btnDeleteAddin.Name = "btnDeleteAddin";
            this.btnDeleteAddin.Size = new Size(110, 23);
            this.btnDeleteAddin.TabIndex = 1;
            this.btnDeleteAddin.Text = "...";
            this.btnDeleteAddin.UseVisualStyleBackColor = true;
            this.btnDeleteAddin.Click += this.btnDeleteAddin_Click;
            this.btnDeleteAddin.DragDrop += this.tpAddins_DragDrop;
            this.btnDeleteAddin.DragEnter += this.tpAddins_DragEnter;

            // lvAddins
            this.lvAddins.AllowDrop = true;
            this.lvAddins.CheckBoxes = true;
            this.lvAddins.Columns.AddRange(new[] { this.chName, this.chPath, this.chVer });
            this.lvAddins.FullRowSelect = true;
            this.lvAddins.GridLines = true;
            this.lvAddins.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvAddins.Location = new Point(3, 6);
            this.lvAddins.Name = "lvAddins";
            this.lvAddins.Size = new Size(416, 188);
            this.lvAddins.TabIndex = 0;
            this.lvAddins.UseCompatibleStateImageBehavior = false;
            this.lvAddins.View = View.Details;
            this.lvAddins.ItemChecked += this.lvAddins_ItemChecked;
            this.lvAddins.DragDrop += this.tpAddins_DragDrop;
            this.lvAddins.DragEnter += this.tpAddins_DragEnter;

            // chName
            this.chName.Text = "...";
            this.chName.Width = 95;

            // chPath
            this.chPath.Text = "...";
            this.chPath.Width = 211;

            // chVer
            this.chVer.Text = "...";
            this.chVer.Width = 77;

            // mnuReset
            this.mnuReset.Items.AddRange(new ToolStripItem[] { this.mnuResetProjects, this.mnuResetFolders, this.mnuResetImages, this.mnuResetSep1, this.mnuResetAll });
            this.mnuReset.Name = "mnuReset";
            this.mnuReset.Size = new Size(84, 98);
            this.mnuReset.Closed += this.mnuReset_Closed;

            // mnuResetProjects
            this.mnuResetProjects.Name = "mnuResetProjects";
            this.mnuResetProjects.Size = new Size(83, 22);
            this.mnuResetProjects.Text = "...";
            this.mnuResetProjects.Click += this.mnuResetProjects_Click;

            // mnuResetFolders
            this.mnuResetFolders.Name = "mnuResetFolders";
            this.mnuResetFolders.Size = new Size(83, 22);
            this.mnuResetFolders.Text = "...";
            this.mnuResetFolders.Click += this.mnuResetFolders_Click;

            // mnuResetImages
            this.mnuResetImages.Name = "mnuResetImages";
            this.mnuResetImages.Size = new Size(83, 22);
            this.mnuResetImages.Text = "...";
            this.mnuResetImages.Click += this.mnuResetImages_Click;

            // mnuResetSep1
            this.mnuResetSep1.Name = "mnuResetSep1";
            this.mnuResetSep1.Size = new Size(80, 6);

            // mnuResetAll
            this.mnuResetAll.Name = "mnuResetAll";
            this.mnuResetAll.Size = new Size(83, 22);
            this.mnuResetAll.Text = "...";
            this.mnuResetAll.Click += this.mnuResetAll_Click;

            // OptionsForm
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(454, 309);
            this.Controls.Add(this.Options);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(420, 221);
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "...";
            this.Options.ResumeLayout(false);
            this.tpMisc.ResumeLayout(false);
            this.tpMisc.PerformLayout();
            ((ISupportInitialize)this.picLine2).EndInit();
            ((ISupportInitialize)this.picLine1).EndInit();
            this.tpAddins.ResumeLayout(false);
            this.mnuReset.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
