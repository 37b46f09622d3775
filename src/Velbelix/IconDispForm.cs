using System;
using System.Drawing;
using System.Windows.Forms;
using Wassr;

namespace Velbelix
{
    /// <summary>
    /// Small borderless popup over the pictogram knob showing the pictogram being chosen.
    /// </summary>
    public class IconDispForm : Form
    {
        private PictgramManager pictgram_ref_;

        private PictureBox picture_icon_;

        private char select_code_;

        private bool is_selected_;

        public IconDispForm(ref PictgramManager pictgram)
        {
            this.pictgram_ref_ = pictgram;
            this.is_selected_ = false;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.picture_icon_ = new PictureBox();
            this.SuspendLayout();

            // picture_icon_
            this.picture_icon_.Dock = DockStyle.Fill;
            this.picture_icon_.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picture_icon_.BorderStyle = BorderStyle.FixedSingle;
            this.picture_icon_.BackColor = SystemColors.Window;

            // IconDispForm
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ClientSize = new Size(40, 40);
            this.Controls.Add(this.picture_icon_);
            this.ResumeLayout(false);
        }

        // The popup must not take the focus from the main window when it appears.
        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void selectNo(int no)
        {
            select_code_ = pictgram_ref_.codeOfdDefaultPictList(no);
            picture_icon_.Image = pictgram_ref_.getIcon(select_code_);
            is_selected_ = true;
        }

        public char getSelectIconId()
        {
            // Nothing chosen yet: take the first pictogram.
            if (!is_selected_)
                selectNo(0);
            return select_code_;
        }
    }
}
