/*
 * A flat, borderless button for list entries that swaps its text and base colors while the mouse
 * is over it and restores them when the mouse leaves. The constructor saves the colors
 * InitializeComponent set (WhiteSmoke text on a transparent base) as the values to restore. Hover
 * defaults to white text on a faint translucent base. Id, Flag and Py are plain string values that
 * travel with the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;

namespace ZennoTor.Controls
{
    public class ListItemButton : DuiButton
    {
        private string id;

        private string flag;

        private string py;

        /// <summary>
        /// Resting colors saved at construction. Mouse leave always restores these, so a ForeColor
        /// or BaseColor set later is replaced after the first hover.
        /// </summary>
        private System.Drawing.Color baseColor;

        private System.Drawing.Color foreColor;

        private System.Drawing.Color foreHoverColor = System.Drawing.Color.White;

        /// <summary>
        /// An alpha of 30 out of 255 keeps the hover background mostly see-through.
        /// </summary>
        private System.Drawing.Color baseHoverColor = System.Drawing.Color.FromArgb(30, 245, 245, 245);

        private IContainer components;

        public ListItemButton()
        {
            components = null;
            InitializeComponent();
            // Must follow InitializeComponent; captured earlier, these would hold the base class
            // defaults instead of the designer colors.
            baseColor = BaseColor;
            foreColor = this.ForeColor;
        }

        public string Id
        {
            get
            {
                return id;
            }

            set
            {
                id = value;
            }
        }

        public string Flag
        {
            get
            {
                return flag;
            }

            set
            {
                flag = value;
            }
        }

        public string Py
        {
            get
            {
                return py;
            }

            set
            {
                py = value;
            }
        }
        /// <summary>
        /// A new value takes effect on the next mouse enter.
        /// </summary>
        public Color ForeHoverColor
        {
            get
            {
                return foreHoverColor;
            }

            set
            {
                foreHoverColor = value;
            }
        }

        public Color BaseHoverColor
        {
            get
            {
                return baseHoverColor;
            }

            set
            {
                baseHoverColor = value;
            }
        }

        /// <summary>
        /// Both hover colors are applied together, so the text and background change as a pair.
        /// </summary>
        private void ListItemButton_MouseEnter(object sender, MouseEventArgs e)
        {
            this.ForeColor = this.ForeHoverColor;
            BaseColor = baseHoverColor;
        }

        private void ListItemButton_MouseLeave(object sender, EventArgs e)
        {
            // Restores the saved pair, undoing the changes made on mouse enter.
            this.ForeColor = foreColor;
            BaseColor =baseColor;
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.BaseColor = System.Drawing.Color.Transparent;
            this.ButtonBorderWidth = 0;
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.IsPureColor = true;
            this.Radius = 0;
            this.ShowBorder = false;
            this.Size = new System.Drawing.Size(116,20);
            this.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.ListItemButton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ListItemButton_MouseLeave);
        }
        #endregion
    }
}
