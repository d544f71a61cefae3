/*
 * A grid-list cell that shows a 16x16 picture beside a text label and fills both from the cell's
 * Value when it loads. Only a Value whose runtime type is exactly ImageTextCellTemplateItem is
 * displayed. ImageTextCellTemplateItem is the small holder that carries that image and text.
 * Layout, font and colors are fixed by InitializeComponent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace ZennoTor.Controls
{
    public class GirdListImageTextCellTemplate : DSkin.Controls.DSkinGirdListCellTemplate
    {
        private IContainer components;
        private DSkin.DirectUI.DuiPictureBox duiPictureBox1;
        private DSkin.DirectUI.DuiLabel duiLabel1;
        public GirdListImageTextCellTemplate()
        {
            components = null;
            InitializeComponent();
            // Runs after InitializeComponent, so the label copies the template's designer-set
            // color and font.
            duiLabel1.ForeColor = this.ForeColor;
            duiLabel1.Font = this.Font;
        }
        /// <summary>
        /// This overload registers the cell with the container but does not copy the color and font
        /// to the label.
        /// </summary>
        public GirdListImageTextCellTemplate(IContainer container)
        {
            components = null;
            container.Add(this);
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            if(this.Value!=null)
            {
                // The type test is an exact match, so a subclass of ImageTextCellTemplateItem is
                // not shown.
                if(this.Value.GetType()==typeof(ImageTextCellTemplateItem))
                {
                    ImageTextCellTemplateItem item= this.Value as ImageTextCellTemplateItem;
                    // A null Img leaves the picture box unchanged, while Text is always assigned,
                    // even when it is empty.
                    if (item.Img != null) this.duiPictureBox1.Image = item.Img;
                    this.duiLabel1.Text = item.Text;
                }
                
            }
            

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Component Designer generated code
        private void InitializeComponent()
        {
            this.duiPictureBox1 = new DSkin.DirectUI.DuiPictureBox();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            this.SuspendLayout();
            // 
            // duiPictureBox1
            // 
            this.duiPictureBox1.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left;
            this.duiPictureBox1.AutoSize = false;
            this.duiPictureBox1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox1.Images = null;
            this.duiPictureBox1.Location = new System.Drawing.Point(0, 1);
            this.duiPictureBox1.Name = "duiPictureBox1";
            this.duiPictureBox1.Size = new System.Drawing.Size(16, 16);
            this.duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            // 
            // duiLabel1
            // 
            this.duiLabel1.Anchor = System.Windows.Forms.AnchorStyles.Top|System.Windows.Forms.AnchorStyles.Bottom|System.Windows.Forms.AnchorStyles.Left|System.Windows.Forms.AnchorStyles.Right;
            this.duiLabel1.AutoEllipsis = true;
            this.duiLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiLabel1.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.duiLabel1.Location = new System.Drawing.Point(21, 1);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(69, 16);
            this.duiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GirdListImageTextCellTemplate
            // 
            this.Controls.Add(this.duiPictureBox1);
            this.Controls.Add(this.duiLabel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.Size = new System.Drawing.Size(90, 16);
            this.ResumeLayout();

        }
        #endregion
    }
    public class ImageTextCellTemplateItem
    {
        private System.Drawing.Image img;

        public System.Drawing.Image Img
        {
            get { return img; }
            set { img = value; }
        }
        private string text;

        public string Text
        {
            get { return text; }
            set { text = value; }
        }
        /// <summary>
        /// Defaults are no image and empty text, so a fresh item shows a blank cell.
        /// </summary>
        public ImageTextCellTemplateItem()
        {
            img = null;
            text = "";
        }
    }
}
