/*
 * Runs the mosaic pipeline pieces on small generated inputs: a library scan that writes and
 * rereads its cache file, colour analysis of a target bitmap per cell, placement of library items
 * under copy, distance, size and exclusion rules, project save and load, the cell-placement
 * collection, add-in entry parsing and a registration check. Each test instance gets its own temp
 * folder, created in the constructor and deleted in Dispose, so tests share no files on disk.
 * MakeJpeg and MakeLibrary are internal so other test classes build their pictures the same way.
 * Library and Grid build in-memory inputs for LoadLocations without touching disk.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Xunit;
using ZensaZa.App;
using ZensaZa.App.Processing;
using ZensaZa.Cache;

// Mono's Windows Forms and its font code are not thread-safe, so test classes that build forms
// must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZensaZa.Tests
{
    /// <summary>The library scan, analysis, matching and project jobs as MainForm joins them.</summary>
    public class MosaicTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix keeps each instance's folder apart, and the capitals in the prefix are
        /// what the second scan relies on to show that cache keys are lowered.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ZZ-Lib-" + Guid.NewGuid().ToString("N"));

        public MosaicTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // Any failure to delete is swallowed, so cleanup never turns a test whose asserts
            // passed into a failure.
            try { Directory.Delete(folder, true); } catch { }
        }

        internal static string MakeJpeg(string path, int width, int height, Color color)
        {
            // Creating the parent first lets callers name files in sub-folders that do not exist
            // yet, as MakeLibrary does with sub0 and sub1.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var bmp = new Bitmap(width, height))
            {
                // One solid colour over the whole bitmap, so every analysed cell of it reads the
                // same RGB.
                using (var g = Graphics.FromImage(bmp)) g.Clear(color);
                bmp.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        /// <summary>A library of count small JPEGs spread over two sub-folders, in graded greys.</summary>
        internal static void MakeLibrary(string folder, int count)
        {
            for (int i = 0; i < count; i++)
            {
                // Spreads greys evenly from 0 to 255: with count 8, i = 0 gives 0, i = 3 gives 765
                // / 7 = 109 and i = 7 gives 255; Math.Max keeps a count of 1 from dividing by
                // zero, and v is then 0.
                int v = i * 255 / Math.Max(1, count - 1);
                // i % 2 alternates files between sub0 and sub1, so only a scan that walks
                // sub-folders finds all of them; each picture is 60x40, wider than tall.
                MakeJpeg(Path.Combine(folder, "sub" + (i % 2), "img" + i + ".jpg"), 60, 40, Color.FromArgb(v, v, v));
            }
        }

        [Fact]
        public void LibraryScanWritesTheCacheFileAndHoldsTheCacheLimit()
        {
            MakeLibrary(folder, 8);
            var found = new List<string>();
            // Cache limit 100, an analysis callback that does nothing, and a folder callback that
            // records every relation and name it is told of.
            var all = Helper.GetImageCache(folder, 100, (item, size) => { }, (relation, name) => found.Add(relation + ":" + name), null);

            Assert.Equal(8, all.Count);
            Assert.Contains("main:" + folder, found);
            // Each item's colour grid has 4 entries along its first dimension.
            Assert.All(all, i => Assert.Equal(4, i.RgbValues.GetLength(0)));

            var cacheFile = Path.Combine(folder, "ZensaZaImageCache.mwdb");
            var readBack = BinaryFormatCacheManager.Load(cacheFile);
            Assert.Equal(8, readBack.Count);
            // Keys in the read-back cache are lower case, so the lookup lowers the first item's
            // name.
            var first = readBack[all[0].FileName.ToLower()];
            Assert.Equal(all[0].RgbValues[2, 3].Red, first.RgbValues[2, 3].Red);
            Assert.Equal(new Size(60, 40), first.Size);
            Assert.Equal(ImageOrientationType.Landscape, first.Orientation);

            // The folder's path has capitals: the cache keys are lower case, each file keeps its own.
            var analysed = new List<CacheItem>();
            // The second scan only collects non-null items; an empty list shows that no file was
            // analysed again, and the names return in the same order as before.
            var again = Helper.GetImageCache(folder, 100, (item, size) => { if (item != null) analysed.Add(item); }, (relation, name) => { }, null);
            Assert.Empty(analysed);
            Assert.Equal(all.Select(i => i.FileName), again.Select(i => i.FileName));

            // A limit of 3 caps the result at three items although eight files are there.
            Assert.Equal(3, Helper.GetImageCache(folder, 3, (item, size) => { }, (relation, name) => { }, null).Count);
        }

        [Fact]
        public void AnalyzeImageGivesEachCellsColourPlusTheMatchBase()
        {
            using (var bmp = new Bitmap(64, 64))
            {
                using (var g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.FromArgb(200, 0, 0));
                    g.FillRectangle(Brushes.Blue, 32, 0, 32, 64);
                }
                // A 64x64 bitmap in 2 sections gives four 32x32 quadrants: grid[0,0] is the top
                // left, all red 200, grid[1,0] the top right, blue; each cell's own entry is read
                // at [1,1].
                var grid = BitmapProcessor.AnalyzeImage(bmp, 2, new RGB(), (l, t) => { }, null);
                Assert.Equal(200, grid[0, 0][1, 1].Red);
                Assert.Equal(255, grid[1, 0][1, 1].Blue);
                Assert.Equal(0, grid[1, 1][1, 1].Red);

                // As the asserts show, the base is added per channel and held at 255: red 200 +
                // 100 reads 255 and green 0 + 10 reads 10.
                var based = BitmapProcessor.AnalyzeImage(bmp, 2, new RGB(100, 10, 0), (l, t) => { }, null);
                Assert.Equal(255, based[0, 0][1, 1].Red);
                Assert.Equal(10, based[0, 0][1, 1].Green);
            }
        }

        /// <summary>
        /// Every item has one grey i * 10 in all 16 entries of its 4x4 grid (0, 10, ... 110 for
        /// twelve items) and the same 600x400 landscape size, so items differ only in colour and
        /// name.
        /// </summary>
        private static List<CacheItem> Library(int count)
        {
            var items = new List<CacheItem>();
            for (int i = 0; i < count; i++)
            {
                var rgb = new RGB[4, 4];
                for (int x = 0; x < 4; x++)
                    for (int y = 0; y < 4; y++)
                        rgb[x, y] = new RGB((byte)(i * 10), (byte)(i * 10), (byte)(i * 10));
                items.Add(new CacheItem { FileName = "img" + i, RgbValues = rgb, Size = new Size(600, 400), AspectRatio = 0.66f, Orientation = ImageOrientationType.Landscape });
            }
            return items;
        }

        private static RGB[,][,] Grid(int sections)
        {
            // A uniform Color.Gray square, 128 in each channel, of 16 pixels per section, analysed
            // into sections x sections cells.
            using (var bmp = new Bitmap(sections * 16, sections * 16))
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.Gray);
                return BitmapProcessor.AnalyzeImage(bmp, sections, new RGB(), (l, t) => { }, null);
            }
        }

        public static IEnumerable<object[]> Patterns()
        {
            // The four cell orders the theory walks a 4x4 grid in, each taken from one of Helper's
            // generators.
            yield return new object[] { Helper.RandomArray(4) };
            yield return new object[] { Helper.CircleArray(4, 1, 2) };
            yield return new object[] { Helper.SequenceXY(4) };
            yield return new object[] { Helper.SequenceYX(4) };
        }

        [Theory]
        [MemberData(nameof(Patterns))]
        public void LoadLocationsFillsEveryCellWithinMaxCopiesAndDistance(int[] order)
        {
            // Twelve images at two copies each give 24 placements for 16 cells; MinSize 100 lets
            // every 600-wide item through.
            var project = new Project { MaxCopies = 2, MinDistance = 1, MinSize = 100 };
            var placed = Helper.LoadLocations(Grid(4), Library(12), order, new StringCollection(), ImageOrientationType.Landscape,
                AspectRatioType.Aspect_3_2, project, null, null, null);

            Assert.Equal(16, placed.Count);
            // For each file used: two placements at most, and any two of its cells differ by more
            // than 1 in X or in Y, so no copy touches another, not even diagonally.
            foreach (var use in placed.GroupBy(p => p.Value.FileName))
            {
                Assert.True(use.Count() <= 2);
                var cells = use.Select(p => p.Key).ToList();
                for (int a = 0; a < cells.Count; a++)
                    for (int b = a + 1; b < cells.Count; b++)
                        Assert.True(Math.Abs(cells[a].X - cells[b].X) > 1 || Math.Abs(cells[a].Y - cells[b].Y) > 1);
            }
        }

        [Fact]
        public void LoadLocationsLeavesOutExcludedAndTooSmallImages()
        {
            // MinDistance 0 and 16 copies let one image fill every cell side by side.
            var project = new Project { MaxCopies = 16, MinDistance = 0, MinSize = 100 };
            project.ExcludedImages.Add("img11");
            var library = Library(12);
            // img9 at width 50 is below MinSize; img8 at width 100 sits exactly on it and is still
            // accepted.
            library[9].Size = new Size(50, 40);
            library[8].Size = new Size(100, 60);
            var global = new StringCollection { "img10" };
            // Grey 128 is nearest img11 (110), then img10 and img9; with those left out every
            // cell takes img8, whose width is just the minimum size.
            var placed = Helper.LoadLocations(Grid(2), library, Helper.SequenceXY(2), global, ImageOrientationType.Landscape,
                AspectRatioType.Aspect_3_2, project, null, null, null);

            Assert.Equal(4, placed.Count);
            Assert.All(placed, p => Assert.Equal("img8", p.Value.FileName));
        }

        /// <summary>A 480x640 target (3:4) and 2:3 tiles have the same orientation, so with Match
        /// orientation on and rotation allowed every tile is placed as it stands.</summary>
        [Fact]
        public void PortraitTargetTakesPortraitTilesUnrotated()
        {
            // The flags combined with | allow left and right turns too, so the assert below shows
            // they are not chosen, not that they are forbidden.
            var project = new Project { MaxCopies = 16, MinDistance = 0, MinSize = 100, RotateFlipMethodType = RotateFlipMethodType.None | RotateFlipMethodType.Mirror | RotateFlipMethodType.Left | RotateFlipMethodType.Right };
            var library = Library(4);
            // Every tile becomes 200x300 portrait with aspect ratio 1.5.
            library.ForEach(i => { i.Size = new Size(200, 300); i.AspectRatio = 1.5f; i.Orientation = ImageOrientationType.Portrait; });
            var target = new Size(480, 640);
            // The target's orientation and ratio type come from its 480x640 size through the same
            // helpers the program uses.
            var placed = Helper.LoadLocations(Grid(2), library, Helper.SequenceXY(2), new StringCollection(), BitmapProcessor.GetOrientation(target),
                CacheItem.GetAspectRatioType(BitmapProcessor.GetAspectRatio(target)), project, null, null, null);

            Assert.Equal(4, placed.Count);
            Assert.All(placed, p => Assert.Contains(p.Value.RotateFlipMethodType, new[] { RotateFlipMethodType.None, RotateFlipMethodType.Mirror }));
        }

        [Fact]
        public void ProjectSaveAndLoadRoundTrip()
        {
            var image = MakeJpeg(Path.Combine(folder, "a.jpg"), 30, 20, Color.Red);
            var project = new Project(folder) { Name = Path.Combine(folder, "p.mwp"), GridSections = 2, MaxCopies = 3, ProcessPattern = ProcessPatternType.Circle };
            project.ExcludedImages.Add(image);
            project.ImageLocation = new ImageLocation(2, 3, 0);
            // One placed cell at (1, 0), mirrored, pointing at the picture saved above.
            project.ImageLocation.Add(new Point(1, 0), new ImageInfo(image, 30, 20, ImageOrientationType.Landscape, 0.66f, RotateFlipMethodType.Mirror));
            project.Save();

            // Loading restores the source folder, pattern, copy limit, exclusions and the one
            // placement.
            var loaded = Project.Load(project.Name);
            Assert.Equal(folder, loaded.SourceFolder);
            Assert.Equal(ProcessPatternType.Circle, loaded.ProcessPattern);
            Assert.Equal(3, loaded.MaxCopies);
            Assert.Contains(image, loaded.ExcludedImages.Cast<string>());
            var cell = Assert.Single(loaded.ImageLocation);
            Assert.Equal(new Point(1, 0), cell.Key);
            Assert.Equal(RotateFlipMethodType.Mirror, cell.Value.RotateFlipMethodType);

            File.Delete(image);
            // With the placed picture deleted, a second load gives no placements at all rather
            // than a grid missing that cell.
            Assert.Null(Project.Load(project.Name).ImageLocation);
        }

        /// <summary>A cell takes one placement; a placement set over another moves the per-file count with it.</summary>
        [Fact]
        public void ImageLocationRefusesAFilledCellAndCountsReplacedPlacements()
        {
            var cells = new ImageLocation(4, 1, 0);
            var a = new ImageInfo("a", 60, 40, ImageOrientationType.Landscape, 0.66f, RotateFlipMethodType.None);
            var b = new ImageInfo("b", 60, 40, ImageOrientationType.Landscape, 0.66f, RotateFlipMethodType.None);
            Assert.True(cells.TryAdd(new Point(0, 0), a));
            Assert.False(cells.TryAdd(new Point(0, 0), b));

            // The indexer sets b at (1, 1) and then over a at (0, 0); a's count goes down with it,
            // so a can be added again at (3, 3).
            cells[new Point(1, 1)] = b;
            cells[new Point(0, 0)] = b;
            Assert.True(cells.TryAdd(new Point(3, 3), a));
            Assert.True(cells.Remove(new Point(1, 1)));
            // Two cells stay filled after the remove: b at (0, 0) and a at (3, 3).
            Assert.Equal(2, cells.Count);
        }

        [Fact]
        public void AddinEntryFormatRoundTripsAndDropsEmptyFields()
        {
            var addin = new Addin("Flickr", "Import", "/x/ZensaZa.Flickr.dll", "ZensaZa.Flickr.Manager", "1.0");
            // The string from ToString parses back into the same type name and version.
            var back = new Addin(addin.ToString());
            Assert.Equal("ZensaZa.Flickr.Manager", back.TypeName);
            Assert.Equal("1.0", back.Version);

            // With empty fields dropped this entry leaves only four parts, so reading a fifth
            // throws.
            Assert.Throws<IndexOutOfRangeException>(() => new Addin("a::::b::c::d"));
        }

        [Fact]
        public void TrialRegistrationRefusesAWrongCode()
        {
            // A code that does not verify leaves both the registered flag and HTML export off.
            FeaturesControl.VerifyRegistration("AAAA-BBBB-CCCC-DDDD-EEEE", "Someone");
            Assert.False(FeaturesControl.RegisterdUser);
            Assert.False(FeaturesControl.HtmlExport);
        }
    }
}
