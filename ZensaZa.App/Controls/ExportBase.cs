using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ZensaZa.App.Processing;
using ZensaZa.Cache;

namespace ZensaZa.App.Controls
{
    /// <summary>
    /// Base user control for all export user control
    /// </summary>
    internal abstract partial class ExportBase : UserControl
    {
        #region Fields

        /// <summary>
        /// Represents the method that handles a <see cref="Progress"/> event
        /// </summary>
        internal delegate void ProgressHandler(object sender, ProgressEventArgs e);

        /// <summary>
        /// Represents the method that handles a <see cref="ProgressRange"/> event
        /// </summary>
        internal delegate void ProgressRangeHandler(object sender, ProgressRangeEventArgs e);

        #endregion Fields

        #region Events

        internal event ProgressRangeHandler ProgressRange;

        internal event ProgressHandler Progress;

        #endregion Events

        #region Methods

        /// <summary>
        /// Orientation and AspectRatio are worked out once here from the main image size. Later
        /// changes to ImageActualWidth or ImageActualHeight do not update them.
        /// </summary>
        internal ExportBase(Project project, ColorMatrix transformationMatrix, int mainImageWidth, int mainImageHeight)
        {
            InitializeComponent();
            Project = project;
            TransformationMatrix = transformationMatrix;

            var imageSize = new Size(mainImageWidth, mainImageHeight);
            Orientation = BitmapProcessor.GetOrientation(imageSize);
            AspectRatio = BitmapProcessor.GetAspectRatio(imageSize);
        }

        /// <summary>
        /// Export the mosaic image
        /// </summary>
        /// <param name="fileName">Image filename</param>
        /// <param name="abortExport">Contains info about the operation state</param>
        internal abstract void Export(string fileName, ThreadAbort abortExport);

        /// <summary>
        /// Message a progress
        /// </summary>
        internal void ExportProgress()
        {
            // The null check keeps a progress call from throwing when no handler is attached.
            if (Progress != null)
                Progress(this, new ProgressEventArgs());
        }

        /// <summary>
        /// Message a progress and update the user with a text message
        /// </summary>
        /// <param name="message">Progress text</param>
        internal void ExportProgress(string message)
        {
            if (Progress != null)
                Progress(this, new ProgressEventArgs(message));
        }

        /// <summary>
        /// Message a progress and optionally update the user with a text message
        /// </summary>
        /// <param name="message">Progress text</param>
        /// <param name="applyMessage">Should the text message be applied?</param>
        internal void ExportProgress(string message, bool applyMessage)
        {
            if (Progress != null)
            {
                // With applyMessage false this sends the same arguments as the overload without a
                // message, so the given text is dropped.
                if (applyMessage)
                    Progress(this, new ProgressEventArgs(message));
                else
                    Progress(this, new ProgressEventArgs());
            }
        }

        /// <summary>
        /// Message a final progress
        /// </summary>
        internal void ExportProgressFinish()
        {
            // The final arguments carry Finish true, an empty Message and ApplyMessage false, so
            // handlers should check Finish before Message.
            if (Progress != null)
                Progress(this, ProgressEventArgs.CreateFinalProgressEventArg());
        }

        /// <summary>
        /// Notify the ProgressRange event that new progress bar values have been set
        /// </summary>
        /// <param name="min">The minimum value of the range</param>
        /// <param name="max">The maximum value of the range</param>
        internal void SetProgressRange(int min, int max)
        {
            // The range is passed on as given, and nothing here checks that min is less than or
            // equal to max.
            if (ProgressRange != null)
                ProgressRange(this, new ProgressRangeEventArgs(min, max));
        }

        #endregion Methods

        #region Properties

        internal Project Project { get; private set; }

        internal ColorMatrix TransformationMatrix { get; private set; }

        // Resized project settings

        internal float AspectRatio { get; private set; }

        internal ImageOrientationType Orientation { get; private set; }

        #endregion Properties

        // Image export

        protected internal string ExportFileName { get; protected set; }

        internal int ImageActualWidth { get; set; }

        internal int ImageActualHeight { get; set; }

        internal float ImageSectionWidth { get; set; }

        internal float ImageSectionHeight { get; set; }
    }

    /// <summary>
    /// Represents the arguments used in a ProgressRange event
    /// </summary>
    internal class ProgressRangeEventArgs : System.EventArgs
    {
        #region Methods

        internal ProgressRangeEventArgs(int min, int max)
        {
            Minimum = min;
            Maximum = max;
        }

        #endregion Methods

        #region Properties

        internal int Minimum { get; private set; }

        internal int Maximum { get; private set; }

        #endregion Properties
    }

    /// <summary>
    /// Represents the arguments used in a Progress event
    /// </summary>
    internal class ProgressEventArgs : System.EventArgs
    {
        #region Methods

        internal ProgressEventArgs()
        {
            // An empty Message, rather than null, lets handlers read the text without a null check
            // when ApplyMessage is false.
            ApplyMessage = false;
            Message = "";
        }

        internal ProgressEventArgs(string message)
        {
            // Any message passed in, including null or empty, is marked to be applied.
            ApplyMessage = true;
            Message = message;
        }

        /// <summary>
        /// Creates a ProgressEventArgs that imply the end of the progress event
        /// </summary>
        /// <returns>Created ProgressEventArgs</returns>
        internal static ProgressEventArgs CreateFinalProgressEventArg()
        {
            // Only this factory sets Finish, so arguments from either constructor always report
            // Finish false.
            return new ProgressEventArgs {Finish = true};
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Indicates whether to apply the message or not 
        /// </summary>
        internal bool ApplyMessage { get; private set; }

        /// <summary>
        /// Denotes text message of the progress saying what is happening
        /// </summary>
        internal string Message { get; private set; }

        /// <summary>
        /// Marks a final progress
        /// </summary>
        internal bool Finish { get; private set; }

        #endregion Properties
    }
}
