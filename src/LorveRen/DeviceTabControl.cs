using GALLARIA;
using LorveRen.Properties;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen
{
    public class DeviceTabControl : TabControl
    {
        private MainWindow GUI;

        /// <summary>
        /// Tab strip that paints its own flat headers, each with a close icon on the right.
        /// </summary>
        public DeviceTabControl(MainWindow GUI)
        {
            this.GUI = GUI;

            // Suppress standard look and feel.
            SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
            // Double buffering keeps the owner-drawn headers from flickering, and ResizeRedraw
            // repaints the whole control on every resize.
            DoubleBuffered = ResizeRedraw = true;
            Dock = DockStyle.Fill;
            SizeMode = TabSizeMode.Normal;
            Appearance = TabAppearance.FlatButtons;
            AllowDrop = true;
        }

        /// <summary>
        /// Hit-tests the close icon that DrawTab places 5 px from the tab's right edge, vertically
        /// centred. Only the first tab hit is closed. Mono's TabControl selects the clicked page in
        /// the base call.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < TabPages.Count; i++)
            {
                Rectangle r = GetTabRect(i);
                r.Inflate(-2, -2);
                Bitmap img = LorveRen.Properties.Resources.StatusAnnotations_Critical_16xLG_color;
                Rectangle imgRect = new Rectangle(r.Right - img.Width - 5, r.Top + (r.Height - img.Height) / 2, img.Width, img.Height);
                if (imgRect.Contains(e.Location))
                {
                    DeviceTabPage _target = TabPages[i] as DeviceTabPage;
                    // A view may exist without a device, so the device is closed only when one is
                    // attached.
                    if (_target.DeviceView.PKT_Device != null)
                        _target.DeviceView.PKT_Device.Close();
                    _target.DeviceView.Close();
                    break;
                }
            }
        }

        /// <summary>
        /// Mono's TabControl keeps the index of a removed selected page that was not the last one,
        /// and leaves the page that takes its place hidden.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control.Visible && SelectedIndex < TabCount)
                SelectedTab.Show();
        }

        /// <summary>
        /// Mono's TabControl reads its selected page on Enter, which fails once the last page has
        /// been removed while the control had the focus.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (TabCount > 0)
                base.OnEnter(e);
        }

        /// <summary>
        /// Always reports and stores Transparent, whatever is assigned, so the parent shows through
        /// around the headers.
        /// </summary>
        public override Color BackColor
        {
            get { return Color.Transparent; }
            set { base.BackColor = Color.Transparent; }
        }

        protected virtual void DrawTabRectangle(Graphics g, int index, Rectangle r)
        {
            // The first tab is widened 2 px to the left so it meets the control's edge.
            if (index == 0)
                r = new Rectangle(r.Left - 2, r.Top, r.Width + 2, r.Height);
            if (index != SelectedIndex) // unselected tabs are slightly short at the top
                r = new Rectangle(r.Left, r.Top + 2, r.Width, r.Height - 2);

            Color color = index == SelectedIndex ? SystemColors.Window : Color.FromArgb(192, 192, 192);
            using (SolidBrush fill = new SolidBrush(color))
                g.FillRectangle(fill, r);
        }

        protected virtual void DrawTab(Graphics g, int index, Rectangle r)
        {
            r.Inflate(-1, -1);
            Bitmap bitmap = LorveRen.Properties.Resources.StatusAnnotations_Critical_16xLG_color;
            Bitmap bitmap_disconnected = LorveRen.Properties.Resources.StatusAnnotations_Critical_16xLG;
            using (Font fnt = new Font(Font.FontFamily, 8))
                TextRenderer.DrawText(g, TabPages[index].Text, fnt, r, SystemColors.WindowText, TextFormatFlags.VerticalCenter);

            // The selected tab gets the coloured icon, the others the second resource.
            if (index == SelectedIndex)
                g.DrawImage(bitmap, r.Right - bitmap.Width - 5, r.Top + (r.Height - bitmap.Height) / 2);
            else
                g.DrawImage(bitmap_disconnected, r.Right - bitmap_disconnected.Width - 5, r.Top + (r.Height - bitmap_disconnected.Height) / 2);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // GetTabRect(0) below throws when there are no tabs.
            if (TabCount <= 0) return;

            Rectangle r = ClientRectangle;

            // The bottom of the first header is the top of the page area.
            int _tabHeaderHeight = GetTabRect(0).Bottom;

            using (SolidBrush fill = new SolidBrush(SystemColors.Window)) // page background below the headers
                e.Graphics.FillRectangle(fill, new Rectangle(r.Left, _tabHeaderHeight, r.Width, r.Height - _tabHeaderHeight));

            for (int i = 0; i < TabCount; i++)
            {
                r = GetTabRect(i);
                DrawTabRectangle(e.Graphics, i, r);
                DrawTab(e.Graphics, i, r);

                if (i == SelectedIndex) // focus rectangle around selected tab
                {
                    r.Inflate(-1, -1);
                    ControlPaint.DrawFocusRectangle(e.Graphics, r);
                }
            }
        }
    }

    public class DeviceTabPage : TabPage
    {
        public Device DeviceView;

        public DeviceTabPage(MainWindow GUI, USB_Device mDevice = null)
        {
            DeviceView = new Device(GUI, mDevice);
            // Normal size mode fits the header to its text, so the trailing spaces leave room for
            // the close icon.
            Text = DeviceView.Text + "   ";
            // Must come before Controls.Add, because a top-level form cannot be added as a child
            // control.
            DeviceView.TopLevel = false;
            DeviceView.Dock = DockStyle.Fill;
            DeviceView.FormBorderStyle = FormBorderStyle.None;
            // The page starts at the view's size: Mono fixes the view's anchors when the page is
            // first shown, and the first page is shown before the tab control sizes it.
            Size = DeviceView.Size;
            Controls.Add(DeviceView);
            DeviceView.Show();
        }
    }
}
