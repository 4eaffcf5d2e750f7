/*
 * Loads a picture from a file, applies a rotate/flip, and shows it in a small popup window that
 * closes itself on any click, key press or loss of focus. Both constructors call Initialize first.
 * It builds the controls, loads previewImage, sizes the window from the picture's aspect ratio and
 * keeps it inside the screen's working area. The short constructor then shows the resized picture
 * as is. The long one composes it onto a new bitmap with the project's background, border, margins
 * and colour matrix. Both the loaded picture and the shown bitmap are released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using ZensaZa.Cache;
using ZensaZa.App.Processing;

namespace ZensaZa.App
{
    class CellPreview : Form
    {
        #region Fields

        private IContainer components = null;
        private PictureBox picCellPreview;

        private Image previewImage;

        #endregion

        #region Dispose

        /// <summary> Clean up any resources being used. </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The loaded picture and the one shown belong to this form alone.
            if (disposing && previewImage != null)
                previewImage.Dispose();
            if (disposing && picCellPreview.Image != null)
                picCellPreview.Image.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Designer generated

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CellPreview));
            picCellPreview = new System.Windows.Forms.PictureBox();
            ((ISupportInitialize)(picCellPreview)).BeginInit();
            this.SuspendLayout();
            // 
            // picCellPreview
            // 
            picCellPreview.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)))
            );
            picCellPreview.BackgroundImageLayout = ImageLayout.None;
            picCellPreview.Location = new System.Drawing.Point(12, 12);
            picCellPreview.Name = "picCellPreview";
            picCellPreview.Size = new Size(491, 544);
            picCellPreview.TabIndex = 0;
            picCellPreview.TabStop = false;
            picCellPreview.MouseDown += new MouseEventHandler(picCellPreview_MouseDown);
            // 
            // CellPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ClientSize = new Size(515, 568);
            this.ControlBox = false;
            this.Controls.Add(picCellPreview);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CellPreview";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.Manual;
            this.Deactivate += new EventHandler(CellPreview_Deactivate);
            this.MouseDown += new MouseEventHandler(CellPreview_MouseDown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CellPreview_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(picCellPreview)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Must not touch picCellPreview before Initialize, which creates it.
        /// </summary>
        internal CellPreview(String fileName, Point location, Image bgImage, System.Drawing.Imaging.ColorMatrix transformationMatrix, Project project, ImageOrientationType orientationType, RotateFlipMethodType rotateFlipMethodType)
        {
            Initialize(fileName, location, orientationType, rotateFlipMethodType);

            // Initialize has already resized the form, and the anchored picture box follows it, so
            // these are the final preview dimensions.
            Int32 width = picCellPreview.Width;
            Int32 height = picCellPreview.Height;
            // Example: margin 5 and border 3 on a 400 by 300 box give an inner rectangle at (8, 8)
            // sized 384 by 284.
            Int32 margins = project.MarginThickness + project.BorderThickness;

            RectangleF imageSize = new Rectangle(margins, margins, width - (margins * 2), height - (margins * 2)); 
                            
            PointF imageLocation = imageSize.Location;
            // DrawImage takes upper-left, upper-right and lower-left destination corners; these
            // three describe the inner rectangle unrotated.
            PointF[] pointContainer = new PointF[] {  
                new PointF(imageLocation.X, imageLocation.Y),
                new PointF(imageLocation.X + imageSize.Width, imageLocation.Y),
                new PointF(imageLocation.X, imageLocation.Y + imageSize.Height)};

            ImageAttributes imgAttribute = new ImageAttributes();
            imgAttribute.SetColorMatrix(transformationMatrix);

            picCellPreview.Image = new Bitmap(width, height);

            using (Graphics gfx = Graphics.FromImage(picCellPreview.Image))
            {
                if (project.SolidBackground)
                {
                    using (SolidBrush brush = new SolidBrush(project.BackgroundColor))
                        gfx.FillRectangle(brush, 0, 0, width, height);
                }

                // The background image is stretched over the whole bitmap, but only when the
                // render opacity is below 100.
                if (project.RenderOpacity < 100)
                {
                    gfx.DrawImage(bgImage, new Rectangle(0, 0, width, height));
                }

                if (project.BorderThickness != 0)
                {
                    // A pen stroke is centred on its path, so shifting out by half the thickness
                    // and growing by the full thickness lays the stroke in the border band just
                    // outside the inner rectangle; the half is integer division.
                    using (Pen pen = new Pen(project.BorderColor, project.BorderThickness))
                        gfx.DrawRectangle(pen, imageSize.X - (project.BorderThickness / 2), imageSize.Y - (project.BorderThickness / 2), imageSize.Width + project.BorderThickness, imageSize.Height + project.BorderThickness);
                }

                // The picture is scaled to the full bitmap size, and the inner rectangle is used
                // as the source region. The picture's outer margin is therefore cropped away
                // rather than the whole picture being shrunk into the margins.
                using (Bitmap resizedImage = BitmapProcessor.ResizeImage(previewImage, new Size(width, height)))
                    gfx.DrawImage(resizedImage, pointContainer, imageSize, GraphicsUnit.Pixel, imgAttribute);
            }
            imgAttribute.Dispose();
        }

        internal CellPreview(String fileName, Point location, ImageOrientationType orientationType, RotateFlipMethodType rotateFlipMethodType)
        {
            Initialize(fileName, location, orientationType, rotateFlipMethodType);

            // No margins, border or colour matrix here; the whole picture is scaled to the box.
            picCellPreview.Image = BitmapProcessor.ResizeImage(previewImage, picCellPreview.Size);
        }

        internal void Initialize(String fileName, Point location, ImageOrientationType orientationType, RotateFlipMethodType rotateFlipMethodType)
        {
            InitializeComponent();

            // Image.FromFile keeps the file open until previewImage is disposed.
            previewImage = Image.FromFile(fileName);

            BitmapProcessor.RotateFlipImage(previewImage, rotateFlipMethodType);

            Int32 screenWidth;

            Single aspectRatio = BitmapProcessor.GetAspectRatio(previewImage.Size);

            // When the picture's orientation differs from the requested one, the ratio is inverted
            // to size the window for that orientation; Original keeps the picture's own.
            if (orientationType != ImageOrientationType.Squared && orientationType != ImageOrientationType.Original && BitmapProcessor.GetOrientation(previewImage.Size) != orientationType)
            {
                aspectRatio = (1f / aspectRatio);
            }

            // The longer side is capped at 600 pixels or the picture's own size, and 12 is added
            // to each side of the window. Example: ratio 0.75 with an 800-pixel-wide picture gives
            // 600, so the window is 612 by 462. Ratio 1.5 with a 1000-pixel-tall picture gives 412
            // by 612.
            if (aspectRatio < 1)
            {
                screenWidth = (600 > previewImage.Width) ? previewImage.Width : 600;
                this.Size = new Size(screenWidth + 12, (Int32)(screenWidth * aspectRatio) + 12);
            }
            else
            {
                screenWidth = (600 > previewImage.Height) ? previewImage.Height : 600;
                this.Size = new Size((Int32)(screenWidth / aspectRatio) + 12, screenWidth + 12);
            }


            // Only the right and bottom edges are pulled back inside the working area of the
            // screen holding the requested point.
            Rectangle workingArea = Screen.FromPoint(location).WorkingArea;

            if (location.X + this.Width > workingArea.Right)
                location.X = workingArea.Right - this.Width;
            if (location.Y + this.Height > workingArea.Bottom)
                location.Y = workingArea.Bottom - this.Height;

            this.Location = location;
        }


        #endregion

        #region Events

        /// <summary>
        /// Losing focus, clicking the picture or form, or pressing any key all close the preview.
        /// </summary>
        void CellPreview_Deactivate(object sender, EventArgs e)
        {
            Close();
        }

        void picCellPreview_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        void CellPreview_MouseDown(object sender, MouseEventArgs e)
        {
            Close();
        }

        private void CellPreview_KeyDown(object sender, KeyEventArgs e)
        {
            Close();
        }

        #endregion
    }
}
