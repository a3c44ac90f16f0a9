/*
 * Owner-drawn tooltip that shows a device's vendor, product and usage-page IDs, an optional
 * picture, and each non-empty text field of its DeviceInfo. OnPopup sets the tooltip size and
 * OnDraw paints into it. Both follow the same layout: a 60 px ID row, a 50 px picture row, then a
 * 35 px header and 35 px per non-empty field. A change to the rows in one method has to be matched
 * in the other, or text is clipped or space is left empty.
 */
using static GALLARIA.GALLARIA_Class;
using LorveRen.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Windows.Forms;

namespace LorveRen
{
    public class DeviceToolTip : ToolTip
    {
        public DeviceInfo DeviceInfo;
        /// <summary>
        /// Looked up once in the constructor, so assigning a new DeviceInfo later does not change
        /// the picture. It may be null, in which case the picture row is left out of both the size
        /// and the drawing.
        /// </summary>
        public Image DeviceImage;

        public DeviceToolTip(DeviceInfo DeviceInfo)
        {
            this.DeviceInfo = DeviceInfo;
            OwnerDraw = true;
            // With OwnerDraw set, these two handlers replace the default sizing and painting.
            Popup += new PopupEventHandler(OnPopup);
            Draw += new DrawToolTipEventHandler(OnDraw);
            // Delays are in milliseconds: the tip appears 100 ms after hovering and hides after 10
            // s.
            InitialDelay = 100;
            ReshowDelay = 100;
            AutoPopDelay = 10000;
            DeviceImage = DevicePictures.Get(DeviceInfo);
        }

        private void OnPopup(object sender, PopupEventArgs e)
        {
            // Starts from the 60 px ID row that is always drawn. A field counts as present when
            // its Length is above zero. Example: with two fields set and a picture, the height is
            // 60 + 70 + 45 + 50 = 225, and the width is always 370.
            int FinalHeight = 60;
            if (DeviceInfo.Copyright.Length > 0) FinalHeight += 35;
            if (DeviceInfo.FirmwareDate.Length > 0) FinalHeight += 35;
            if (DeviceInfo.FirmwareVersion.Length > 0) FinalHeight += 35;
            if (DeviceInfo.BootloaderVersion.Length > 0) FinalHeight += 35;
            if (DeviceInfo.ProductCode.Length > 0) FinalHeight += 35;
            if (DeviceInfo.ProductNumber.Length > 0) FinalHeight += 35;
            if (DeviceInfo.SerialNumber.Length > 0) FinalHeight += 35;

            // Any field present means OnDraw adds the 35 px "Device Info:" header, and this
            // reserves 10 px more than that.
            if (FinalHeight > 60) FinalHeight += 45;
            if (DeviceImage != null) FinalHeight += 50;

            e.ToolTipSize = new Size(370, FinalHeight);
        }

        private void OnDraw(object sender, DrawToolTipEventArgs e)
        {
            Graphics g = e.Graphics;

            // Both gradient colours are white, so the fill is plain white. The brush is disposed
            // at the end of OnDraw.
            LinearGradientBrush br = new LinearGradientBrush(e.Bounds, Color.White, Color.White, 45f);
            g.FillRectangle(br, e.Bounds);
            // The rectangle is one pixel smaller than the bounds so the right and bottom edges of
            // the 4 px border fall inside the tooltip.
            using (Pen border = new Pen(MainWindow.clObvizaOrig, 4))
                g.DrawRectangle(border, new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1));

            int SectionY = 5;

            // Three label columns start at x = 5, 125 and 245. Each value sits 5 px to the right
            // of its label and 25 px below it. Values are printed as "0x" plus four upper-case hex
            // digits, for example 1234 becomes "0x04D2".
            g.DrawString("Vendor ID:", new Font(e.Font.Name, 10, FontStyle.Bold), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 5, e.Bounds.Y + SectionY));
            g.DrawString(String.Format("0x{0:X4}", DeviceInfo.VendorID), new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY + 25));
            g.DrawString("Product ID:", new Font(e.Font.Name, 10, FontStyle.Bold), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 125, e.Bounds.Y + SectionY));
            g.DrawString(String.Format("0x{0:X4}", DeviceInfo.ProductID), new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 130, e.Bounds.Y + SectionY + 25));
            g.DrawString("Usage Page:", new Font(e.Font.Name, 10, FontStyle.Bold), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 245, e.Bounds.Y + SectionY));
            g.DrawString(String.Format("0x{0:X4}", DeviceInfo.UsagePage), new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 250, e.Bounds.Y + SectionY + 25));
            // Ends the ID row at 60 px of advance, matching the base height in OnPopup.
            SectionY += 60;

            if (DeviceImage != null)
            {
                // The picture is scaled to 90×45 and its row advances 50 px, the same 50 px added
                // in OnPopup.
                g.DrawImage(DeviceImage, e.Bounds.X + 5, e.Bounds.Y + SectionY, 90, 45);
                SectionY += 50;
            }

            // True exactly when OnPopup's height passed 60, so the header and its extra space
            // appear together.
            if (DeviceInfo.Copyright.Length > 0 || DeviceInfo.FirmwareVersion.Length > 0 || DeviceInfo.FirmwareDate.Length > 0 || DeviceInfo.BootloaderVersion.Length > 0 || DeviceInfo.ProductCode.Length > 0 || DeviceInfo.ProductNumber.Length > 0 || DeviceInfo.SerialNumber.Length > 0)
            {
                g.DrawString("Device Info:", new Font(e.Font.Name, 10, FontStyle.Bold), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 5, e.Bounds.Y + SectionY));
                SectionY += 35;
                if (DeviceInfo.Copyright.Length > 0)
                {
                    g.DrawString(DeviceInfo.Copyright, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.FirmwareVersion.Length > 0)
                {
                    g.DrawString(DeviceInfo.FirmwareVersion, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.FirmwareDate.Length > 0)
                {
                    g.DrawString(DeviceInfo.FirmwareDate, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.BootloaderVersion.Length > 0)
                {
                    // Fields are drawn in this fixed order, and the last four get the short
                    // prefixes BL, ID, HW and SN.
                    g.DrawString("BL " + DeviceInfo.BootloaderVersion, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.ProductCode.Length > 0)
                {
                    g.DrawString("ID " + DeviceInfo.ProductCode, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.ProductNumber.Length > 0)
                {
                    g.DrawString("HW " + DeviceInfo.ProductNumber, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
                if (DeviceInfo.SerialNumber.Length > 0)
                {
                    g.DrawString("SN " + DeviceInfo.SerialNumber, new Font(e.Font.Name, 10, FontStyle.Regular), new SolidBrush(MainWindow.clObvizaOrig), new PointF(e.Bounds.X + 10, e.Bounds.Y + SectionY));
                    SectionY += 35;
                }
            }

            br.Dispose();
        }
    }
}
