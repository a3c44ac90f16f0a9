/*
 * Drives a file-transfer panel on a Device form for four file types: keytable, firmware,
 * configuration and manufacturing. The constructor selects the first type and routes every button
 * click and the type combo's change event to one OnClick handler, which tells the controls apart
 * by comparing the sender. Changing the type updates ModeName and the panel layout. The open
 * buttons pick a path through a filtered dialog, the write and read buttons confirm and then run a
 * KeyTable dialog, and refresh queries the device for the stored keytable's header, length and
 * checksum.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
namespace LorveRen
{
    public class TabKeytable
    {
        /// <summary>
        /// Form that owns every control this class reads and writes, and the PKT_Device used for
        /// the refresh queries.
        /// </summary>
        private Device GUI;
        /// <summary>
        /// Text used in dialog titles and messages; the cb_file_type branch of OnClick keeps it in
        /// step with the selected type.
        /// </summary>
        private string ModeName = "keytable";//keytable/firmware/configuration/manufacturing
        public TabKeytable(Device ParentGUI)
        {
            this.GUI = ParentGUI;

            // Index 0 is selected before SelectedIndexChanged is hooked, so OnClick does not run
            // for it. ModeName's initial value already matches index 0, and the labels and group
            // visibility stay as the form set them.
            this.GUI.cb_file_type.SelectedIndex = 0;
            this.GUI.bt_file_down_open.Click += new EventHandler(this.OnClick);
            this.GUI.bt_file_down_write.Click += new EventHandler(this.OnClick);
            this.GUI.bt_file_up_open.Click += new EventHandler(this.OnClick);
            this.GUI.bt_file_up_read.Click += new EventHandler(this.OnClick);
            this.GUI.cb_file_type.SelectedIndexChanged += new EventHandler(this.OnClick);

            this.GUI.bt_keytable_refresh.Click += new EventHandler(this.OnClick);
        }

        /// <summary>
        /// Forwards to the form's message display; every call in this class passes false for the
        /// progress bar flag.
        /// </summary>
        private void ShowMessage(string msg, bool progressbar)
        {
            this.GUI.ShowMessage(msg, progressbar);
        }

        /// <summary>
        /// The wait cursor stays on for the whole branch, including modal dialogs, and the finally
        /// block restores it even when a call throws. Exceptions are not caught here, so they reach
        /// the event's caller.
        /// </summary>
        private void OnClick(object sender, EventArgs arguments)
        {
            try
            {
                this.GUI.Cursor = Cursors.WaitCursor;
                if (sender.Equals(this.GUI.bt_file_down_open))
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Title = "Select " + this.ModeName + " file to download";
                    // The filter follows the selected type index; an index outside 0 to 3 sets no
                    // filter.
                    switch (this.GUI.cb_file_type.SelectedIndex)
                    {
                        case 0:
                            dlg.Filter = "Keytable files|*.mwx";
                            break;
                        case 1:
                            dlg.Filter = "Firmware files|*.fw";
                            break;
                        case 2:
                            dlg.Filter = "Configuration files|*.bin;*.cfg";
                            break;
                        case 3:
                            dlg.Filter = "Manufacturing files|*.mws";
                            break;
                    }
                    
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        this.GUI.tb_file_down.Text = dlg.FileName;
                        // Checksum and length are read from the chosen file and shown before any
                        // write. The checksum is printed in hex without padding, so 255 appears as
                        // 0xFF.
                        int cs = GALLARIA_Class.GetFileChecksum(dlg.FileName);
                        int len = GALLARIA_Class.GetFileLength(dlg.FileName);
                        this.ShowMessage("File selected to download. (Length=" + len + " Checksum=0x" + cs.ToString("X") + ")", false);
                    }
                }
                else if (sender.Equals(this.GUI.bt_file_up_open))
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Title = "Select file to store uploaded " + this.ModeName;
                    switch (this.GUI.cb_file_type.SelectedIndex)
                    {
                        case 0:
                            dlg.Filter = "Keytable files|*.mwx";
                            break;
                        case 1:
                            dlg.Filter = "Firmware files|*.fw";
                            break;
                        case 2:
                            dlg.Filter = "Configuration files|*.bin;*.cfg";
                            break;
                        case 3:
                            dlg.Filter = "Manufacturing files|*.mws";
                            break;
                    }
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Only the chosen path is recorded here; the transfer itself runs from the
                        // read button.
                        this.GUI.tb_file_up.Text = dlg.FileName;
                        this.ShowMessage("File selected to store uploaded " + this.ModeName, false);
                    }
                }
                else if (sender.Equals(this.GUI.bt_file_down_write))
                {
                    if (MessageBox.Show("ATTENTION:\nNow downloading " + this.ModeName + "...\nPlease do not interrupt procedure.\nPlease do not move the mouse or GlidePad.", "Downloading " + this.ModeName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // KeyTable receives the type index and true for download; it is shown
                        // modally and disposed when it closes. The read branch below passes false
                        // for upload.
                        using (KeyTable kt = new KeyTable(this.GUI, this.GUI.cb_file_type.SelectedIndex, true))
                            kt.ShowDialog();
                    }
                }
                else if (sender.Equals(this.GUI.bt_file_up_read))
                {
                    if (MessageBox.Show("ATTENTION:\nNow uploading " + this.ModeName + "...\nPlease do not interrupt procedure.\nPlease do not move the mouse or GlidePad.", "Uploading " + this.ModeName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        using (KeyTable kt = new KeyTable(this.GUI, this.GUI.cb_file_type.SelectedIndex, false))
                            kt.ShowDialog();
                    }
                }
                else if (sender.Equals(this.GUI.bt_keytable_refresh))
                {
                    // keytable Header
                    byte[] header = this.GUI.PKT_Device.KeytableReadStart();
                    // The three queries are handled separately, so a failed header read still lets
                    // the length and checksum be tried; any failure shows - - -.
                    if (header != null)
                        this.GUI.tb_keytable_header.Text = Converts.DataToHex(header.ToList());
                    else
                        this.GUI.tb_keytable_header.Text = "- - -";
                    // keytable Length
                    int len = this.GUI.PKT_Device.KeytableReadLength();
                    // Failed and InvalidDevice are error codes compared against the returned
                    // value; any other value is shown as a byte count.
                    if ((len != ErrorStatus.Failed) && (len != ErrorStatus.InvalidDevice))
                        this.GUI.tb_keytable_length.Text = len + " Bytes";
                    else
                        this.GUI.tb_keytable_length.Text = "- - -";
                    // keytable Checksum
                    int cs = this.GUI.PKT_Device.KeytableReadChecksum();
                    // X4 pads to four hex digits, so a checksum of 255 is shown as 0x00FF.
                    if ((cs != ErrorStatus.Failed) && (cs != ErrorStatus.InvalidDevice))
                        this.GUI.tb_keytable_checksum.Text = "0x" + cs.ToString("X4");
                    else
                        this.GUI.tb_keytable_checksum.Text = "- - -";
                }
                else if (sender.Equals(this.GUI.cb_file_type))
                {
                    // Each type sets ModeName, the label text for both file boxes and which groups
                    // are visible. Firmware hides both the upload and keytable groups, while
                    // configuration and manufacturing hide only the keytable group. Both path
                    // boxes are cleared so that a path picked under the previous type is not kept.
                    switch(this.GUI.cb_file_type.SelectedIndex)
                    {
                        case 1: //firmware
                            this.ModeName = "firmware";
                            this.GUI.lb_file_down.Text = this.GUI.lb_file_up.Text = "File (*.fw):";
                            this.GUI.gb_file_up.Visible = false;
                            this.GUI.gb_keytable.Visible = false;
                            this.GUI.tb_file_down.Clear();
                            this.GUI.tb_file_up.Clear();
                            break;
                        case 2: //configuration
                            this.ModeName = "configuration";
                            this.GUI.lb_file_down.Text = this.GUI.lb_file_up.Text = "File (*.bin/*.cfg):";
                            this.GUI.gb_file_up.Visible = true;
                            this.GUI.gb_keytable.Visible = false;
                            this.GUI.tb_file_down.Clear();
                            this.GUI.tb_file_up.Clear();
                            break;
                        case 3: //manufacturing
                            this.ModeName = "manufacturing";
                            this.GUI.lb_file_down.Text = this.GUI.lb_file_up.Text = "File (*.mws):";
                            this.GUI.gb_file_up.Visible = true;
                            this.GUI.gb_keytable.Visible = false;
                            this.GUI.tb_file_down.Clear();
                            this.GUI.tb_file_up.Clear();
                            break;
                        // Index 0, and any index not matched above, restores keytable mode with
                        // every group shown.
                        default: //keytable
                            this.ModeName = "keytable";
                            this.GUI.lb_file_down.Text = this.GUI.lb_file_up.Text = "File (*.mwx):";
                            this.GUI.gb_file_up.Visible = true;
                            this.GUI.gb_keytable.Visible = true;
                            this.GUI.tb_file_down.Clear();
                            this.GUI.tb_file_up.Clear();
                            break;
                    }
                }
            }
            finally
            {
                this.GUI.Cursor = Cursors.Default;
            }
        }

    }
}
