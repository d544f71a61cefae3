using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace Updater
{
    /// <summary>The file list's status cell: shows its value, an image, centred.</summary>
    public class ImageCellTemplateComponent : DSkinGirdListCellTemplate
    {
        private DuiPictureBox picture = new DuiPictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };

        public ImageCellTemplateComponent()
        {
            this.Controls.Add(picture);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Read once when the cell loads; a value that is not an Image leaves the picture
            // blank, since the cast gives null.
            picture.Image = this.Value as Image;
        }
    }
}
