/*
 * An owner-drawn tooltip that shows the image of one PictureBox enlarged three times. OnPopup sets
 * its size and OnDraw paints it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using System.Drawing.Drawing2D;

using GALLARIA;
using GALLARIA.EventArguments;

namespace LorveRen
{
    public class ImageToolTip : ToolTip
    {
        PictureBox Pic;

        public ImageToolTip(PictureBox pic)
        {
            base.OwnerDraw = true;
            this.Popup += new PopupEventHandler(this.OnPopup);
            this.Draw += new DrawToolTipEventHandler(this.OnDraw);
            this.InitialDelay = 100;
            this.ReshowDelay = 100;
            this.AutoPopDelay = 10000;

            this.Pic = pic;
        }

        private void OnPopup(Object sender, PopupEventArgs e)
        {
            // The size must match the drawn image, so a 40x30 box gives a 120x90 tooltip.
            e.ToolTipSize = new Size(this.Pic.Size.Width * 3, this.Pic.Size.Height * 3);
        }

        private void OnDraw(Object sender, DrawToolTipEventArgs e)
        {
            Graphics g = e.Graphics;
            LinearGradientBrush myLGB = new LinearGradientBrush(e.Bounds, Color.White, Color.White, 45);
            g.FillRectangle(myLGB, e.Bounds);
            // Draws a four-pixel border in MainWindow.clObvizaOrig over the white fill.
            using (Pen border = new Pen(MainWindow.clObvizaOrig, 4))
                g.DrawRectangle(border, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));
            // The image is drawn last, so it lies on top of the fill and the border.
            g.DrawImage(this.Pic.Image, 0, 0, this.Pic.Size.Width * 3, this.Pic.Size.Height * 3);
            myLGB.Dispose();
        }  
    }
}
