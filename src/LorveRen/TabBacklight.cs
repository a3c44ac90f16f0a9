using System;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
using static GALLARIA.GALLARIA_Class;
using System.Drawing;

namespace LorveRen
{
    /// <summary>
    /// Binds the three backlight sliders to the device. Current values are read from the device
    /// once, in the constructor.
    /// </summary>
    public class TabBacklight
    {
        /// <summary>
        /// Connection to PKT_Device of GUI for calling functions from GALLARIA_Class.
        /// </summary>
        private Device GUI;

        /// <summary>
        /// Initializes class with initial tab settings.
        /// </summary>
        /// <param name="ParentGUI">Main GUI, the form</param>
        public TabBacklight(Device ParentGUI)
        {
            GUI = ParentGUI;

            // A level outside 0 to 5 leaves both level sliders and their labels unchanged.
            int level = GUI.PKT_Device.GetBacklightLevel();
            if (level >= 0 && level <= 5)
            {
                GUI.tb_backlight_level.Text = SetLevel(level);
                GUI.sl_backlight_level.Value = level;
                GUI.tb_backlight_level_temp.Text = SetLevel(level);
                GUI.sl_backlight_level_temp.Value = level;
            }

            // Only timeouts 1 to 7 are applied, so a reading of 0 or below leaves the timeout
            // slider as it is.
            int timeout = GUI.PKT_Device.GetBacklightTimeout();
            if (timeout > 0 && timeout <= 7)
            {
                SetTimeout(timeout);
                GUI.sl_backlight_timeout.Value = timeout;
            }


            // Handlers are attached only after the initial values are set. Setting Value raises
            // ValueChanged, so attaching them earlier would write the values just read straight
            // back to the device.
            GUI.sl_backlight_level.ValueChanged += new EventHandler(OnSwipe);
            GUI.sl_backlight_level_temp.ValueChanged += new EventHandler(OnSwipe);
            GUI.sl_backlight_timeout.ValueChanged += new EventHandler(OnSwipe);
        }

        /// <summary>
        /// Updates textbox for timeout.
        /// </summary>
        /// <param name="Timeout">Number of timeout</param>
        private void SetTimeout(int Timeout)
        {
            // Maps slider steps 1 to 7 to a label. Any other value leaves the text as it was.
            switch (Timeout)
            {
                case 1:
                    GUI.tb_backlight_timeout.Text = "1 Minute";
                    break;
                case 2:
                    GUI.tb_backlight_timeout.Text = "5 Minutes";
                    break;
                case 3:
                    GUI.tb_backlight_timeout.Text = "10 Minutes";
                    break;
                case 4:
                    GUI.tb_backlight_timeout.Text = "30 Minutes";
                    break;
                case 5:
                    GUI.tb_backlight_timeout.Text = "1 Hour";
                    break;
                case 6:
                    GUI.tb_backlight_timeout.Text = "4 Hours";
                    break;
                case 7:
                    GUI.tb_backlight_timeout.Text = "Always on";
                    break;
            }
        }

        /// <summary>
        /// Return level in percent.
        /// </summary>
        /// <param name="level">Level</param>
        /// <returns>Level in percent</returns>
        private string SetLevel(int level)
        {
            // Each step is 20 %, e.g. 3 gives "60 %". Values outside 0 to 5 fall back to "60 %".
            switch (level)
            {
                case 0:
                    return "0 %";
                case 1:
                    return "20 %";
                case 2:
                    return "40 %";
                case 3:
                    return "60 %";
                case 4:
                    return "80 %";
                case 5:
                    return "100 %";
                default:
                    return "60 %";
            }
        }

        /// <summary>
        /// Forwards to the showmessage function in GUI.
        /// </summary>
        /// <param name="msg">Message</param>
        /// <param name="progressbar">Show progressbar</param>
        private void ShowMessage(String msg, Boolean progressbar)
        {
            GUI.ShowMessage(msg, progressbar);
        }

        /// <summary>
        /// Shared handler for all three sliders. The label is updated before the device call, and
        /// the finally block restores the cursor even if that call throws.
        /// </summary>
        private void OnSwipe(object sender, EventArgs arguments)
        {
            try
            {
                //visual feedback for user to let him know that he has to wait
                GUI.Cursor = Cursors.WaitCursor;

                if (sender.Equals(GUI.sl_backlight_level))
                {
                    GUI.tb_backlight_level.Text = SetLevel(((TrackBar)sender).Value);
                    GUI.PKT_Device.SetBacklightLevel(((TrackBar)sender).Value);
                }
                else if (sender.Equals(GUI.sl_backlight_level_temp))
                {

                    GUI.tb_backlight_level_temp.Text = SetLevel(((TrackBar)sender).Value);
                    GUI.PKT_Device.SetBacklightLevelTemporary(((TrackBar)sender).Value);
                }
                else if (sender.Equals(GUI.sl_backlight_timeout))
                {
                    SetTimeout(((TrackBar)sender).Value);
                    GUI.PKT_Device.SetBacklightTimeout(((TrackBar)sender).Value);
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>
    /// custom button control consisting of a single panel which switches between two images
    /// </summary>
    public class OnOffButton : System.Windows.Forms.UserControl
    {
        private Image imgOn = Properties.Resources.swon;
        private Image imgOff = Properties.Resources.swoff;
        private Boolean _checked = false;

        private Panel p;

        /// <summary>
        /// Checked only changes the image. OnChanged is raised by clicks, never by setting Checked
        /// in code.
        /// </summary>
        public OnOffButton() : base()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.p = new Panel();

            // improve user experience by some styling
            this.p.Dock = System.Windows.Forms.DockStyle.Fill;
            this.p.Click += new EventHandler(bt_Click);
            this.p.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.p.BackColor = Color.White;
            this.p.BackgroundImage = imgOff;

            this.Controls.Add(this.p);
        }

        public Boolean Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                if (value == true)
                {
                    this._checked = true;
                    this.p.BackgroundImage = imgOn;
                }
                else
                {
                    this._checked = false;
                    this.p.BackgroundImage = imgOff;
                }
            }
        }

        /// <summary>
        /// does the work of updating the user control, this interface behaves like
        /// the checkbox (WinForms has "CheckedChanged" event) to allow compatibility
        /// with already given code
        /// </summary>
        /// <param name="sender">caller of the event</param>
        /// <param name="e">some kind of event params</param>
        private void bt_Click(object sender, EventArgs e)
        {
            // change the displayed image
            if (_checked == true)
            {
                _checked = false;
                p.BackgroundImage = imgOff;
            }
            else
            {
                _checked = true;
                p.BackgroundImage = imgOn;
            }

            // Raised after the state flips, so handlers already see the new Checked value. The
            // event always reports this control as sender, not the inner panel.
            TriggerOnChangedEvent(sender, e);
        }

        public event EventHandler OnChanged;

        protected virtual void TriggerOnChangedEvent(object sender, EventArgs e)
        {
            // With no subscribers the click still toggles the image.
            if (OnChanged != null)
            { OnChanged(this, e); }
        }
    }
}
