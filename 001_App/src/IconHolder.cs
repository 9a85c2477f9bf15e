using System.ComponentModel;

internal sealed partial class IconHolder : LayoutEngine.IDockResolver {
    [ToolboxItem(false)]
	private sealed partial class ScaledIconBox : System.Windows.Forms.PictureBox, DockPanel.DockTarget, DockPanel.fxo {
        /// <summary>
        /// Loads every image from the settings. At any DPI other than 96 it also resizes the box
        /// and scales the outline path.
        /// </summary>
        public ScaledIconBox(fxa settings) {
            baseImage = settings.dsym.__neffb2ce83ae913edac1a5240();
            altImage1 = settings.dsym.__n76d10b23c346309bd7326b18();
            altImage2 = settings.dsym.__n76d10b23c346309bd7326b18();
            altImage3 = settings.dsym.__n76d10b23c346309bd7326b18();
            altImage4 = settings.dsym.__n76d10b23c346309bd7326b18();
            altImage5 = settings.dsym.__n76d10b23c346309bd7326b18();
            activeImage = settings.dsym.__n51cda2491ebce9cf83141f35();
            inactiveImage = settings.dsym.__n162e6691b5ce20437536c0b2();
            outline = PathBuilder.cydx(baseImage);
            // At 96 DPI, AutoSize makes the box exactly the size of the bitmap and nothing else is
            // scaled.
            base.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            base.Image = baseImage;
            // Any other DPI zooms the image into a box sized in device units. The outline is
            // scaled by the same factor so the two stay aligned; for example, 144 DPI gives 144 /
            // 96 = 1.5.
            bool scaled = BaseForm.ScreenDpi() != 96;
            if (scaled) {
                base.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.Zoom;
                base.Size = new global::System.Drawing.Size(baseImage.Width * BaseForm.ScreenDpi() / 96, baseImage.Height * BaseForm.ScreenDpi() / 96);
                // Matrix is disposable and is only needed for the single Transform call.
                using (global::System.Drawing.Drawing2D.Matrix matrix = new global::System.Drawing.Drawing2D.Matrix()) {
                    matrix.Scale((float)BaseForm.ScreenDpi() / 96, (float)BaseForm.ScreenDpi() / 96);
                    outline.Transform(matrix);
                }
            }
            // Set last so that any DPI scaling above has already run.
            base.Region = new global::System.Drawing.Region(__n76cd670bb4bc6c536ebfe0fd());
        }
        private readonly global::System.Drawing.Bitmap baseImage;
        private readonly global::System.Drawing.Bitmap altImage1;
        private readonly global::System.Drawing.Bitmap altImage2;
        private readonly global::System.Drawing.Bitmap altImage3;
        private readonly global::System.Drawing.Bitmap altImage4;
        private readonly global::System.Drawing.Bitmap altImage5;
        private readonly global::System.Drawing.Bitmap activeImage;
        private readonly global::System.Drawing.Bitmap inactiveImage;
        /// <summary>
        /// Five targets in a plus shape on a three-by-three grid, with Fill in the centre cell (1,
        /// 1). Top, Left, Right and Bottom sit on the matching edges.
        /// </summary>
        private static readonly DockPanel.DockPlacement[] placements = new DockPanel.DockPlacement[5] { new DockPanel.DockPlacement(1, 0, global::System.Windows.Forms.DockStyle.Top), new DockPanel.DockPlacement(0, 1, global::System.Windows.Forms.DockStyle.Left), new DockPanel.DockPlacement(1, 1, global::System.Windows.Forms.DockStyle.Fill), new DockPanel.DockPlacement(2, 1, global::System.Windows.Forms.DockStyle.Right), new DockPanel.DockPlacement(1, 2, global::System.Windows.Forms.DockStyle.Bottom)
        };
        private readonly global::System.Drawing.Drawing2D.GraphicsPath outline;
        /// <summary>
        /// None until a placement is applied.
        /// </summary>
        private global::System.Windows.Forms.DockStyle currentDock = global::System.Windows.Forms.DockStyle.None;
    }
}
