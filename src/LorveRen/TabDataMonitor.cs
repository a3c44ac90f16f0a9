using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GALLARIA;
using static GALLARIA.GALLARIA_Class;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace LorveRen
{
    /// <summary>
    /// Every exchanged packet is kept in liMonitor, so the view can be rebuilt whenever the format
    /// or the direction filters change.
    /// </summary>
    public class TabDataMonitor
    {
        /// <summary>
        /// Connection to PKT_Device of GUI for calling functions from GALLARIA_Class.
        /// </summary>
        private Device GUI;

        /// <summary>
        /// Last send text that was highlighted. An unchanged text skips HighlightHex.
        /// </summary>
        private string saveText = "";

        // stack up last input to recall it e.g. with arrow keys
        private int lastInput = 0;

        /// <summary>
        /// Temporary list, used to show selected data in monitor textbox.
        /// </summary>
        private List<MonitorData> liMonitor = new List<MonitorData>();

        /// <summary>
        /// Temporary list for transmitted inputs.
        /// </summary>
        private List<List<byte>> liTransmitted = new List<List<byte>>();

        /// <summary>
        /// Label colours for received (READ) and sent (WRITE) entries.
        /// </summary>
        private Color clRead = Color.Orange;
        private Color clWrite = Color.Blue;

        /// <summary>
        /// Initializes class with initial tab settings.
        /// </summary>
        /// <param name="ParentGUI">Main GUI, the form</param>
        public TabDataMonitor(Device ParentGUI)
        {
            GUI = ParentGUI;


            //[Device Data Monitor] functions/buttons

            GUI.bt_datamonitor_clear.Click += new EventHandler(OnClick);
            // The format box and both filter checkboxes share one handler, which rebuilds the
            // whole view.
            GUI.cb_datamonitor.SelectedIndexChanged += new EventHandler(OnSelectedChange);
            GUI.cb_datamonitor_received.CheckedChanged += new EventHandler(OnSelectedChange);
            GUI.cb_datamonitor_transmitted.CheckedChanged += new EventHandler(OnSelectedChange);

            //[Data Sender & Receiver] functions/buttons
            GUI.tv_datamonitor.SizeChanged += new EventHandler(OnRichTextBoxResized);

            GUI.bt_sendreceive_send.Click += new EventHandler(OnClick);
            GUI.tv_sendreceive_send.TextChanged += new EventHandler(OnTextChanged);
            GUI.tv_sendreceive_send.KeyDown += new KeyEventHandler(OnKeyPress);
            GUI.cb_sendreceive_send.SelectedIndexChanged += new EventHandler(OnSelectedChange);
            // Both events force a full repaint of the form.
            GUI.Resize += new EventHandler(OnResize);
            GUI.ResizeEnd += new EventHandler(OnResize);

            GUI.tv_datamonitor.Clear();
            liMonitor.Clear();


            GUI.tv_device_versionstring.SizeChanged += new EventHandler(OnTextBoxResized);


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
        /// Handles the event when a button of [Device Data Monitor] or [[Data Sender & Receiver] is clicked.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="arguments">Arguments gathered from event</param>
        private void OnClick(object sender, EventArgs arguments)
        {
            try
            {
                //visual feedback for user to let him know that he has to wait
                GUI.Cursor = Cursors.WaitCursor;

                // Clearing also empties the transmit history, so arrow-key recall starts over.
                if (sender.Equals(GUI.bt_datamonitor_clear))
                {
                    GUI.tv_datamonitor.Clear();
                    liMonitor.Clear();
                    liTransmitted.Clear();

                    ShowMessage("Monitor data cleared", false);
                }
                else if (sender.Equals(GUI.bt_sendreceive_send))
                {
                    if (CheckInput())
                    {
                        Int32 written = SendData();
                        // Only a positive count counts as success. Zero and -1 both report
                        // failure.
                        if (written > 0)
                        {
                            ShowMessage("Sent data to device", false);
                        }
                        else
                        {
                            ShowMessage("Sending data failed", false);
                        }
                    }
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        private void OnSelectedChange(object sender, EventArgs arguments)
        {
            // Changing the send format clears the input, because text typed for one format does
            // not parse in another.
            if (sender.Equals(GUI.cb_sendreceive_send))
            {
                GUI.tv_sendreceive_send.Clear();
            }
            else
            {
                UpdateData();
            }
        }

        /// <summary>
        /// Highlight inputted data as hex.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="arguments">Arguments gathered from event</param>
        private void OnTextChanged(object sender, EventArgs arguments)
        {
            if (sender.Equals(GUI.tv_sendreceive_send))
            {
                // In hex mode (index 0) spaces are removed, and the caret keeps its place less the
                // spaces removed. Setting Text raises TextChanged again, and that second pass
                // finds no spaces. This branch returns before any highlighting.
                if (GUI.cb_sendreceive_send.SelectedIndex == 0) //hex
                {
                    // remove whitespaces as hex input must occur without whitespaces
                    int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;
                    int oldLength = GUI.tv_sendreceive_send.Text.Length;
                    GUI.tv_sendreceive_send.Text = GUI.tv_sendreceive_send.Text.Replace(" ", "");
                    GUI.tv_sendreceive_send.SelectionStart = Math.Max(0, oldCursorPosition - (oldLength - GUI.tv_sendreceive_send.Text.Length));
                    return;
                }

                // In other modes a space becomes the literal token "0x20". One character becomes
                // four, so the caret moves three places. For example, "ab c" with the caret at 3
                // becomes "ab0x20c" with the caret at 6.
                if (Enumerable.Contains(GUI.tv_sendreceive_send.Text, ' '))
                {
                    int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;
                    GUI.tv_sendreceive_send.Text = GUI.tv_sendreceive_send.Text.Replace(" ", "0x20");
                    GUI.tv_sendreceive_send.SelectionStart = oldCursorPosition + 3;
                }

                // if text hasn't changed - do nothing!!!
                if (saveText.Equals(GUI.tv_sendreceive_send.Text))
                {
                    return;
                }
                saveText = GUI.tv_sendreceive_send.Text;

                HighlightHex();

            }
        }

        /// <summary>
        /// Do custom action on pressed key.
        /// </summary>
        /// <param name="sender">Sender object</param>
        /// <param name="arguments">Arguments gathered from event</param>
        private void OnKeyPress(object sender, KeyEventArgs arguments)
        {
            try
            {
                //visual feedback for user to let him know that he has to wait
                GUI.Cursor = Cursors.WaitCursor;

                if (sender.Equals(GUI.tv_sendreceive_send))
                {
                    //Enter is pressed: send data
                    if (arguments.KeyCode == Keys.Return)
                    {
                        if (CheckInput())
                        {
                            SendData();
                        }
                    }

                    //Space is pressed and not in Hex mode
                    else if (arguments.KeyCode == Keys.Space && GUI.cb_sendreceive_send.SelectedIndex != 0)
                    {
                        // The space goes in as "0x20" at the caret, and the key's own char is dropped.
                        int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;
                        GUI.tv_sendreceive_send.Text = GUI.tv_sendreceive_send.Text.Insert(oldCursorPosition, "0x20");
                        GUI.tv_sendreceive_send.SelectionStart = oldCursorPosition + 4;
                        arguments.SuppressKeyPress = true;
                    }

                    // key up is pressed, show arrow key functionality
                    else if (arguments.KeyCode == Keys.Up)
                    {
                        // Steps back through the history and wraps from index 0 to the newest
                        // entry. With three entries, presses visit 2, 1, 0, 2, ...
                        if (liTransmitted.Count > 0)
                        {
                            if (lastInput == 0)
                            {
                                lastInput = liTransmitted.Count - 1;
                            }
                            else
                            {
                                lastInput--;
                            }

                            // Recalled bytes are shown in the send format currently selected.
                            if (GUI.cb_sendreceive_send.SelectedIndex == 0) //hex
                            {
                                GUI.tv_sendreceive_send.Text = Converts.DataToHexInput(liTransmitted[lastInput]);
                            }
                            else
                            {
                                GUI.tv_sendreceive_send.Text = Converts.DataToInput(liTransmitted[lastInput]);
                            }
                        }
                    }
                    // key down is pressed, show arrow key functionality
                    else if (arguments.KeyCode == Keys.Down)
                    {
                        // Steps forward and wraps from the newest entry to index 0.
                        if (liTransmitted.Count > 0)
                        {
                            if (lastInput == liTransmitted.Count - 1)
                            {
                                lastInput = 0;
                            }
                            else
                            {
                                lastInput++;
                            }

                            if (GUI.cb_sendreceive_send.SelectedIndex == 0) //hex
                            {
                                GUI.tv_sendreceive_send.Text = Converts.DataToHexInput(liTransmitted[lastInput]);
                            }
                            else
                            {
                                GUI.tv_sendreceive_send.Text = Converts.DataToInput(liTransmitted[lastInput]);
                            }
                        }
                    }
                }
            }
            finally
            {
                GUI.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Highlight Hex inputs.
        /// </summary>
        private void HighlightHex()
        {
            try
            {
                int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;

                // mark all occurences of "0x" within code - implies hex input
                Regex nregx = new Regex("0x");
                // Each "0x" plus the two characters after it is highlighted. Near the end the span
                // is shortened. For example, with text length 5 and a match at index 3, hexLen
                // becomes 2.
                foreach (Match match in nregx.Matches(GUI.tv_sendreceive_send.Text))
                {
                    int hexLen = 4;	// including "0x" => 4 characters

                    // avoid out of range exception caused by remaining characters below 4
                    if ((GUI.tv_sendreceive_send.Text.Length - hexLen) < match.Index)
                    {
                        hexLen = (GUI.tv_sendreceive_send.Text.Length - match.Index);
                    }

                    // mark text
                    GUI.tv_sendreceive_send.Select(match.Index, hexLen);
                    GUI.tv_sendreceive_send.SelectionBackColor = Color.GreenYellow;
                    // restore cursor position
                    GUI.tv_sendreceive_send.Select(oldCursorPosition, 0);
                    // The caret's insert colour is reset so newly typed text is not green.
                    GUI.tv_sendreceive_send.SelectionBackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                ShowMessage("HighlightHex(): " + ex.ToString(), false);
            }
        }

        /// <summary>
        /// Highlight inputstring.
        /// </summary>
        /// <param name="txt">String to highlight</param>
        /// <param name="cl">Color to use for highlight</param>
        private void HighlightInputString(String txt, Color cl)
        {
            try
            {
                int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;

                // Escaped so the error token is matched literally. Every occurrence of it is
                // marked.
                Regex nregx = new Regex(Regex.Escape(txt));
                foreach (Match match in nregx.Matches(GUI.tv_sendreceive_send.Text))
                {
                    // mark text
                    GUI.tv_sendreceive_send.Select(match.Index, match.Value.Length);
                    GUI.tv_sendreceive_send.SelectionBackColor = cl;
                    // restore cursor position
                    GUI.tv_sendreceive_send.Select(oldCursorPosition, 0);
                    GUI.tv_sendreceive_send.SelectionBackColor = Color.White;
                }
            }
            catch (Exception ex)
            {
                ShowMessage("HighlightString(): " + ex.ToString(), false);
            }
        }

        /// <summary>
        /// Stops painting of the given window while many Select calls restyle it. Passing
        /// IntPtr.Zero unlocks it, which the finally block always does.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Highlight all words (READ / WRITE).
        /// </summary>
        /// <param name="txt">String to highlight</param>
        /// <param name="cl">Color to use for highlight</param>
        private void HighlightString(String txt, Color cl)
        {
            try
            {
                LockWindowUpdate(GUI.tv_datamonitor.Handle);
                int oldCursorPosition = GUI.tv_datamonitor.SelectionStart;

                // The pattern is not escaped. "READ " and "WRITE" contain no regex metacharacters.
                Regex nregx = new Regex(txt);
                foreach (Match match in nregx.Matches(GUI.tv_datamonitor.Text))
                {
                    // mark text and give timestamp another font and color
                    Font font = GUI.tv_datamonitor.SelectionFont;

                    GUI.tv_datamonitor.Select(match.Index, match.Value.Length);
                    GUI.tv_datamonitor.SelectionColor = cl;
                    GUI.tv_datamonitor.SelectionFont = new Font(font, FontStyle.Underline);


                    // The fixed 27 characters after the label are styled as the timestamp. A
                    // different timestamp format needs this count changed.
                    GUI.tv_datamonitor.Select(match.Index + match.Value.Length, 27);
                    GUI.tv_datamonitor.SelectionColor = Color.Gray;
                    GUI.tv_datamonitor.SelectionFont = new Font(font, FontStyle.Italic);

                    // restore cursor and saved font
                    GUI.tv_datamonitor.Select(oldCursorPosition, 0);
                    GUI.tv_datamonitor.SelectionColor = Color.Black;
                    GUI.tv_datamonitor.SelectionFont = font;
                }
            }
            catch (Exception ex)
            {
                ShowMessage("HighlightString(): " + ex.ToString(), false);
            }
            finally
            {
                LockWindowUpdate(IntPtr.Zero);
            }
        }

        /// <summary>
        /// Updates data of monitor textbox.
        /// </summary>
        private void UpdateData()
        {
            try
            {
                GUI.tv_datamonitor.Clear();
                // Rebuilds from liMonitor, showing only the directions whose checkbox is ticked.
                for (int i = 0; i < liMonitor.Count; i++)
                {
                    if (((GUI.cb_datamonitor_received.Checked == true) && (liMonitor[i].Direction.Contains("READ"))) ||
                        ((GUI.cb_datamonitor_transmitted.Checked == true) && (liMonitor[i].Direction.Contains("WRITE"))))
                    {
                        string txt = GetText(liMonitor[i]);
                        if ((!txt.Equals("")) && (txt.Length > 0))
                        {
                            if (!GUI.tv_datamonitor.Text.Equals(""))
                            {
                                GUI.tv_datamonitor.AppendText("\n");
                            }
                            GUI.tv_datamonitor.AppendText(txt);
                            // Highlighting rescans the whole box after each entry appended.
                            HighlightString("READ ", clRead);
                            HighlightString("WRITE", clWrite);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessage("UpdateData(): " + ex.ToString(), false);
            }
        }

        /// <summary>
        /// Add received data to monitor.
        /// </summary>
        /// <param name="data">Received data from device</param>
        public void AddReceivedData(Byte[] data)
        {
            MonitorData dat = new MonitorData();
            dat.Data = data.ToList();
            // The trailing space pads the label to five characters like "WRITE". Matching and
            // highlighting rely on "READ " with that space.
            dat.Direction = "READ ";
            dat.TimeStamp = Converts.getTimestampMonitor();
            liMonitor.Add(dat);

            // Entries are always stored but shown only if their filter is ticked, so ticking it
            // later reveals them.
            if (GUI.cb_datamonitor_received.Checked)
            {
                string txt = GetText(dat);
                if (!GUI.tv_datamonitor.Text.Equals(""))
                {
                    GUI.tv_datamonitor.AppendText("\n");
                }
                GUI.tv_datamonitor.AppendText(txt);
                HighlightString("READ ", clRead);
                HighlightString("WRITE", clWrite);
            }
        }

        /// <summary>
        /// Add transmitted data to monitor.
        /// </summary>
        /// <param name="data">Transmitted data to device</param>
        public void AddTransmittedData(Byte[] data)
        {
            MonitorData dat = new MonitorData();
            dat.Data = data.ToList();
            dat.Direction = "WRITE";
            dat.TimeStamp = Converts.getTimestampMonitor();
            liMonitor.Add(dat);

            if (GUI.cb_datamonitor_transmitted.Checked)
            {
                string txt = GetText(dat);
                if (!GUI.tv_datamonitor.Text.Equals(""))
                {
                    GUI.tv_datamonitor.AppendText("\n");
                }
                GUI.tv_datamonitor.AppendText(txt);
                HighlightString("READ ", clRead);
                HighlightString("WRITE", clWrite);
            }
        }

        /// <summary>
        /// Get the text which is to display from data struct.
        /// </summary>
        /// <param name="dat">Data struct with information about inputted data</param>
        /// <returns>Formatted string</returns>
        private string GetText(MonitorData dat)
        {
            string txt = "";
            // Index 0 and any unknown index fall through to ASCII.
            switch (GUI.cb_datamonitor.SelectedIndex)
            {
                case 1: //HEX
                    {
                        // Label, timestamp, newline, data and a trailing newline. Callers add "\n"
                        // between entries, leaving a blank line.
                        txt = dat.Direction + " (" + dat.TimeStamp + "):\n" + Converts.DataToHex(dat.Data) + "\n";
                        break;
                    }
                case 2: //DEC
                    {
                        txt = dat.Direction + " (" + dat.TimeStamp + "):\n" + Converts.DataToDec(dat.Data) + "\n";
                        break;
                    }
                case 3: //BIN
                    {
                        txt = dat.Direction + " (" + dat.TimeStamp + "):\n" + Converts.DataToBin(dat.Data) + "\n";
                        break;
                    }
                default: //ASCII
                    {
                        txt = dat.Direction + " (" + dat.TimeStamp + "):\n" + Converts.DataToAscii(dat.Data) + "\n";
                        break;
                    }
            }
            return txt;
        }

        /// <summary>
        /// Data is a list copied from the byte array by ToList.
        /// </summary>
        struct MonitorData
        {
            public string TimeStamp;
            public List<Byte> Data;
            public string Direction;
        }

        /// <summary>
        /// Send inputted data.
        /// </summary>
        private Int32 SendData()
        {
            try
            {
                int written = -1;

                return written;
            }
            catch (Exception ex)
            {
                // Exceptions are shown in the status line and reported as -1.
                ShowMessage("SendData(): " + ex.ToString(), false);
                return -1;
            }
        }

        /// <summary>
        /// Check if input is correct, valid data.
        /// </summary>
        /// <returns>Input is correct</returns>
        private bool CheckInput()
        {
            try
            {
                // Empty input fails silently, with no message.
                if (GUI.tv_sendreceive_send.Text.Equals(""))
                {
                    return false;
                }
                else if (GUI.cb_sendreceive_send.SelectedIndex == 1)
                {
                    // mark all occurences of "0x" within code - implies hex input
                    Regex nregx = new Regex("0x");
                    int oldCursorPosition = GUI.tv_sendreceive_send.SelectionStart;
                    string error = "";
                    // In mode 1 every "0x" must be followed by two hex digits. The first bad token
                    // becomes the error: "0xG1" gives "0xG", and "0x1G" gives "0x1G".
                    foreach (Match match in nregx.Matches(GUI.tv_sendreceive_send.Text))
                    {

                        try //check if number
                        {
                            if (!Converts.IsHex(GUI.tv_sendreceive_send.Text[match.Index + match.Value.Length]))
                            {
                                if (error.Equals(""))
                                {
                                    error = "0x";
                                }
                                error += GUI.tv_sendreceive_send.Text[match.Index + 2];
                            }
                            // Fewer than two characters after "0x", e.g. "0xA" of length 3, is an
                            // error.
                            if (GUI.tv_sendreceive_send.Text.Length < (match.Index + 4))
                            {
                                if (error.Equals(""))
                                {
                                    error = "0x";
                                }
                                error += GUI.tv_sendreceive_send.Text[match.Index + 2];
                                break;
                            }
                            else if (!Converts.IsHex(GUI.tv_sendreceive_send.Text[match.Index + match.Value.Length + 1]))
                            {
                                if (error.Equals(""))
                                {
                                    error = "0x";
                                    error += GUI.tv_sendreceive_send.Text[match.Index + 2];
                                }
                                error += GUI.tv_sendreceive_send.Text[match.Index + 3];
                            }

                            if (!error.Equals(""))
                            {
                                break;
                            }
                        }
                        catch
                        {
                            // An index past the end, e.g. input ending in "0x", reports just "0x".
                            error = "0x";
                            break;
                        }
                    }

                    if (!error.Equals(""))
                    {
                        ShowMessage("Invalid data input at '" + error + "'", false);
                        HighlightInputString(error, Color.Red);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
                else //as hex values
                {
                    // Hex mode needs an even count of hex digits, two per byte. "ABC" is rejected
                    // for odd length.
                    bool middleCheck = true;

                    if (GUI.tv_sendreceive_send.Text.Length % 2 == 0)
                    {
                        string content = GUI.tv_sendreceive_send.Text;
                        for (int i = content.Length - 1; i >= 0; i--)
                        {
                            if (!Converts.IsHex(content[i]))
                            {
                                middleCheck = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        middleCheck = false;
                    }

                    if (!middleCheck)
                    {
                        ShowMessage("Invalid hex data input", false);
                    }
                    return middleCheck;
                }
            }
            catch (Exception ex)
            {
                ShowMessage("CheckInput(): " + ex.ToString(), false);
                return false;
            }
        }

        private void OnRichTextBoxResized(object sender, EventArgs arguments)
        {
            // The "as" cast expects a RichTextBox sender.
            RichTextBox rtb = sender as RichTextBox;

            if (!rtb.Text.Equals("") && rtb.Text.Length > 0)
            {
                // Clearing and re-appending line by line refits the text after a resize; the text
                // ends with one newline however often it is refitted.
                string[] txt = rtb.Text.TrimEnd('\n').Split(new char[] { '\n' });
                rtb.Clear();
                foreach (string s in txt)
                {
                    rtb.AppendText(s + "\n");
                }
            }
            // Clear dropped all styling, so the labels are restyled.
            HighlightString("READ ", clRead);
            HighlightString("WRITE", clWrite);
        }

        private void OnResize(object sender, EventArgs arguments)
        {
            GUI.Refresh();
        }

        private void OnTextBoxResized(object sender, EventArgs arguments)
        {
            // Same refit for the plain TextBox. The "as" cast expects a TextBox sender.
            TextBox rtb = sender as TextBox;

            if (!rtb.Text.Equals("") && rtb.Text.Length > 0)
            {
                string[] txt = rtb.Text.TrimEnd('\n').Split(new char[] { '\n' });
                rtb.Clear();
                foreach (string s in txt)
                {
                    rtb.AppendText(s + "\n");
                }
            }
        }
    }
}
