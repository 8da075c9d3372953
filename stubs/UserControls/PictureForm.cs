// Stands in for the outside library UserControls (PictureForm): a borderless pop-up showing a picture.
using System.Drawing;
using System.Windows.Forms;

namespace UserControls
{
    public class PictureForm : Form
    {
        private PictureBox pictureBox;

        public PictureForm()
        {
            pictureBox = new PictureBox();
            pictureBox.Dock = DockStyle.Fill;
            pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            Controls.Add(pictureBox);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
        }

        // True while the form is on screen.
        public bool IsShown
        {
            get { return !IsDisposed && Visible; }
        }

        public void SetPicture(Bitmap picture)
        {
            pictureBox.Image = picture;
            ClientSize = picture.Size;
        }
    }
}
