/*
 * A Control that paints itself from up to four images, chosen by its enabled, mouse-over and
 * pressed state, with its text centred on top. The mouse handlers keep m_over and m_down current
 * and repaint on each change. OnMouseUp raises the class's own Click event, which hides
 * Control.Click, so handlers must attach through ClickEventHandler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LT.WinForm.ImageButton
{
    /// <summary>
    /// A button drawn from images: its normal image, the one under the mouse, the one while
    /// pressed and the one when disabled, with its text centred on top.
    /// </summary>
    public class ImageButton : Control
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);

        /// <summary>Raised when the button is pressed and released over it.</summary>
        public new event ClickEventHandler Click;

        private bool m_over;
        private bool m_down;

        public ImageButton()
        {
            // UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint. Double buffering
            // prevents flicker when the image changes under the mouse.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Cursor = Cursors.Hand;
        }

        [DefaultValue(null)]
        public Image ButtonImage { get; set; }

        [DefaultValue(null)]
        public Image MouseOverImage { get; set; }

        [DefaultValue(null)]
        public Image MouseClickImage { get; set; }

        [DefaultValue(null)]
        public Image DisEnableImage { get; set; }

        [DefaultValue("")]
        public string ButtonText
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Disabled takes priority over pressed, and pressed over hover. A state whose image is
            // null falls back to ButtonImage, and with no ButtonImage only the text is drawn.
            Image img = !Enabled ? DisEnableImage : m_down ? MouseClickImage : m_over ? MouseOverImage : ButtonImage;
            if (img == null)
            {
                img = ButtonImage;
            }
            if (img != null)
            {
                e.Graphics.DrawImage(img, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_over = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_over = false;
            // Leaving while pressed clears m_down, so a release outside the button raises no
            // Click.
            m_down = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            m_down = e.Button == MouseButtons.Left;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // A click needs a left-button press that began on this button and a release inside its
            // bounds.
            bool clicked = m_down && ClientRectangle.Contains(e.Location);
            m_down = false;
            Invalidate();
            base.OnMouseUp(e);
            if (clicked && Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }
    }
}
