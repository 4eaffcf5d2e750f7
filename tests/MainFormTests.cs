using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZensaZa.App;
using ZensaZa.App.Properties;
using ZensaZa.Cache;

namespace ZensaZa.Tests
{
    /// <summary>The main window as Program builds it. Its dialogs come on Shown, so it is never shown here.</summary>
    [Collection("Program settings")]
    public class MainFormTests
    {
        private static IEnumerable<Control> AllControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in AllControls(control)) yield return child;
            }
        }

        private static IEnumerable<ToolStripItem> AllItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                yield return item;
                var dropDown = item as ToolStripDropDownItem;
                if (dropDown != null)
                    foreach (var child in AllItems(dropDown.DropDownItems)) yield return child;
            }
        }

        /// <summary>As Program does; the registration reminder and the update check are not due, so
        /// the constructor opens no dialog whatever an earlier run left in the settings.</summary>
        internal static MainForm BuildMainForm()
        {
            Helper.CopyOldSettings();
            Settings.Default.LastRegReminder = DateTime.Today;
            Settings.Default.NextUpdateDate = DateTime.Today.AddDays(14);
            FeaturesControl.VerifyRegistration();
            return new MainForm();
        }

        [Fact]
        public void MainWindowIsBuiltWithItsCaptionsFromResources()
        {
            using (var form = BuildMainForm())
            {
                Assert.Equal(Resources.msg_ZensaZa + " [" + Resources.cap_NewProject + "]", form.Text);
                Assert.Equal(Resources.ResourceManager.GetString("mnu_mnuFile"), form.MainMenuStrip.Items["mnuFile"].Text);

                // A menu strip's own text is never drawn. The cell menus are no child controls.
                var controls = AllControls(form).Where(c => !(c is MenuStrip)).ToList();
                var popups = typeof(MainForm).GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                    .Where(f => f.FieldType == typeof(ContextMenuStrip)).Select(f => (ContextMenuStrip)f.GetValue(form));
                var items = popups.SelectMany(m => AllItems(m.Items)).Concat(AllItems(form.MainMenuStrip.Items)).ToList();
                Assert.NotEmpty(items);
                Assert.DoesNotContain(controls, c => c.Text == "...");
                Assert.DoesNotContain(items, i => i.Text == "...");
            }
        }

        /// <summary>With only the original and mirrored placements (the default) a portrait picture
        /// cannot fill a landscape cell, so it is not counted as available.</summary>
        [Fact]
        public void AvailableCountLeavesOutOtherOrientationsWithoutRotation()
        {
            using (var form = BuildMainForm())
            {
                var library = new List<CacheItem>
                {
                    new CacheItem { FileName = "a.jpg", Size = new Size(480, 360), Orientation = ImageOrientationType.Landscape },
                    new CacheItem { FileName = "b.jpg", Size = new Size(360, 480), Orientation = ImageOrientationType.Portrait },
                };
                var flags = BindingFlags.Instance | BindingFlags.NonPublic;
                typeof(MainForm).GetField("libraryImages", flags).SetValue(form, library);
                typeof(MainForm).GetField("imageLoaded", flags).SetValue(form, true);
                typeof(MainForm).GetField("imageWidth", flags).SetValue(form, 800f);
                typeof(MainForm).GetField("imageHeight", flags).SetValue(form, 600f);
                typeof(MainForm).GetField("orientation", flags).SetValue(form, ImageOrientationType.Landscape);
                typeof(MainForm).GetMethod("ApplySettingsToForm", flags).Invoke(form, null);

                Assert.Equal("1", form.Controls.Find("lblMatchingImages", true)[0].Text);
            }
        }

        /// <summary>Mono draws the wizard in a larger font than the designer's; its buttons stay on the form.
        /// A main image that is no picture leaves the project as it was.</summary>
        [Fact]
        public void WizardButtonsLieInsideTheWizard()
        {
            string bad = Path.Combine(Path.GetTempPath(), "zz-bad-" + Guid.NewGuid().ToString("N") + ".jpg");
            File.WriteAllText(bad, "no picture");
            try
            {
                using (var form = BuildMainForm())
                using (var wizard = new ProjectWizard(form))
                {
                    foreach (var name in new[] { "btnBack", "btnNext", "btnCancel" })
                        Assert.True(wizard.ClientRectangle.Contains(wizard.Controls[name].Bounds), name);

                    var loadImage = typeof(ProjectWizard).GetMethod("LoadImage", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.ThrowsAny<Exception>(() => loadImage.Invoke(wizard, new object[] { bad }));
                    Assert.Equal("", wizard.Project.MainImageName);
                }
            }
            finally { File.Delete(bad); }
        }

        [Fact]
        public void ViewOriginalKeepsThePicturesOrientation()
        {
            var file = Path.Combine(Path.GetTempPath(), "zz-cell-" + Guid.NewGuid().ToString("N") + ".jpg");
            MosaicTests.MakeJpeg(file, 480, 360, Color.Teal);
            try
            {
                using (var preview = new CellPreview(file, Point.Empty, ImageOrientationType.Original, RotateFlipMethodType.None))
                    Assert.True(preview.Width > preview.Height);
            }
            finally { try { File.Delete(file); } catch { } }
        }

        /// <summary>Library load, Process and Render as the buttons start them: each pass runs to its end
        /// on the calling (UI) thread, its progress window closed and the form enabled again; then a
        /// project opened and a load stopped leave no processed or loading state behind.</summary>
        [Fact]
        public void LoadProcessAndRenderRunToTheirEndOnTheUiThread()
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            string folder = Path.Combine(Path.GetTempPath(), "zz-ui-" + Guid.NewGuid().ToString("N"));
            MosaicTests.MakeLibrary(Path.Combine(folder, "lib"), 16);
            string target = MosaicTests.MakeJpeg(Path.Combine(folder, "main.jpg"), 240, 160, Color.Gray);
            try
            {
                using (var form = BuildMainForm())
                {
                    var project = (Project)typeof(MainForm).GetField("project", flags).GetValue(form);
                    Action<string, object[]> call = (name, args) => typeof(MainForm).GetMethod(name, flags, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(form, args);
                    call("SetSourceFolder", new object[] { Path.Combine(folder, "lib") });
                    Assert.Equal(16, ((List<CacheItem>)typeof(MainForm).GetField("libraryImages", flags).GetValue(form)).Count);
                    call("SelectMainImageFile", new object[] { target });
                    ((NumericUpDown)form.Controls.Find("nudGridSections", true)[0]).Value = 12;
                    ((NumericUpDown)form.Controls.Find("nudMaxCopies", true)[0]).Value = 20;
                    ((NumericUpDown)form.Controls.Find("nudMinDistance", true)[0]).Value = 1;
                    ((ComboBox)form.Controls.Find("cboMinPicSize", true)[0]).SelectedItem = "30";

                    call("StartProcessImage", new object[0]);
                    Assert.Equal(144, project.ImageLocation.Count);
                    Assert.True(form.Enabled);
                    call("StartRenderImage", new object[0]);
                    Assert.True(form.Enabled);
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LibraryLoader || f is ImageProcess || f is ImageRestore);

                    // A project saved before processing opens as not processed, on the same grid.
                    Func<string, bool> loadProject = name => (bool)typeof(MainForm).GetMethod("LoadProject", flags, null, new[] { typeof(string) }, null).Invoke(form, new object[] { name });
                    var fresh = new Project(Path.Combine(folder, "lib")) { Name = Path.Combine(folder, "new.mwp"), MainImageName = target, GridSections = 12, MinDistance = 1 };
                    fresh.Save();
                    using (ExportTests.CloseMessageBoxes())
                        Assert.True(loadProject(fresh.Name));
                    Assert.False((bool)typeof(MainForm).GetField("imageIsProcessed", flags).GetValue(form));

                    // A load stopped by choosing a folder that is gone ends with it: Process waits no longer.
                    MosaicTests.MakeLibrary(Path.Combine(folder, "lib2"), 40);
                    using (var timer = new Timer { Interval = 1 })
                    {
                        timer.Tick += (s, e) => {
                            if (!Application.OpenForms.OfType<LibraryLoader>().Any()) return;
                            timer.Stop();
                            call("SetSourceFolder", new object[] { Path.Combine(folder, "gone") });
                        };
                        timer.Start();
                        call("SetSourceFolder", new object[] { Path.Combine(folder, "lib2") });
                    }
                    Assert.False((bool)typeof(MainForm).GetField("loadingLibraryImages", flags).GetValue(form));
                    Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LibraryLoader);

                    // A project that cannot be applied still leaves the library of the folder it names.
                    var broken = new Project(Path.Combine(folder, "lib2")) { Name = Path.Combine(folder, "broken.mwp"), MainImageName = target, GridSections = 12, MaxCopies = 50 };
                    broken.Save();
                    using (ExportTests.CloseMessageBoxes())
                        Assert.False(loadProject(broken.Name));
                    Assert.Equal(40, ((List<CacheItem>)typeof(MainForm).GetField("libraryImages", flags).GetValue(form)).Count);
                }
            }
            finally { try { Directory.Delete(folder, true); } catch { } }
        }

        /// <summary>Tools > Options with Recent Images cleared, then a plain OK: the list stays empty.</summary>
        [Fact]
        public void ClearedRecentImagesStayClearedAfterTheNextOptionsOk()
        {
            var flags = BindingFlags.Instance | BindingFlags.NonPublic;
            using (var form = BuildMainForm())
            {
                ((System.Collections.Specialized.StringCollection)typeof(MainForm).GetField("imageMru", flags).GetValue(form)).Add("/tmp/a.jpg");
                foreach (var clear in new[] { true, false })
                    using (var timer = new Timer { Interval = 100 })
                    {
                        timer.Tick += (s, e) => {
                            foreach (var options in Application.OpenForms.OfType<OptionsForm>().ToList())
                            {
                                if (clear) typeof(OptionsForm).GetMethod("mnuResetImages_Click", flags).Invoke(options, new object[] { null, EventArgs.Empty });
                                options.DialogResult = DialogResult.OK;
                            }
                        };
                        timer.Start();
                        typeof(MainForm).GetMethod("ShowOptionsDialog", flags).Invoke(form, new object[] { OptionsForm.OptionPageType.Misc });
                    }

                Assert.Empty((System.Collections.Specialized.StringCollection)typeof(MainForm).GetField("imageMru", flags).GetValue(form));
                Assert.Empty(Settings.Default.ImageMru);
            }
        }

        /// <summary>MainForm lists an add-in under Image > Import when its category is "import".</summary>
        [Fact]
        public void ImportAddinsGiveTheImportCategory()
        {
            Assert.Equal("import", new ZensaZa.Facebook.Manager().AddinCategory().ToLower());
            Assert.Equal("import", new ZensaZa.Flickr.Manager().AddinCategory().ToLower());
        }
    }
}
