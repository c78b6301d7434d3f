/*
 * Lets the user pick part of the screen. A borderless topmost form covers the whole virtual
 * desktop and shows a screenshot taken at construction. Dragging draws a green outline, and
 * releasing the button stores the selection and hides the form. The caller then calls
 * CaptureRegion, which crops that area from the stored screenshot and closes the form, while
 * Escape closes it with no selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace QuikSnap
{
    public class Region : System.Windows.Forms.Form
    {

        private System.Drawing.Point startPos;
        private System.Drawing.Point currentPos;
        private bool drawing = false;
        private Image img = null;
        /// <summary>
        /// Holds the last accepted selection in picture box pixels and stays empty until a drag has
        /// nonzero width and height.
        /// </summary>
        private Rectangle rectangle;

        private System.ComponentModel.IContainer components = null;
        private PictureBox screenshot;

        public Region()
        {

            InitializeComponent();

            this.BringToFront();
            TopMost = true;

            QuikSnap.Capture capture = new QuikSnap.Capture();
            img = capture.CaptureScreen();
            screenshot.Image = img;

            int left, top, width, height;
            left = SystemInformation.VirtualScreen.Left;
            top = SystemInformation.VirtualScreen.Top;
            width = SystemInformation.VirtualScreen.Width;
            height = SystemInformation.VirtualScreen.Height;
            // The virtual screen's left or top can be negative when monitors sit left of or above
            // the primary one, so the form is placed from these bounds instead of at the origin.
            this.Size = new System.Drawing.Size(width, height);
            this.Location = new System.Drawing.Point(left, top);

            screenshot.MouseDown += new MouseEventHandler(ScreenshotMouseDown);
            screenshot.MouseMove += new MouseEventHandler(ScreenshotMouseMove);
            screenshot.MouseUp += new MouseEventHandler(ScreenshotMouseUp);
            screenshot.Paint += new PaintEventHandler(ScreenshotPaint);

            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Normalizes the two drag corners so the drag can go in any direction, e.g. start (100,50)
        /// and current (40,80) give x 40, y 50, width 60, height 30.
        /// </summary>
        private Rectangle GetRectangle()
        {
           return new Rectangle(Math.Min(startPos.X, currentPos.X),
                           Math.Min(startPos.Y, currentPos.Y),
                           Math.Abs(startPos.X - currentPos.X),
                           Math.Abs(startPos.Y - currentPos.Y));
        }

        private void ScreenshotPaint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.Green))
            {
                p.Width = 5.0f;
                if (drawing)
                {
                    e.Graphics.DrawRectangle(Pens.Green, GetRectangle());
                }
            }
        }

        private void ScreenshotMouseDown(object sender, MouseEventArgs e)
        {
            // Both corners start at the press point, so a click with no movement gives a zero-size
            // rectangle.
            currentPos = startPos = e.Location;
            drawing = true;
        }

        private void ScreenshotMouseMove(object sender, MouseEventArgs e)
        {
            currentPos = e.Location;

            if (drawing)
            {
                Refresh();
            }
        }

        private void ScreenshotMouseUp(object sender, MouseEventArgs e)
        {
            if (drawing)
            {
                drawing = false;

                var rect = GetRectangle();

                // A zero-width or zero-height drag is ignored and the previous selection is kept.
                if (rect.Width > 0 && rect.Height > 0)
                {
                    rectangle = rect;
                }

                Refresh();
            }
            // Hides on every button release, so the form also disappears after a rejected
            // selection.
            Hide();
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public Image CaptureRegion()
        {
            Bitmap cropImage = new Bitmap(rectangle.Width, rectangle.Height);
            using (Graphics graf = Graphics.FromImage(cropImage))
            {
                // Pixel units map the selection straight onto the screenshot because the
                // auto-sized picture box shows the image unscaled at its top-left.
                graf.DrawImage(img, new Rectangle(0, 0, cropImage.Width, cropImage.Height), rectangle, GraphicsUnit.Pixel);

            }
            // The crop is drawn before Close because Dispose also releases img.
            Close();
            return cropImage;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && img != null)
            {
                img.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Region));
            this.screenshot = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.screenshot)).BeginInit();
            this.SuspendLayout();

            this.screenshot.Dock = DockStyle.Fill;
            this.screenshot.Location = new System.Drawing.Point(0, 0);
            this.screenshot.Margin = new Padding(0);
            this.screenshot.Name = "screenshot";
            this.screenshot.Size = new System.Drawing.Size(284, 261);
            this.screenshot.SizeMode = PictureBoxSizeMode.AutoSize;
            this.screenshot.TabIndex = 0;
            this.screenshot.TabStop = false;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = Color.Black;
            this.ClientSize = new System.Drawing.Size(284, 261);
            this.Controls.Add(this.screenshot);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Region";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Region";
            ((System.ComponentModel.ISupportInitialize)(this.screenshot)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
