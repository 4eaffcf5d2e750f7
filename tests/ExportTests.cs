using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using ZensaZa.App;
using ZensaZa.App.Controls;
using ZensaZa.App.Processing;
using ZensaZa.Cache;

namespace ZensaZa.Tests
{
    /// <summary>
    /// The exports of a processed 3x3 mosaic of a 90x60 target, run through each export control
    /// (or ExportOptions' XML builder) as a trial user, with the sliders at their start values.
    /// In the program-settings collection: they set the registration and, like the print tests,
    /// answer message boxes from a timer, which Mono's Windows Forms cannot run on two threads at once.
    /// </summary>
    [Collection("Program settings")]
    public class ExportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and Dispose
        /// removes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "zz-exp-" + Guid.NewGuid().ToString("N"));
        private readonly Project project;

        public ExportTests()
        {
            // This code is refused, as TrialRegistrationRefusesAWrongCode shows. Every test here
            // therefore runs under the trial limits: sections at most 240 wide, and no HTML or XML
            // export.
            FeaturesControl.VerifyRegistration("AAAA-BBBB-CCCC-DDDD-EEEE", "Someone");

            // As MainForm after processing: the library scanned, the target analysed and each
            // cell matched.
            string library = Path.Combine(folder, "library");
            MosaicTests.MakeLibrary(library, 12);
            string main = MosaicTests.MakeJpeg(Path.Combine(folder, "main.jpg"), 90, 60, Color.Gray);
            // MinSize 10 lets the 60x40 library JPEGs pass the width filter. MaxCopies 9 with
            // MinDistance 0 lets all 9 cells be filled from 12 images.
            project = new Project(library) { MainImageName = main, GridSections = 3, MaxCopies = 9, MinDistance = 0, MinSize = 10 };
            // A cache limit of 100 is above the 12 files, so none are cut off.
            var cache = Helper.GetImageCache(library, 100, (item, size) => { }, (relation, name) => { }, null);
            using (var bmp = new Bitmap(main))
            {
                var grid = BitmapProcessor.AnalyzeImage(bmp, 3, project.MatchBase, (l, t) => { }, null);
                // The target's 60 to 90 ratio is about 0.67, inside the 3:2 band, and it is wider
                // than high.
                project.ImageLocation = Helper.LoadLocations(grid, cache, Helper.SequenceXY(3), new StringCollection(),
                    ImageOrientationType.Landscape, AspectRatioType.Aspect_3_2, project, null, null, null);
            }
        }

        public void Dispose()
        {
            // Cleanup is best effort, so a folder that cannot be deleted never fails a test.
            try { Directory.Delete(folder, true); } catch { }
        }

        /// <summary>Closes the message boxes an export shows at its end, answering none with Yes.</summary>
        internal static Timer CloseMessageBoxes()
        {
            // A Windows Forms timer ticks on the thread pumping messages. It therefore fires
            // inside a modal message box's own loop. Disposing it through each caller's using
            // stops the ticks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                // ToList copies the forms first, because closing a form removes it from OpenForms
                // during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    f.Close();
            };
            timer.Start();
            return timer;
        }

        private static Size SizeOf(string file)
        {
            // Disposing the image releases the file Image.FromFile keeps open, so the folder can
            // be deleted afterwards.
            using (var image = Image.FromFile(file)) return image.Size;
        }

        [Fact]
        public void JpegExportWritesOneImageOrItsSectionsIntoAFolder()
        {
            string file = Path.Combine(folder, "out", "mosaic.jpg");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // A cell left unfilled goes out blank.
            project.ImageLocation.Remove(new Point(2, 2));
            using (CloseMessageBoxes())
                new JpegExport(project, new ColorMatrix(), 90, 60).Export(file, new ThreadAbort());

            // Trial sections are at most 240 wide; the slider starts at half: 3 x 120 by 3 x 80.
            Assert.Equal(new Size(360, 240), SizeOf(file));
            // A single-image export creates no folder of sections beside the file.
            Assert.False(Directory.Exists(Path.Combine(folder, "out", "mosaic")));

            string multi = Path.Combine(folder, "multi");
            var ctl = new JpegExport(project, new ColorMatrix(), 90, 60);
            ((RadioButton)ctl.Controls.Find("optSplit2", true)[0]).Checked = true;
            Assert.True(ctl.MultiImage);
            using (CloseMessageBoxes())
                ctl.Export(multi, new ThreadAbort());

            // The 2x2 split of the 360x240 image gives four files named by position, each 180x120.
            Assert.Equal(new[] { "0_0.jpg", "0_1.jpg", "1_0.jpg", "1_1.jpg" }, Directory.GetFileSystemEntries(multi).Select(Path.GetFileName).OrderBy(n => n));
            Assert.All(Directory.GetFiles(multi), f => Assert.Equal(new Size(180, 120), SizeOf(f)));
        }

        [Fact]
        public void DeepZoomExportWritesTheTilePyramidManifestAndPage()
        {
            string page = Path.Combine(folder, "dz", "mosaic.html");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            var ctl = new DeepZoomExport(project, new ColorMatrix(), 90, 60);
            ((ZensaZa.Controls.TextSlider)ctl.Controls.Find("csDeepZoomSize", true)[0]).Value = 210;
            // The slider's value is applied through the private SetDeepZoomSize, called here by
            // reflection.
            typeof(DeepZoomExport).GetMethod("SetDeepZoomSize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ctl, null);
            using (CloseMessageBoxes())
                ctl.Export(page, new ThreadAbort());

            // 3 x 210 by 3 x 140 pixels: 3x2 tiles at level 10 (2^10 >= 630), 2x1 at level 9. The
            // last tile row (256..420) ends with the cell starting at 280, not on the tile's edge.
            string root = Path.Combine(folder, "dz", "mosaic_files");
            var manifest = XDocument.Load(Path.Combine(root, "mm.xml")).Root;
            // The manifest's elements are in the Deep Zoom schema namespace, so unqualified names
            // would find nothing.
            XNamespace dz = "http://schemas.microsoft.com/deepzoom/2008";
            Assert.Equal("630", manifest.Element(dz + "Size").Attribute("Width").Value);
            Assert.Equal("420", manifest.Element(dz + "Size").Attribute("Height").Value);
            Assert.Equal(new[] { "10", "9" }, Directory.GetDirectories(Path.Combine(root, "mm_files")).Select(Path.GetFileName).OrderBy(n => n));

            string level10 = Path.Combine(root, "mm_files", "10");
            // Level 10 has 3 columns (256, 256, 118) by 2 rows (256, 164). With no overlap, row
            // 0's widths and column 0's heights add back to 630 and 420.
            Assert.Equal(6, Directory.GetFiles(level10).Length);
            Assert.Equal(630, Enumerable.Range(0, 3).Sum(x => SizeOf(Path.Combine(level10, x + "_0.jpg")).Width));
            Assert.Equal(420, Enumerable.Range(0, 2).Sum(y => SizeOf(Path.Combine(level10, "0_" + y + ".jpg")).Height));
            // Level 9 halves the image to 315x210, so its second column holds 315 - 256 = 59
            // pixels.
            Assert.Equal(new Size(59, 210), SizeOf(Path.Combine(root, "mm_files", "9", "1_0.jpg")));

            Assert.Contains("createViewer(\"mosaic_files\")", File.ReadAllText(page));
            Assert.Contains("zensaza.xap", File.ReadAllText(Path.Combine(root, "Silverlight.js")));
            Assert.True(File.Exists(Path.Combine(root, "zensaza.xap")));
            // The working folder used while tiling is gone once the export ends.
            Assert.False(Directory.Exists(Path.Combine(root, "mm_files", "temp")));
        }

        [Fact]
        public void HtmlExportWritesThumbsZoomImagesAndThePageRows()
        {
            string page = Path.Combine(folder, "html", "mosaic.html");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            using (CloseMessageBoxes())
                new HtmlExport(project, new ColorMatrix(), 90, 60).Export(page, new ThreadAbort());

            // Landscape: tiles 128 and zoom images 600 high, each 3:2.
            string images = Path.Combine(folder, "html", "mosaic_files");
            Assert.Equal(9, Directory.GetFiles(Path.Combine(images, "thumbs")).Length);
            Assert.Equal(new Size(192, 128), SizeOf(Path.Combine(images, "thumbs", "2_1.jpg")));
            Assert.Equal(new Size(900, 600), SizeOf(Path.Combine(images, "zoom", "2_1.jpg")));

            string html = File.ReadAllText(page);
            // There is one table row per grid row.
            Assert.Equal(3, Regex.Matches(html, "<tr>").Count);
            // There is one clickable thumbnail per cell, 3 x 3.
            Assert.Equal(9, Regex.Matches(html, @"src=""mosaic_files/thumbs/\d_\d\.jpg"" onclick=""zoom\(this\)""").Count);
            Assert.Contains("function zoom(img)", html);
            Assert.EndsWith("</html>", html.TrimEnd());
        }

        [Fact]
        public void XmlExportListsEveryPlacedFile()
        {
            // A name with XML's own characters is written escaped.
            project.MainImageName = Path.Combine(folder, "Tom & \"Jerry\" <1>.jpg");
            using (var options = new ExportOptions(project, new ColorMatrix(), 90, 60))
            {
                // XDocument.Parse throws if the &, " or < in the source name were written
                // unescaped.
                var doc = XDocument.Parse(options.CreateZensaZaXml()).Root;
                Assert.Equal("ZensaZaExport", doc.Name.LocalName);
                Assert.Equal("3", doc.Element("Sections").Attribute("X").Value);
                Assert.Equal(project.MainImageName, doc.Element("SourceFile").Element("Name").Value);
                Assert.Equal("90", doc.Element("SourceFile").Element("Width").Value);

                var files = doc.Element("Files").Elements("File").ToList();
                Assert.Equal(9, files.Count);
                // Every placed cell appears exactly once, with its own position and file name.
                foreach (var cell in project.ImageLocation)
                    Assert.Single(files, f => f.Attribute("X").Value == cell.Key.X.ToString() && f.Attribute("Y").Value == cell.Key.Y.ToString()
                        && f.Attribute("Name").Value == cell.Value.FileName);
            }
        }

        [Fact]
        public void AnAbortStopsTheExportBeforeThePageIsWritten()
        {
            string page = Path.Combine(folder, "abort", "mosaic.html");
            Directory.CreateDirectory(Path.GetDirectoryName(page));
            var abort = new ThreadAbort();
            // The abort is requested before the export starts.
            abort.Abort();

            Assert.Throws<AbortRequestException>(() => new DeepZoomExport(project, new ColorMatrix(), 90, 60).Export(page, abort));
            // Neither the page nor the manifest is written once the abort has been seen.
            Assert.False(File.Exists(page));
            Assert.False(File.Exists(Path.Combine(folder, "abort", "mosaic_files", "mm.xml")));
        }

        [Fact]
        public void TrialUserGetsJpegAndDeepZoomUpTo32SectionsAndNoHtmlOrXml()
        {
            Assert.False(FeaturesControl.RegisterdUser);
            Assert.True(FeaturesControl.JpegExport(32));
            Assert.False(FeaturesControl.JpegExport(33));
            Assert.True(FeaturesControl.DeepZoomExport(32));
            Assert.False(FeaturesControl.DeepZoomExport(33));
            Assert.False(FeaturesControl.HtmlExport);
            Assert.False(FeaturesControl.XmlExport);
            // The width scales with the second argument: 240 x 1.5 = 360. With 64 sections the
            // limit is 128.
            Assert.Equal(240, FeaturesControl.MaxSectionSize(3, 1f));
            Assert.Equal(360, FeaturesControl.MaxSectionSize(3, 1.5f));
            Assert.Equal(128, FeaturesControl.MaxSectionSize(64, 1f));

            // 40 sections exceed the trial's 32, so even the JPEG and Deep Zoom options are
            // disabled.
            project.GridSections = 40;
            using (var options = new ExportOptions(project, new ColorMatrix(), 90, 60))
            {
                Assert.False(options.Controls.Find("optJpg", true)[0].Enabled);
                Assert.False(options.Controls.Find("optDeepZoom", true)[0].Enabled);
                Assert.False(options.Controls.Find("optHtml", true)[0].Enabled);
            }
        }
    }
}
