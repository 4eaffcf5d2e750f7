/*
 * Drives the Export dialog's print path against a local print service the tests start on a fixed
 * port: which print tilings are offered and in what order, inch and feet formatting, a full export
 * that uploads one JPEG per print plus an order file, and the error shown when no service answers.
 * NewProject writes a solid-colour picture for every cell, Field reaches private controls by
 * reflection, and Dialogs closes modal windows from a timer so calls that open them can return.
 * Each test that starts the service stops it in finally, so the next can start it on the same
 * port.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZensaZa.App;
using ZensaZa.App.Controls;
using ZensaZa.App.Processing;
using ZensaZa.App.Properties;
using ZensaZa.Cache;
using ZensaZa.Stubs;

namespace ZensaZa.Tests
{
    /// <summary>
    /// The Export dialog's print option against the print service stand-in, on the port
    /// tests/App.config gives the program's client. The stand-in's sizes are those of
    /// stubs/prints.txt: 4x6, 5x7, 8x10, 11x14 and 16x20 inches.
    /// </summary>
    [Collection("Program settings")]
    public class PhotoFinishTests
    {
        /// <summary>
        /// Passed to the service as its print port; the program's client must be configured for the
        /// same one or it finds no service.
        /// </summary>
        private const string Port = "18732";

        [Fact]
        public void EveryTilingUpTo120InchesIsOfferedCheapestFirst()
        {
            // The "--prints" folder is where the service writes each upload session.
            PhotoFinishService.Start(new[] { "--print-port", Port, "--prints", NewFolder() });
            try
            {
                using (var export = new PhotoFinishExport(NewProject(8), new ColorMatrix(), 400, 600))
                {
                    var tilings = Tilings(export);

                    // Prints per side for 8 cells per side: 8, 4, 3, 2 or 1, each once; 16x20 at 8
                    // per side would be 128 inches wide.
                    Assert.Equal(new[] { 8, 4, 3, 2 }, PrintsPerSide(tilings, 4));
                    Assert.Equal(new[] { 8, 4, 3, 2 }, PrintsPerSide(tilings, 5));
                    Assert.Equal(new[] { 8, 4, 3, 2, 1 }, PrintsPerSide(tilings, 8));
                    Assert.Equal(new[] { 8, 4, 3, 2, 1 }, PrintsPerSide(tilings, 11));
                    Assert.Equal(new[] { 4, 3, 2, 1 }, PrintsPerSide(tilings, 16));
                    // The list must already come sorted by price, lowest first.
                    Assert.Equal(tilings.Select(t => t.ExportPrice).OrderBy(p => p), tilings.Select(t => t.ExportPrice));

                    // 11x14 prints at 8 per side are 64 prints at 7.99 each; the mosaic is 8 * 11
                    // = 88 inches (7' 4") by 8 * 14 = 112 inches (9' 4").
                    var widest = tilings.Single(t => t.PhotoInfo.Width == 11 && t.PhotosPerExport == 8);
                    Assert.Equal(7.99m * 64, widest.ExportPrice);
                    Assert.Equal(string.Format(Resources.msg_ExportToString, "7' 4\"", "9' 4\"", 14, 11, 7.99m * 64), widest.ToString());
                }
            }
            finally
            {
                PhotoFinishService.Stop();
            }
        }

        [Theory]
        [InlineData("4", "4\"")]
        [InlineData("1.6667", "1 5/8\"")]
        [InlineData("36", "36\"")]
        [InlineData("88", "7' 4\"")]
        public void DistancesAreInchesToTheEighthThenFeet(string inches, string text)
        {
            // Parsed with the invariant culture so "1.6667" reads the same on every locale; it
            // rounds to the nearest eighth, 1 5/8, while 36 stays in inches and 88 becomes 7' 4".
            Assert.Equal(text, decimal.Parse(inches, System.Globalization.CultureInfo.InvariantCulture).ToDistance());
        }

        [Fact]
        public void ExportUploadsEveryPrintAndFinishesTheUpload()
        {
            var prints = NewFolder();
            PhotoFinishService.Start(new[] { "--print-port", Port, "--prints", prints });
            try
            {
                // A kept, valid address skips the e-mail dialog.
                Settings.Default.DefaultEmailAddress = "someone@example.com";
                Settings.Default.ReuseUploadAddress = true;
                using (var host = new Form())
                using (var export = new PhotoFinishExport(NewProject(4), new ColorMatrix(), 400, 600))
                {
                    // The export control is placed in a form before use, as the dialog would host
                    // it.
                    host.Controls.Add(export);
                    // Two by two 4x6 prints of two by two cells, at the lowest DPI, watermarked.
                    var cboPhotoConfiguration = Field<ComboBox>(export, "cboPhotoConfiguration");
                    // The 4-inch tiling with two prints per side: the 4x4 cells split into four
                    // prints of 2x2 cells each.
                    cboPhotoConfiguration.SelectedItem = Tilings(export).Single(t => t.PhotoInfo.Width == 4 && t.PhotosPerExport == 2);
                    Field<ComboBox>(export, "cboDpi").SelectedIndex = 0;
                    Field<CheckBox>(export, "chkWatermark").Checked = true;

                    // The dialog hands the export a new, empty folder.
                    var target = Directory.CreateDirectory(Path.Combine(NewFolder(), "export")).FullName;
                    // The only modal window during export is PostUpload; Dialogs closes it so
                    // Export returns.
                    Assert.Equal(new[] { "PostUpload" }, Dialogs(() => export.Export(target, null)).Select(d => d.GetType().Name));
                }

                // The service wrote exactly one session folder for this upload.
                var session = Directory.GetDirectories(prints).Single();
                // One JPEG per print, named by its column and row, plus order.txt; the names are
                // sorted because GetFiles gives no fixed order.
                Assert.Equal(new[] { "0_0.jpg", "0_1.jpg", "1_0.jpg", "1_1.jpg", "order.txt" }, Directory.GetFiles(session).Select(Path.GetFileName).OrderBy(n => n));
                using (var print = Image.FromFile(Path.Combine(session, "1_1.jpg")))
                {
                    // 4x6 inches at 180 DPI
                    Assert.Equal(new Size(720, 1080), print.Size);
                }
            }
            finally
            {
                PhotoFinishService.Stop();
            }
        }

        [Fact]
        public void PrintOptionWithoutServiceShowsTheUploadErrorAndDisablesExport()
        {
            // No service is started here, so choosing the print option reaches none.
            using (var dialog = new ExportOptions(NewProject(4), new ColorMatrix(), 400, 600))
            {
                // XML first enables Export; the print option must not leave it enabled.
                Field<RadioButton>(dialog, "optXml").Checked = true;
                // Dialogs collects the message box that checking the print option opens.
                var shown = Dialogs(() => Field<RadioButton>(dialog, "optPhotoFinish").Checked = true);

                // Exactly one dialog was shown, and its text is the upload error.
                Assert.Equal(new[] { Resources.msg_ErrorUploading }, shown.Select(d => d.Text));
                Assert.False(Field<Button>(dialog, "btnExport").Enabled);
            }
        }

        /// <summary>
        /// A project of cells x cells small pictures, as the render step leaves it.
        /// </summary>
        private static Project NewProject(int cells)
        {
            var folder = NewFolder();
            var project = new Project { GridSections = cells };
            project.ImageLocation = new ImageLocation(cells, 1, 0);
            for (var x = 0; x < cells; x++)
            {
                for (var y = 0; y < cells; y++)
                {
                    var file = Path.Combine(folder, string.Format("{0}_{1}.jpg", x, y));
                    using (var picture = new Bitmap(30, 20))
                    {
                        // The colour follows the cell: with 4 cells, (2, 1) is 2 * 255 / 4 = 127
                        // red, 1 * 255 / 4 = 63 green and 128 blue.
                        using (var g = Graphics.FromImage(picture)) g.Clear(Color.FromArgb(x * 255 / cells, y * 255 / cells, 128));
                        picture.Save(file, ImageFormat.Jpeg);
                    }
                    // Every cell is placed unturned, 30x20 and landscape, as its picture is.
                    project.ImageLocation.Add(new Point(x, y), new ImageInfo(file, 30, 20, ImageOrientationType.Landscape, 1.5f, RotateFlipMethodType.None));
                }
            }
            return project;
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        private static List<PhotoFinishExportConfiguration> Tilings(PhotoFinishExport export)
        {
            // The tilings are the list bound to the combo's DataSource.
            return ((IEnumerable<PhotoFinishExportConfiguration>)Field<ComboBox>(export, "cboPhotoConfiguration").DataSource).ToList();
        }

        private static IEnumerable<int> PrintsPerSide(List<PhotoFinishExportConfiguration> tilings, int printWidth)
        {
            // Counts per side for one print width, largest first to match the expected arrays.
            return tilings.Where(t => t.PhotoInfo.Width == printWidth).Select(t => t.PhotosPerExport).OrderByDescending(n => n);
        }

        private static T Field<T>(object control, string name)
        {
            // Reads a private instance field by name; a wrong name makes GetField return null and
            // the call throw.
            return (T)control.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(control);
        }

        /// <summary>
        /// Runs the action and closes every dialog it opens; returns them in the order seen.
        /// </summary>
        private static List<Form> Dialogs(Action action)
        {
            var shown = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, and a modal dialog's own message loop
            // keeps it ticking while action waits in ShowDialog.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the open modal forms first, so closing them does not change
                    // the collection while it is walked.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    {
                        shown.Add(dialog);
                        // Closing a modal dialog ends its ShowDialog and hands control back to the
                        // action.
                        dialog.Close();
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }
    }
}
