/*
 * Shows a message tag's reply target (nick and message) and its photo thumbnail in a borderless
 * popup that never takes focus. setTagData resets the content, measures each part from top to
 * bottom, sizes the window to fit and invalidates it. The Paint handler then draws the same parts
 * into the rectangles left by measuring, so the two must change together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Wassr;
using Velbelix.UI;

namespace Velbelix
{
    /// <summary>
    /// Borderless popup beside a hovered message: the reply target's nick and message, and the
    /// photo thumbnail.
    /// </summary>
    public class MessageDispForm : Form
    {
        private const int kFormWidth = 240;
        private const int kPadding = 4;

        private WassrCore core_ref_;

        private PictgramManager pictgram_ref_;

        // The tag being shown; null before any.
        private MessageListTag tag_;

        private List<object> reply_user_draw_;

        private List<object> reply_msg_draw_;

        private Image thumbnail_;

        // Layout computed in setTagData and used by the Paint handler.
        private Rectangle reply_user_rect_;

        private Rectangle reply_msg_rect_;

        private Rectangle thumbnail_rect_;

        public MessageDispForm(ref WassrCore core, ref PictgramManager pictgram)
        {
            this.core_ref_ = core;
            this.pictgram_ref_ = pictgram;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.BackColor = SystemColors.Info;
            this.DoubleBuffered = true;
            this.ClientSize = new Size(kFormWidth, kPadding * 2);
            this.Paint += new PaintEventHandler(this.messageDispPaint);
            this.ResumeLayout(false);
        }

        // The popup must not take the focus from the main window when it appears.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public string getRid()
        {
            // Null before any tag has been set, so callers can ask before the popup was ever
            // filled.
            return (tag_ == null) ? null : tag_.rid_;
        }

        public void setTagData(MessageListTag tag)
        {
            this.tag_ = tag;
            // Clear the previous tag's parts first, so a part this tag lacks is not painted from
            // the last one.
            this.reply_user_draw_ = null;
            this.reply_msg_draw_ = null;
            this.thumbnail_ = null;

            int inner_width = kFormWidth - kPadding * 2;
            int bottom = kPadding;

            // The nick and message are shown only when the message replies to someone.
            if (tag.reply_user_id_ != null)
            {
                reply_user_draw_ = pictgram_ref_.createDrawString(tag.reply_user_);
                reply_user_rect_ = new Rectangle(kPadding, bottom, inner_width, 0);
                bottom = measureBottom(reply_user_draw_, reply_user_rect_);

                reply_msg_draw_ = pictgram_ref_.createDrawString(tag.reply_msg_);
                reply_msg_rect_ = new Rectangle(kPadding, bottom, inner_width, 0);
                bottom = measureBottom(reply_msg_draw_, reply_msg_rect_);
            }

            if (tag.photo_thumbnail_url_ != null)
            {
                // Fetched over the network on every call, so the UI waits for it; a failed fetch
                // leaves no thumbnail and no gap.
                thumbnail_ = core_ref_.downloadImage(tag.photo_thumbnail_url_);
                if (thumbnail_ != null)
                {
                    // A gap is added only when reply text sits above the thumbnail.
                    if (bottom > kPadding)
                        bottom += kPadding;
                    Size size = thumbnail_.Size;
                    // Shrink a thumbnail wider than the popup, keeping its aspect ratio.
                    if (size.Width > inner_width)
                    {
                        // Example: a 400 by 300 image against the inner width 232 becomes 232 wide
                        // and 300 * 232 / 400 = 174 high; integer division rounds down.
                        size.Height = size.Height * inner_width / size.Width;
                        size.Width = inner_width;
                    }
                    thumbnail_rect_ = new Rectangle(kPadding, bottom, size.Width, size.Height);
                    bottom += size.Height;
                }
            }

            // With nothing to show, the popup is 8 pixels high, just the two paddings; with only
            // that 232 by 174 thumbnail, it is 4 + 174 + 4 = 182.
            this.ClientSize = new Size(kFormWidth, bottom + kPadding);
            this.Invalidate();
        }

        // The bottom of the list drawn from rect's top (rect's top when there is nothing).
        private int measureBottom(List<object> list, Rectangle rect)
        {
            if (list == null)
                return rect.Top;
            // Measures with no Graphics against a zero-height rectangle, and never returns less
            // than the top.
            Size extent = PictgramDraw.drawPictureStringFix(null, list, rect, Color.Black);
            return Math.Max(rect.Top, extent.Height);
        }

        private void messageDispPaint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Each part is drawn only when setTagData built it: the reply nick in blue, the
            // message in black.
            if (reply_user_draw_ != null)
                PictgramDraw.drawPictureStringFix(g, reply_user_draw_, reply_user_rect_, Color.Blue);
            if (reply_msg_draw_ != null)
                PictgramDraw.drawPictureStringFix(g, reply_msg_draw_, reply_msg_rect_, Color.Black);
            if (thumbnail_ != null)
                g.DrawImage(thumbnail_, thumbnail_rect_);
            // Thin border to set the popup apart.
            g.DrawRectangle(SystemPens.WindowFrame, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }
    }
}
