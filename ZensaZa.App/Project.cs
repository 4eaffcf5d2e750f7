/*
 * Holds a project's settings and stores them as XML. Save first flattens the in-memory grid of
 * placed images into the FileInfo list, then serializes the whole object to the path held in Name.
 * Load deserializes the file, points Name at it, and rebuilds the grid from FileInfo only when the
 * list fits the grid and every listed file still exists. FileInfo holds one placement per cell and
 * converts back to ImageInfo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using ZensaZa.App.Properties;
using ZensaZa.App.Processing;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections.Specialized;
using ZensaZa.Cache;

namespace ZensaZa.App
{
    /// <summary>
    /// XmlSerializer writes only public read/write properties, so the internal members below,
    /// including Name and ImageLocation, never reach the file.
    /// </summary>
    public class Project
    {
        #region public properties

        public string MainImageName { set; get; }
        public string SourceFolder { set; get; }
        public int GridSections { set; get; }
        public int MaxCopies { set; get; }
        public int MinDistance { set; get; }
        public ProcessPatternType ProcessPattern { set; get; }
        public int SelectedCellX { set; get; }
        public int SelectedCellY { set; get; }
        public bool MatchOrientation { set; get; }
        public bool MatchAspectRatio { set; get; }
        public int MinSize { set; get; }
        public int BorderThickness { set; get; }
        public int MarginThickness { set; get; }
        public bool SolidBackground { set; get; }
        public byte MatchBaseRed { set; get; }
        public byte MatchBaseGreen { set; get; }
        public byte MatchBaseBlue { set; get; }
        /// <summary>
        /// Exposes the internal BorderColor as an ARGB integer so XmlSerializer can store it; the
        /// next line does the same for BackgroundColor.
        /// </summary>
        public int BorderColorArgb { set { this.BorderColor = Color.FromArgb(value); } get { return this.BorderColor.ToArgb(); } }
        public int BackgroundColorArgb { set { this.BackgroundColor = Color.FromArgb(value); } get { return this.BackgroundColor.ToArgb(); } }
        public int RenderHue { set; get; }
        public int RenderOpacity { set; get; }
        public int RenderRed { set; get; }
        public int RenderGreen { set; get; }
        public int RenderBlue { set; get; }
        public RenderModeType RenderMode { set; get; }
        public RotateFlipMethodType RotateFlipMethodType { set; get; }
        public List<FileInfo> FileInfo { set; get; }
        public StringCollection ExcludedImages { set; get; }


        #endregion

        #region internal properties
        /// <summary>
        /// Save uses this as its file path and Load sets it to the path it read. A new project
        /// keeps the NewName caption, so Save then writes a file of that name relative to the
        /// current directory.
        /// </summary>
        internal string Name { set; get; }
        internal Color BorderColor { set; get; }
        internal Color BackgroundColor { set; get; }
        internal bool Dirty { set; get; }

        /// <summary>
        /// Grid of placed images keyed by cell point; it lives only in memory and travels through
        /// the XML as the FileInfo list.
        /// </summary>
        internal ImageLocation ImageLocation { get; set; }

        public static string NewName
        {
            get { return Resources.cap_NewProject; }
        }

        /// <summary>
        /// Packs the three stored byte channels into one RGB value and splits it back, so the XML
        /// keeps three separate numbers.
        /// </summary>
        internal RGB MatchBase
        {
            get { return new RGB(this.MatchBaseRed, this.MatchBaseGreen, this.MatchBaseBlue); }
            set
            {
                this.MatchBaseRed = value.Red;
                this.MatchBaseGreen = value.Green;
                this.MatchBaseBlue = value.Blue;
            }
        }

        #endregion

        #region constructors

        public Project()
        {
            this.MainImageName = "";
            this.SourceFolder = "";
            // A value of 32 gives a 32 by 32 grid, so Load accepts up to 1024 stored placements.
            this.GridSections = 32;
            this.MaxCopies = 2;
            this.MinDistance = 10;
            this.ProcessPattern = ProcessPatternType.Random;
            this.SelectedCellX = 12;
            this.SelectedCellY = 12;
            this.MatchOrientation = true;
            this.MatchAspectRatio = false;
            this.MinSize = 360;
            this.BorderThickness = 0;
            this.MarginThickness = 0;
            this.SolidBackground = false;
            this.MatchBaseRed = (byte)0;
            this.MatchBaseGreen = (byte)0;
            this.MatchBaseBlue = (byte)0;
            this.BorderColor = Color.Black;
            this.BackgroundColor = Color.Black;
            this.ExcludedImages = new StringCollection();
            // Empty until a save after processing, so Load can count the tiles of any project.
            this.FileInfo = new List<FileInfo>();
            this.RenderHue = 0;
            this.RenderOpacity = 100;
            this.RenderRed = 0;
            this.RenderGreen = 0;
            this.RenderBlue = 0;
            this.RenderMode = RenderModeType.Color;
            // Combines flag bits 0x01 and 0x02, so the stored value is 3.
            this.RotateFlipMethodType = RotateFlipMethodType.None | RotateFlipMethodType.Mirror;
            this.Name = NewName;
        }

        public Project(string sourceFolder)
            : this()
        {
            this.SourceFolder = sourceFolder;
        }
        #endregion

        #region Save and Load functions for project
        /// <summary>
        /// Flattening must come before serializing, because only FileInfo reaches the XML; a grid
        /// entry keyed at point (3, 5) becomes a FileInfo with LocationX 3 and LocationY 5. With no
        /// grid, the current FileInfo list is written back unchanged.
        /// </summary>
        public void Save()
        {
            // do I have an ImageLocation table, if so then convert it to project file info class
            if (this.ImageLocation != null)
                // then break it down to a list of X, Y, and Image info
                this.FileInfo = (from il in this.ImageLocation
                                 select new FileInfo(il.Key.X, il.Key.Y, il.Value)).ToList();

            // serialize to XML
            XmlSerializer serializer = new XmlSerializer(typeof(Project));
            // StreamWriter creates the file or overwrites it whole, so each save replaces the
            // previous project file.
            using (TextWriter textWriter = new StreamWriter(this.Name))
            {
                serializer.Serialize(textWriter, this);
                textWriter.Close();
            }
        }

        /// <summary>
        /// Returns the deserialized project in every case; callers can tell a restored grid from a
        /// settings-only load by whether ImageLocation is null.
        /// </summary>
        public static Project Load(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(Project));
            Project project;
            using (TextReader textReader = new StreamReader(fileName))
            {
                project = (Project)serializer.Deserialize(textReader);

                textReader.Close();
                project.Name = fileName;
                // The grid stays null unless both checks below pass: with GridSections 32 at most
                // 1024 placements are accepted, and one listed file missing from disk returns the
                // project with FileInfo intact but no grid.
                project.ImageLocation = null;

                // only rebuild the locations when the stored images fit in the grid
                if (project.FileInfo.Count <= project.GridSections*project.GridSections )
                {
                    // does it contain files that are missing
                    if (project.FileInfo.Any(fi => !File.Exists(fi.FileName)))
                        return project;

                    // turn it into an Image Location that contains enough information to render it in the UI
                    project.ImageLocation = new ImageLocation(project.GridSections, project.MaxCopies, project.MinDistance);
                    foreach (FileInfo fileInfo in project.FileInfo)
                    {
                        project.ImageLocation.Add(new Point(fileInfo.LocationX, fileInfo.LocationY), fileInfo);
                    }
                }
            }
            return project;
        }
        #endregion
    }

    /// <summary>
    /// Because this class is declared in ZensaZa.App, the name FileInfo in this namespace resolves
    /// here and not to System.IO.FileInfo, despite the using directive.
    /// </summary>
    public class FileInfo
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild list entries when loading.
        /// </summary>
        public FileInfo()
        {
        }

        public FileInfo(int locationX, int locationY, ImageInfo imageInfo)
        {
            this.LocationX = locationX;
            this.LocationY = locationY;
            this.FileName = imageInfo.FileName;
            this.Width = imageInfo.Width;
            this.Height = imageInfo.Height;
            this.Orientation = imageInfo.Orientation;
            this.Ratio = imageInfo.AspectRatio;
            this.RotateFlipMethodType = imageInfo.RotateFlipMethodType;
        }

        public string FileName { set; get; }
        public int LocationX { set; get; }
        public int LocationY { set; get; }
        public int Width { set; get; }
        public int Height { set; get; }
        public ImageOrientationType Orientation { set; get; }
        public RotateFlipMethodType RotateFlipMethodType { set; get; }
        public float Ratio { set; get; }

        /// <summary>
        /// Builds an ImageInfo from every stored field except the cell coordinates; ToCacheItem
        /// below does the same work as a named method.
        /// </summary>
        public static implicit operator ImageInfo(FileInfo fileInfo)
        {
            return new ImageInfo(fileInfo.FileName, fileInfo.Width, fileInfo.Height, fileInfo.Orientation, fileInfo.Ratio, fileInfo.RotateFlipMethodType);
        }

        public static ImageInfo ToCacheItem(FileInfo fileInfo)
        {
            return new ImageInfo(fileInfo.FileName, fileInfo.Width, fileInfo.Height, fileInfo.Orientation, fileInfo.Ratio, fileInfo.RotateFlipMethodType);
        }
    }
}
