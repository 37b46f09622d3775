/*
 * Makes a PictureBox work as a dial: a circle with a needle, turned by dragging the mouse up or
 * down. While the button is held, a pending count is kept apart from the committed one and wraps
 * within the range. On MouseUp the pending count is committed. getNowCount returns whichever count
 * applies at the moment. Each optional callback runs through the PictureBox's Invoke after its
 * mouse event. All drawing sizes are fixed from the box size at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velbelix.UI
{
    class NobControl
    {
        private PictureBox r_picture_;

        /// <summary>
        /// True between MouseDown and MouseUp. It selects the red pen and the count that
        /// getNowCount returns.
        /// </summary>
        private bool is_click_;

        private int count_max_;

        private int count_now_;

        /// <summary>
        /// Degrees per count: a count of 36 gives 10 degrees per step.
        /// </summary>
        private double count_step_;

        private int count_now_buffer_;

        /// <summary>
        /// Y position at MouseDown, from which drag distance is measured.
        /// </summary>
        private int start_pos_;

        private int length_;


        private Rectangle drawrect_;

        private Point drawspos_;

        private Point drawepos_;



        private voidDelegate mouse_down_delegate_;

        private voidDelegate mouse_move_delegate_;

        private voidDelegate mouse_up_delegate_;


        public NobControl(ref PictureBox picture , int count , voidDelegate mouseDownDelegate , voidDelegate mouseMoveDelegate , voidDelegate mouseUpDelegate)
        {
            r_picture_ = picture;

            r_picture_.Paint += new PaintEventHandler(Paint);
            r_picture_.MouseDown += new MouseEventHandler(MouseDown);
            r_picture_.MouseMove += new MouseEventHandler(MouseMove);
            r_picture_.MouseUp += new MouseEventHandler(MouseUp);

            count_max_ = count;

            count_now_ = 0;


            mouse_down_delegate_ = mouseDownDelegate;

            mouse_move_delegate_ = mouseMoveDelegate;

            mouse_up_delegate_ = mouseUpDelegate;

            // The width and height are one less, so the ellipse's right and bottom edges stay
            // inside the box.
            drawrect_ = new Rectangle(0, 0, r_picture_.Width - 1, r_picture_.Height - 1);

            drawspos_ = new Point(r_picture_.Width / 2 , r_picture_.Height / 2);

            // At count 0 the needle points straight up from the centre.
            drawepos_ = new Point(r_picture_.Width / 2 , 0);

            // The radius comes from half the width; the needle starts at the box's centre.
            length_ = r_picture_.Width / 2;

            count_step_ = 360d / count_max_;

            is_click_ = false;
        }

        public int getNowCount()
        {
            if (!is_click_)
                return count_now_;
            else
                return count_now_buffer_;
        }

        protected void Paint(object sender, PaintEventArgs e)
        {
            Pen pen = (is_click_) ? Pens.Red : Pens.Black;

            e.Graphics.DrawEllipse(pen, drawrect_);
            e.Graphics.DrawLine(pen, drawspos_, drawepos_);
        }

        protected void MouseDown(object sender, MouseEventArgs e)
        {
            if (!is_click_)
            {
                start_pos_ = e.Y;

                // The drag starts from the committed value, so a press with no movement keeps it.
                count_now_buffer_ = count_now_;


                is_click_ = true;
                r_picture_.Refresh();

                // Invoke runs the delegate on the PictureBox's UI thread and waits for it.
                if(mouse_down_delegate_ != null)
                r_picture_.Invoke(mouse_down_delegate_);

            }
        }

        protected void MouseMove(object sender, MouseEventArgs e)
        {
            if (is_click_)
            {
                // One pixel is one count, and dragging upward raises the count. Start Y 50 and
                // current Y 40 give move 10, so a committed 5 becomes 15.
                int move = start_pos_ - e.Y;


                count_now_buffer_ = count_now_ + move;

                // Wraps into range. With count_max_ 36, a value of 40 becomes 4 and a value of -3
                // becomes 33.
                while (count_now_buffer_ > count_max_)
                    count_now_buffer_ -= count_max_;

                while (count_now_buffer_ < 0)
                    count_now_buffer_ += count_max_;

                // Radians clockwise from straight up. With 10-degree steps, a count of 9 gives 90
                // degrees, or PI/2.
                double angle = (count_now_buffer_ == 0) ? 0 : count_step_ * count_now_buffer_ * Math.PI / 180d;

                // length_ equals half the width, so it also serves as the centre X. For a 100x100
                // box at PI/2, X is 100 and Y stays 50, which points the needle right.
                drawepos_.X = (int)(Math.Sin(angle) * length_) + length_;

                drawepos_.Y = (int)(-Math.Cos(angle) * length_) + drawspos_.Y;



                r_picture_.Refresh();

                if(mouse_move_delegate_ != null)
                r_picture_.Invoke(mouse_move_delegate_);

            }
        }

        protected void MouseUp(object sender, MouseEventArgs e)
        {
            if (is_click_)
            {
                // Commits the dragged value. drawepos_ is left as it is, so the needle keeps
                // showing it.
                count_now_ = count_now_buffer_;

                is_click_ = false;

                r_picture_.Refresh();


                if(mouse_up_delegate_ != null)
                r_picture_.Invoke(mouse_up_delegate_);

            }
        }

    }
}
