/*
 * Builds and keeps a cache of JPEG metadata for a folder tree, lays out orders for visiting the
 * cells of a square grid, picks the best-scoring cached image for each cell, and fills Windows
 * Forms controls with localized text, tooltips and earlier settings. GetImageCache drives the
 * cache: it loads a saved cache file from the folder, an ancestor or its descendants, drops
 * entries whose files are gone, scans for new JPEGs and saves when something changed. The cache
 * and the folder it was loaded for are static, so a repeat call for the same folder skips
 * reloading. The ordering helpers return cell-index lists that LoadLocations walks to fill the
 * grid. The long loops check ThreadAbort and throw AbortRequestException carrying the cache.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Linq;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;

using ZensaZa.Cache;
using ZensaZa.App.Processing;

namespace ZensaZa.App
{
    /// <summary>
    /// Holds only static members, so all callers share the cache state below.
    /// </summary>
    class Helper
    {
        /// <summary>
        /// Name of the cache file looked up and written in a folder; the folder is combined with
        /// this name on load and save.
        /// </summary>
        private const string MOSAIC_WIZARD_IMAGE_INFO = "ZensaZaImageCache.mwdb";

        /// <summary>
        /// Folder the in-memory cache was last loaded for; when it matches the next rootFolder,
        /// GetImageCache reuses imageCache instead of reading files again.
        /// </summary>
        static string lastCacheLocation;
        /// <summary>
        /// Entries keyed by the image's full path in lower case, so lookups ignore case.
        /// </summary>
        static Dictionary<string, CacheItem> imageCache;

        /// <summary>
        /// Returns at most maxCacheSize items; newCacheItem is called first with null and the
        /// starting count, then once per newly added image. A save failure is shown in a message
        /// box and does not stop the list being returned.
        /// </summary>
        internal static List<CacheItem> GetImageCache(string rootFolder, int maxCacheSize, NewCacheItem newCacheItem, CacheFolderAction cacheFolderAction, ThreadAbort threadAbort)
        {
            bool imageCacheUpdated = false;
            bool imageCacheReloaded = false;
            // Reload only when the folder changes; otherwise the entries from the previous call
            // are rechecked and topped up.
            if (String.IsNullOrEmpty(lastCacheLocation) || lastCacheLocation != rootFolder)
            {
                // The first argument labels which kind of folder is being read ("main", "parent"
                // or "child") for the callback.
                cacheFolderAction("main", rootFolder);
                imageCache = LoadImageCache(rootFolder);
                lastCacheLocation = rootFolder;

                if (imageCache.Count == 0)
                {
                    string parentFolder = rootFolder;
                    // Walks up one level at a time and stops at the first ancestor that has a
                    // cache, or at the drive root, where GetPathRoot returns the path itself. For
                    // example, from C:\Pics\2020 it tries C:\Pics and then C:\.
                    while (imageCache.Count == 0 && Path.GetPathRoot(parentFolder) != parentFolder)
                    {
                        parentFolder = Path.GetDirectoryName(parentFolder);
                        cacheFolderAction("parent", parentFolder);
                        imageCache = LoadImageCache(parentFolder);
                    }

                    // make sure that the items in the cache are below rootFolder
                    imageCache = imageCache.Where(kvp => kvp.Value.FileName.StartsWith(rootFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)).Select(kvp => kvp.Value).ToDictionary(kvp => kvp.FileName.ToLower());
                    // The trailing separator stops a sibling such as C:\Pics2 from matching
                    // C:\Pics; keys are rebuilt in lower case. Marking the cache as reloaded makes
                    // it save to rootFolder even if nothing else changes.
                    imageCacheReloaded = (imageCache.Count != 0);
                }

                if (imageCache.Count == 0)
                {
                    // With no usable ancestor cache, the caches of subfolders are merged instead.
                    imageCache = CombineChildCaches(rootFolder, cacheFolderAction, threadAbort);
                    imageCacheReloaded = (imageCache.Count != 0);
                }
            }

            // Runs on every call, including a reused cache, so deleted files drop out before
            // scanning.
            imageCacheUpdated = RemoveOutdatedItems(imageCache);

            if (threadAbort != null && threadAbort.AbortPending)
            {
                throw new AbortRequestException(imageCache, threadAbort.Data);
            }

            int currentCount = imageCache.Count;
            // Reports the count before scanning so the callback can show progress from that point.
            newCacheItem(null, currentCount);

            ScanNewImages(rootFolder, maxCacheSize, imageCache, newCacheItem, threadAbort);

            // The cache only grows during the scan, so a larger count means new images were added.
            imageCacheUpdated = imageCacheUpdated || (currentCount < imageCache.Count);

            if (threadAbort != null && threadAbort.AbortPending)
            {
                throw new AbortRequestException(imageCache, threadAbort.Data);
            }

            try
            {
                // Writes only when entries were removed or added, or when the entries came from
                // another folder's cache file.
                if (imageCacheUpdated || imageCacheReloaded)
                {
                    SaveImageCache(imageCache, rootFolder);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // Copies the values into a new list, so later changes to imageCache do not alter the
            // returned list.
            return imageCache.Take(maxCacheSize).Select(kvp => kvp.Value).ToList();
        }

        /// <summary>
        /// Returns true when at least one entry was removed because its file no longer exists.
        /// </summary>
        private static bool RemoveOutdatedItems(Dictionary<string, CacheItem> imageCache)
        {
            int currCount = imageCache.Count;

            // The keys are copied first because removing from a Dictionary while enumerating it
            // would throw.
            string[] keys = imageCache.Keys.ToArray();
            for (int i = 0; i < keys.Length; i++)
            {
                if (!File.Exists(imageCache[keys[i]].FileName))
                {
                    imageCache.Remove(keys[i]);
                }
            }

            return (currCount != imageCache.Count);
        }

        private static Dictionary<string, CacheItem> LoadImageCache(string folder)
        {
            return BinaryFormatCacheManager.Load(System.IO.Path.Combine(folder, MOSAIC_WIZARD_IMAGE_INFO));
        }

        internal static void SaveImageCache(Dictionary<string, CacheItem> imageCache, string folder)
        {
            BinaryFormatCacheManager.Save(imageCache, System.IO.Path.Combine(folder, MOSAIC_WIZARD_IMAGE_INFO));
        }

        /// <summary>
        /// Depth-first: handles the JPEGs in path, then recurses into each subfolder with the same
        /// shared dictionary.
        /// </summary>
        private static void ScanNewImages(string path, int maxCacheSize, Dictionary<string, CacheItem> imageCache, NewCacheItem newCacheItem, ThreadAbort threadAbort)
        {
            try
            {
                // The wildcard matches both .jpg and .jpeg.
                string[] files = Directory.GetFiles(path, "*.jp*g");
                string[] folders = Directory.GetDirectories(path);

                if (threadAbort != null && threadAbort.AbortPending)
                {
                    throw new AbortRequestException(imageCache, threadAbort.Data);
                }

                for (int i = 0; i < files.Length; i++)
                {
                    if (threadAbort != null && threadAbort.AbortPending)
                    {
                        throw new AbortRequestException(imageCache, threadAbort.Data);
                    }

                    string key = files[i].ToLower();
                    // Files already cached are skipped, so only new files are read and reported.
                    if (!imageCache.ContainsKey(key))
                    {
                        try
                        {
                            // If reading the image info throws, the file is left out and the catch
                            // below swallows the error, so the file is tried again on the next
                            // scan.
                            imageCache.Add(key, ImageInfo.GetItemInfo(files[i]));
                            if (newCacheItem != null)
                            {
                                newCacheItem(imageCache[key], imageCache.Count);
                            }

                        }
                        catch (Exception)
                        { // image not identified
                        }
                    }

                    // Once the limit is reached this folder's files and subfolders are no longer
                    // visited; the calling level still goes on to its remaining subfolders.
                    if (imageCache.Count >= maxCacheSize)
                    {
                        return;
                    }
                }

                for (int i = 0; i < folders.Length; i++)
                {
                    ScanNewImages(folders[i], maxCacheSize, imageCache, newCacheItem, threadAbort);
                    if (threadAbort != null && threadAbort.AbortPending)
                    {
                        throw new AbortRequestException(imageCache, threadAbort.Data);
                    }
                }

            }
            catch (UnauthorizedAccessException)
            { }
            catch (OutOfMemoryException)
            { }
            catch
            { throw; }
        }

        /// <summary>
        /// Merges the cache files found below path. A subfolder with a non-empty cache is taken as
        /// is and not searched deeper; one without a cache is searched recursively.
        /// </summary>
        private static Dictionary<string, CacheItem> CombineChildCaches(string path, CacheFolderAction cacheFolderAction, ThreadAbort threadAbort)
        {
            Dictionary<string, CacheItem> tmpImageCache, returnImageCache = new Dictionary<string, CacheItem>();
            try
            {
                string[] folders = Directory.GetDirectories(path);
                for (int i = 0; i < folders.Length; i++)
                {
                    if (threadAbort != null && threadAbort.AbortPending)
                    {
                        throw new AbortRequestException(imageCache, threadAbort.Data);
                    }

                    cacheFolderAction("child", folders[i]);

                    tmpImageCache = LoadImageCache(folders[i]);
                    if (tmpImageCache.Count == 0)
                    {
                        foreach (KeyValuePair<string, CacheItem> kvp in CombineChildCaches(folders[i], cacheFolderAction, threadAbort))
                        {
                            // Add throws on a key already present, and the final catch rethrows
                            // that to GetImageCache.
                            returnImageCache.Add(kvp.Key, kvp.Value);
                        }
                    }
                    else
                    {
                        foreach (KeyValuePair<string, CacheItem> kvp in tmpImageCache)
                        {
                            returnImageCache.Add(kvp.Key, kvp.Value);
                        }
                    }

                }
            }
            catch (UnauthorizedAccessException)
            { }
            catch (OutOfMemoryException)
            { }
            catch (Exception)
            { throw; }

            return returnImageCache;
        }


        /// <summary>
        /// Returns the row-major cell indices (row p, column q, index p*elements+q) sorted by
        /// distance from (centerX, centerY). For elements 3 and center (1,1), index 4 comes first,
        /// then 1, 3, 5 and 7 at distance 1, then the corners at about 1.41.
        /// </summary>
        internal static int[] CircleArray(int elements, int centerX, int centerY)
        {
            int totalElements = elements * elements;
            float[] dist = new float[totalElements];
            int[] result = new int[totalElements];

            int count = -1;
            for (int p = 0; p < elements; p++)
            {
                for (int q = 0; q < elements; q++)
                {
                    count++;
                    int ptCenterX = (centerX - q);
                    int ptCenterY = (centerY - p);
                    dist[count] = (float)Math.Sqrt((ptCenterX * ptCenterX) + (ptCenterY * ptCenterY));
                    result[count] = count;
                }
            }

            // Sorts the index array in step with the distances. Equal distances have no guaranteed
            // order between them.
            Array.Sort(dist, result);
            return result;
        }

        /// <summary>
        /// Returns a random permutation of 0..elements²-1. Each value p goes to a random slot; if
        /// that slot is taken, it moves forward, wrapping to 0, to the next free one.
        /// </summary>
        internal static int[] RandomArray(int elements)
        {
            int totalElements = elements * elements;
            int[] result = new int[totalElements];
            Random random = new Random();

            for (int p = 0; p < totalElements; p++)
            {
                // -1 marks a free slot, which the probe loop below relies on.
                result[p] = -1;
            }

            for (int p = 0; p < totalElements; p++)
            {
                int index = random.Next(0, totalElements);

                // The loop ends because fewer than totalElements values have been placed, so at
                // least one slot is still free.
                while (result[index] != -1)
                {
                    index++;
                    if (index >= totalElements)
                    {
                        index = 0;
                    }
                }

                result[index] = p;
            }

            return result;
        }

        /// <summary>
        /// Row-major order: 0, 1, 2 and so on.
        /// </summary>
        internal static int[] SequenceXY(int elements)
        {
            int totalElements = elements * elements;
            int[] result = new int[totalElements];

            for (int i = 0; i < totalElements; i++)
            {
                result[i] = i;
            }

            return result;
        }

        /// <summary>
        /// Column-major order, the transpose of SequenceXY. For elements 2 it gives [0, 2, 1, 3].
        /// </summary>
        internal static int[] SequenceYX(int elements)
        {
            int totalElements = elements * elements;
            int[] result = new int[totalElements];

            for (int x = 0; x < elements; x++)
            {
                for (int y = 0; y < elements; y++)
                {
                    result[y * elements + x] = x * elements + y;
                }
            }

            return result;
        }

        /// <summary>
        /// True when both values are equal, or when their bitwise XOR is exactly the union of the
        /// four wide and tall flags.
        /// </summary>
        internal static bool IsMatchingAspectRatio(AspectRatioType aspectRatio1, AspectRatioType aspectRatio2)
        {
            return
                (aspectRatio1 == aspectRatio2) ||
                ((aspectRatio1 ^ aspectRatio2) == (AspectRatioType.LandscapeWide16_9 | AspectRatioType.LandscapeWide4_3 | AspectRatioType.PortraitTall4_3 | AspectRatioType.PortraitTall16_9));
        }

        /// <summary>
        /// True when both values are equal, or when their XOR is exactly the two landscape-wide
        /// flags.
        /// </summary>
        internal static bool IsMatchingOrientation(AspectRatioType aspectRatio1, AspectRatioType aspectRatio2)
        {
            return
                (aspectRatio1 == aspectRatio2) ||
                ((aspectRatio1 ^ aspectRatio2) == (AspectRatioType.LandscapeWide16_9 | AspectRatioType.LandscapeWide4_3));
        }

        /// <summary>
        /// Fills the grid in the order given by accessList. For each cell it takes the
        /// lowest-scoring candidate image that is not excluded and that imageLocation accepts.
        /// Cells that get an image are set to -1 in accessList, so the caller can see which cells
        /// were left unfilled.
        /// </summary>
        internal static ImageLocation LoadLocations(RGB[,][,] grid, List<CacheItem> imageInfoList, int[] accessList,  StringCollection globalImageExclusion,
            ImageOrientationType orientation, AspectRatioType aspectRatioType, Project project, DrawImageMatched drawImageMatched, ProgressImageMatched progressImageMatched, ThreadAbort threadAbort)
        {
            // The grid is square, so dimension 0 gives both width and height.
            int elements = grid.GetUpperBound(0) + 1;
            int totalElements = elements * elements;
            ImageLocation imageLocation = new ImageLocation(elements, project.MaxCopies, project.MinDistance);


            // Drops images whose width and height are both below MinSize.
            List<ImageInfo> itemInfoList = imageInfoList.Where(I => (I.Height >= project.MinSize || I.Width >= project.MinSize)).
               Select(I => ImageInfo.FromCacheItem(I)).ToList();

            RotateFlipMethodType rotateFlipMethodType = project.RotateFlipMethodType;

            bool matchOrientation = project.MatchOrientation;
            bool matchAspectRatio = project.MatchAspectRatio;

            for (int m = 0; m < totalElements; m++)
            {
                if (accessList[m] != -1)
                {
                    // Decodes the row-major index. With elements 10, index 37 is row 3, column 7.
                    int y = accessList[m] / elements;
                    int x = accessList[m] % elements;

                    // The query is rebuilt for each cell, so the Usage filter sees counts from
                    // earlier placements. Ordering by score makes every candidate get compared
                    // before the first result is produced.
                    var compareList = from tn in
                                          (from tn in (from tn in itemInfoList
                                                       where (tn.Usage < project.MaxCopies)
                                                       select tn)
                                           select new
                                           {
                                               tn,
                                               res = BitmapProcessor.Compare(tn.RgbValues, grid[x, y], rotateFlipMethodType, matchOrientation, matchAspectRatio, tn.AspectRatioType, aspectRatioType)
                                           })
                                      where (tn.res.Score != Int32.MaxValue)
                                      orderby tn.res.Score ascending
                                      select tn.tn.SetRotateFlipMethod(tn.res.RotateFlipMethodType);


                    foreach (ImageInfo info in compareList)
                    {
                        if (threadAbort != null && threadAbort.AbortPending)
                        {
                            throw new AbortRequestException(imageCache, threadAbort.Data);
                        }

                        // Lets the UI process messages, such as a redraw or an abort click, during
                        // the long matching loop.
                        System.Windows.Forms.Application.DoEvents();
                        // find first image from the list that matches
                        if (!globalImageExclusion.Contains(info.FileName) &&
                            !project.ExcludedImages.Contains(info.FileName) && imageLocation.TryAdd(new Point(x, y), info))
                        {
                            if (threadAbort != null &&  threadAbort.AbortPending)
                            {
                                throw new AbortRequestException(imageCache, threadAbort.Data);
                            }
                            if (null != drawImageMatched)
                            {
                                drawImageMatched(info, x, y);
                            }
                            if (null != progressImageMatched)
                            {
                                progressImageMatched();
                            }

                            // Marks the cell as filled, then stops looking at further candidates.
                            accessList[m] = -1;
                            break;
                        }
                    }
                }
            }
            return imageLocation;
        }

        /// <summary>
        /// Returns false when there are too few images. When there are fewer than twice the
        /// required number, the user must confirm, and Cancel is the default. With 100 required, 80
        /// available returns false, 150 asks the user, and 200 returns true.
        /// </summary>
        internal static bool VerifyRequiredImageCount(Form caller, int imagesRequired, int imagesAvailable)
        {
            int totalRequired = imagesRequired * 2;
            if (imagesAvailable < imagesRequired)
            {
                String msg = Properties.Resources.msg_ProcessRequire1;
                msg = String.Format(msg, imagesRequired, imagesAvailable);
                MessageBox.Show(caller,
                    msg, Properties.Resources.msg_ZensaZa,
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else if (imagesAvailable < totalRequired)
            {
                String msg = Properties.Resources.msg_ProcessRequire2;
                msg = String.Format(msg, imagesRequired, imagesAvailable, totalRequired);
                return (MessageBox.Show(caller,
                    msg, Properties.Resources.msg_ZensaZa,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK);
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns a ZensaZa\subFolder path under the user's Documents folder and creates it when
        /// it is missing.
        /// </summary>
        internal static string GetDefaultPath(string subFolder)
        {
            string result = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), @"ZensaZa\" + subFolder);
            if (!Directory.Exists(result))
            {
                Directory.CreateDirectory(result);
            }
            return result;
        }

        /// <summary>
        /// Shortens a path by keeping its first part and as many trailing parts as fit, joined as
        /// first\...\tail. For "C:\a\bb\ccc\d.jpg" with maxLen 12 it gives "C:\...\d.jpg"; adding
        /// "ccc" would make 16 characters.
        /// </summary>
        internal static string GetShortenedFileName(string filename, int maxLen, char delimiter)
        {

            int fileNameLen = filename.Length;
            if (fileNameLen <= maxLen)
            {
                return filename;
            }

            string[] parts = filename.Split(delimiter);
            int partCount = parts.Length;
            // The 5 counts the two delimiters and the three dots.
            int filenameLength = parts[0].Length + parts[partCount - 1].Length + 5;
            int displayParts = 1;
            // Walks from the part before the file name toward the start, adding parts while the
            // total stays within maxLen.
            for (int i = partCount - 2; i > 0; i--)
            {
                if (filenameLength + parts[i].Length + 1 > maxLen)
                {
                    break;
                }
                displayParts++;
                filenameLength += parts[i].Length + 1;
            }

            String shortFileName = parts[0] + delimiter + "..." + delimiter;

            // Joins the last displayParts parts, which are always the file name plus the parts
            // accepted above.
            shortFileName += String.Join(new String(delimiter, 1), parts, partCount - displayParts, displayParts);

            return shortFileName;

        }

        /// <summary>
        /// A non-positive MainFormSize is taken to mean these settings have never been saved, so
        /// each value is copied from the previous settings version. Any failure leaves the current
        /// settings as they are.
        /// </summary>
        internal static void CopyOldSettings()
        {
            try
            {
                Size size = new Size(0, 0);
                try
                {
                    // Reading the setting may throw; the size then stays 0x0 and the import runs.
                    size = Properties.Settings.Default.MainFormSize;
                }
                catch
                {
                }
                if (size.Height <= 0 || size.Width <= 0)
                {
                    Properties.Settings.Default.SourceFolder = (string)GetPreviousSettings<string>("SourceFolder", "");
                    Properties.Settings.Default.MainImagePath = (string)GetPreviousSettings<string>("MainImagePath", "");
                    Properties.Settings.Default.ImageMru = (StringCollection)GetPreviousSettings<StringCollection>("ImageMru", new StringCollection());
                    Properties.Settings.Default.ProjectMru = (StringCollection)GetPreviousSettings<StringCollection>("ProjectMru", new StringCollection());

                    Properties.Settings.Default.MainFormSize = (Size)GetPreviousSettings<Size>("MainFormSize", new Size(0, 0));
                    Properties.Settings.Default.XmlPreviewSize = (Size)GetPreviousSettings<Size>("XmlPreviewSize", new Size(0, 0));
                    Properties.Settings.Default.MainFormLocation = (Point)GetPreviousSettings<Point>("MainFormLocation", new Point(-100, -100));
                    Properties.Settings.Default.XmlPreviewLocation = (Point)GetPreviousSettings<Point>("XmlPreviewLocation", new Point(-100, -100));
                    Properties.Settings.Default.NewProjectWizard = (bool)GetPreviousSettings<bool>("NewProjectWizard", true);
                    Properties.Settings.Default.WizardIntroStep = (bool)GetPreviousSettings<bool>("WizardIntroStep", true);
                    Properties.Settings.Default.UserID = (string)GetPreviousSettings<string>("UserID", "");
                    Properties.Settings.Default.UserName = (string)GetPreviousSettings<string>("UserName", "");
                    Properties.Settings.Default.GlobalImageExclusion = (StringCollection)GetPreviousSettings<StringCollection>("GlobalImageExclusion", new StringCollection());
                    // Falls back to the current add-in list, not an empty one.
                    Properties.Settings.Default.Addins = (StringCollection)GetPreviousSettings<StringCollection>("Addins", Properties.Settings.Default.Addins);
                    Properties.Settings.Default.GridColor = (Color)GetPreviousSettings<Color>("GridColor", Color.Lime);
                    Properties.Settings.Default.FocusColor = (Color)GetPreviousSettings<Color>("FocusColor", Color.Black);
                    Properties.Settings.Default.DefaultEmailAddress = (string)GetPreviousSettings<string>("DefaultEmailAddress", "");
                    Properties.Settings.Default.ReuseUploadAddress = (bool)GetPreviousSettings<bool>("ReuseUploadAddress", false);
                    // Mono saves a setting that was never assigned as an empty value, which reads back
                    // as 1/1/0001 and showed the registration reminder on the first start.
                    Properties.Settings.Default.LastRegReminder = (DateTime)GetPreviousSettings<DateTime>("LastRegReminder", new DateTime(1900, 1, 1));

                    // Saved right away, so a later start sees a valid MainFormSize and skips the
                    // import.
                    Properties.Settings.Default.Save();
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Returns the previous version's value cast to T, or defaultValue when that value is
        /// missing, null or of another type.
        /// </summary>
        private static object GetPreviousSettings<T>(string property, T defaultValue)
        {
            object result;

            try
            {
                result = (T)Properties.Settings.Default.GetPreviousVersion(property);
            }
            catch
            {
                result = null;
            }

            return (result == null) ? defaultValue : result;
        }

        /// <summary>
        /// Opens a modal color picker; on cancel the initial color is returned unchanged.
        /// </summary>
        internal static Color GetColor(Color initColor)
        {
            ColorDialog cd = new ColorDialog();

            cd.AllowFullOpen = true;
            cd.Color = initColor;
            cd.AnyColor = true;

            if (cd.ShowDialog() == DialogResult.OK)
            {
                return cd.Color;
            }

            return initColor;
        }

        /// <summary>
        /// Builds one Addin from each saved string. A string that fails to parse is skipped and
        /// sets errors to true; errors is never set back to false, so the caller must start it at
        /// false.
        /// </summary>
        internal static List<Addin> GetAddins(ref bool errors)
        {
            StringCollection addins = Properties.Settings.Default.Addins;
            List<Addin> addinsList = new List<Addin>();
            if (null != addins)
            {
                foreach (string addin in Properties.Settings.Default.Addins)
                {
                    try
                    {
                        addinsList.Add(new Addin(addin));
                    }
                    catch
                    {
                        errors = true;
                    }
                }
            }
            return addinsList;
        }

        /// <summary>
        /// Stores each add-in as its ToString form, the same form GetAddins passes to the Addin
        /// constructor. Settings are not saved here.
        /// </summary>
        internal static void SetAddins(List<Addin> addinsList)
        {
            Properties.Settings.Default.Addins.Clear();
            foreach (Addin a in addinsList)
            {
                Properties.Settings.Default.Addins.Add(a.ToString());
            }
        }

        internal static void SetButtonImage(Button btn, Color buttonColor)
        {
            // The 2-pixel margin on the left and top stays transparent around the filled swatch.
            Image image = new Bitmap(40, 18);
            using (Graphics g = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(buttonColor))
            {
                g.FillRectangle(brush, 2, 2, 37, 16);
                if (btn.BackgroundImage != null)
                    btn.BackgroundImage.Dispose();
                btn.BackgroundImage = image;
            }
        }

        internal static bool ValidEmailAddress(string emailAddress)
        {
            const string pattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
            Regex reg = new Regex(pattern);
            return reg.IsMatch(emailAddress);
        }

        // tempToolTip to prevent strange activation issue of ToolTips
        internal static void SetToolTips(Control ctl)
        {
            ToolTip tempTooltip = new ToolTip();
            tempTooltip.IsBalloon = true;
            tempTooltip.UseAnimation = true;
            tempTooltip.UseFading = true;
            tempTooltip.ShowAlways = true;
            tempTooltip.AutomaticDelay = 3000;
            // After AutomaticDelay, which sets the reshow delay to a fifth of its own.
            tempTooltip.ReshowDelay = 100;
            // Also set after AutomaticDelay, so this value replaces the initial delay it derived;
            // the auto-pop delay stays as AutomaticDelay set it.
            tempTooltip.InitialDelay = 500;
            // One ToolTip instance serves the whole control tree.
            SetToolTips(ctl, tempTooltip);
        }

        /// <summary>
        /// Looks up a "tt_" resource named after each control. A found text is first applied to the
        /// control and all its descendants, then the recursion below lets any child with its own
        /// entry replace it.
        /// </summary>
        private static void SetToolTips(Control ctl, ToolTip ttControl)
        {
            string tipText = Properties.Resources.ResourceManager.GetString("tt_" + ctl.Name, Properties.Resources.Culture);
            if (!String.IsNullOrEmpty(tipText))
            {
                SetToolTips(ctl, ttControl, tipText);
            }

            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetToolTips(ctl.Controls[i], ttControl);
            }
        }

        /// <summary>
        /// Gives the whole subtree the same text, so child controls show their parent's tip unless
        /// they have their own.
        /// </summary>
        private static void SetToolTips(Control ctl, ToolTip ttControl, string tipText)
        {
            ttControl.SetToolTip(ctl, tipText);
            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetToolTips(ctl.Controls[i], ttControl, tipText);
            }

        }

        /// <summary>
        /// Sets each control's Text from a "txt_" resource named after it, recursively. Controls
        /// with no entry keep their designer text.
        /// </summary>
        internal static void SetCaptions(Control ctl)
        {
            string resourceKey = "txt_" + ctl.Name;
            string caption = Properties.Resources.ResourceManager.GetString(resourceKey, Properties.Resources.Culture);
            if (!String.IsNullOrEmpty(caption))
            {
                ctl.Text = caption;
            }
            for (int i = 0; i < ctl.Controls.Count; i++)
            {
                SetCaptions(ctl.Controls[i]);
            }
        }


        internal static void SetMenu(params MenuStrip[] mnu)
        {
            for (int m = 0; m < mnu.Length; m++)
            {
                SetMenu(mnu[m].Items);
            }
        }

        internal static void SetMenu(params ContextMenuStrip[] mnu)
        {
            for (int m = 0; m < mnu.Length; m++)
            {
                SetMenu(mnu[m].Items);
            }
        }

        /// <summary>
        /// Localizes items from "mnu_" resources. Only ToolStripMenuItem entries have submenus
        /// searched; other item types only get their own text.
        /// </summary>
        private static void SetMenu(ToolStripItemCollection items)
        {
            for (int m = 0; m < items.Count; m++)
            {
                string text = Properties.Resources.ResourceManager.GetString("mnu_" + items[m].Name, Properties.Resources.Culture);
                if (!String.IsNullOrEmpty(text))
                {
                    items[m].Text = text;
                }

                ToolStripMenuItem t;
                t = items[m] as ToolStripMenuItem;
                if (null != t)
                {
                    SetMenu(t.DropDown.Items);
                }
            }
        }

        /// <summary>
        /// Makes a web service call without the caller's SynchronizationContext. Mono's HTTP client
        /// posts its completions to that context, which a UI thread blocked in the call never runs,
        /// so calls from the UI thread would stall until they time out.
        /// </summary>
        internal static T WithoutSyncContext<T>(Func<T> call)
        {
            var context = System.Threading.SynchronizationContext.Current;
            // Cleared only for the duration of the call; the finally block puts the caller's
            // context back even if call throws.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
