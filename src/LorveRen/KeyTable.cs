/*
 * Runs a keytable read or write on a background worker and shows its progress and outcome in a
 * fixed-size window. The constructor subscribes to the shared PKT_Device progress event and
 * disables Finish. In mode 0 it starts a worker that calls KeytableWrite or KeytableRead with a
 * path taken from the Device form. Progress events drive the bar and status label. On completion
 * Finish is re-enabled, the bar is hidden and a success or error icon is shown.
 */
using GALLARIA.EventArguments;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LorveRen
{
	public class KeyTable : Form
	{
		#region Delegates

		private delegate void OnProgressChangedHelper(object sender, OnProgressChanged e);

		#endregion Delegates

		#region Variables

		private readonly Device GUI;

		#endregion Variables

		public KeyTable(Device dev, int mode, bool down)
		{
			InitializeComponent();
			GUI = dev;

			// Equal minimum and maximum sizes pin the window to its designed size.
			MinimumSize = Size;
			MaximumSize = Size;
			MaximizeBox = false;
			MinimizeBox = false;

			bt_finish.Click += (o, e) => Close();
			// The handler is attached to the device object, which outlives this form, so it is
			// detached again on FormClosed.
			GUI.PKT_Device.OnProgressChanged += OnProgressChanged;
			FormClosed += (o, e) => GUI.PKT_Device.OnProgressChanged -= OnProgressChanged;
			// Closing is refused while bt_finish is disabled, so the window stays open until
			// RunWorkerCompleted re-enables it.
			FormClosing += (o, e) => e.Cancel = !bt_finish.Enabled;

			bt_finish.Enabled = false;

			if (mode == 0)
			{
				// The path is read here on the UI thread, so the worker thread never touches the
				// Device form's text boxes.
				var path = "";
				// -1 shows failure if the worker throws before assigning a result.
				var result = -1;
				if (down)
				{
					Text = "Write keytable...";
					path = GUI.tb_file_down.Text;
				}
				else
				{
					Text = "Read keytable...";
					path = GUI.tb_file_up.Text;
				}

				var backgroundWorker = new BackgroundWorker();
				// DoWork runs on a pool thread and writes the captured result. RunWorkerCompleted
				// reads that result afterwards on the UI thread.
				backgroundWorker.DoWork += (o, e) =>
				{
					if (down)
						result = GUI.PKT_Device.KeytableWrite(path);
					else
						result = GUI.PKT_Device.KeytableRead(path);
				};
				backgroundWorker.RunWorkerCompleted += (o, e) =>
				{
					bt_finish.Enabled = true;
					progressbar.Visible = false;
					// A non-negative result counts as success.
					ivResultTrue.Visible = result >= 0;
					ivResultFalse.Visible = result < 0;
				};
				backgroundWorker.RunWorkerAsync();
			}
		}

		private void OnProgressChanged(object sender, OnProgressChanged e)
		{
			// Progress events may arrive on the worker thread, so they are re-posted through the
			// Device form's thread.
			if (GUI.InvokeRequired)
			{
				var d = new OnProgressChangedHelper(OnProgressChanged);
				// Invoke blocks the calling thread until the UI thread has applied the update.
				// This keeps progress events in order.
				GUI.Invoke(d, new object[] { sender, e });
			}
			else
			{
				try
				{
					// A positive Step gives a determinate bar; zero or less switches to marquee. A
					// Value outside the bar's range throws, and the catch drops that update.
					if (e.Step > 0)
					{
						progressbar.Style = ProgressBarStyle.Blocks;
						progressbar.Value = e.Step;
					}
					else
					{
						progressbar.Style = ProgressBarStyle.Marquee;
					}
					tv_status.Text = e.StepInfo;
				}
				catch
				{ }
			}
		}

		#region Designer

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// true if managed resources should be disposed;
		/// otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyTable));
			this.gb_keytable_down = new System.Windows.Forms.GroupBox();
			this.ivResultTrue = new System.Windows.Forms.PictureBox();
			this.ivResultFalse = new System.Windows.Forms.PictureBox();
			this.progressbar = new System.Windows.Forms.ProgressBar();
			this.tv_status = new System.Windows.Forms.Label();
			this.bt_finish = new System.Windows.Forms.Button();
			this.gb_keytable_down.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ivResultTrue)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ivResultFalse)).BeginInit();
			this.SuspendLayout();
			// 
			// gb_keytable_down
			// 
			this.gb_keytable_down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gb_keytable_down.BackColor = System.Drawing.Color.Transparent;
			this.gb_keytable_down.Controls.Add(this.ivResultTrue);
			this.gb_keytable_down.Controls.Add(this.ivResultFalse);
			this.gb_keytable_down.Controls.Add(this.progressbar);
			this.gb_keytable_down.Controls.Add(this.tv_status);
			this.gb_keytable_down.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
			this.gb_keytable_down.Location = new System.Drawing.Point(5, 4);
			this.gb_keytable_down.Margin = new System.Windows.Forms.Padding(4);
			this.gb_keytable_down.Name = "gb_keytable_down";
			this.gb_keytable_down.Padding = new System.Windows.Forms.Padding(4);
			this.gb_keytable_down.Size = new System.Drawing.Size(535, 101);
			this.gb_keytable_down.TabIndex = 97;
			this.gb_keytable_down.TabStop = false;
			this.gb_keytable_down.Text = "Progress";
			// 
			// ivResultTrue
			// 
			this.ivResultTrue.Image = global::LorveRen.Properties.Resources.done;
			this.ivResultTrue.Location = new System.Drawing.Point(9, 60);
			this.ivResultTrue.Name = "ivResultTrue";
			this.ivResultTrue.Size = new System.Drawing.Size(28, 28);
			this.ivResultTrue.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ivResultTrue.TabIndex = 96;
			this.ivResultTrue.TabStop = false;
			this.ivResultTrue.Visible = false;
			// 
			// ivResultFalse
			// 
			this.ivResultFalse.Image = global::LorveRen.Properties.Resources.error;
			this.ivResultFalse.Location = new System.Drawing.Point(9, 60);
			this.ivResultFalse.Name = "ivResultFalse";
			this.ivResultFalse.Size = new System.Drawing.Size(28, 28);
			this.ivResultFalse.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.ivResultFalse.TabIndex = 95;
			this.ivResultFalse.TabStop = false;
			this.ivResultFalse.Visible = false;
			// 
			// progressbar
			// 
			this.progressbar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressbar.BackColor = System.Drawing.Color.White;
			this.progressbar.Location = new System.Drawing.Point(9, 25);
			this.progressbar.Margin = new System.Windows.Forms.Padding(4);
			this.progressbar.MarqueeAnimationSpeed = 10;
			this.progressbar.Name = "progressbar";
			this.progressbar.Size = new System.Drawing.Size(517, 28);
			this.progressbar.Step = 1;
			this.progressbar.TabIndex = 94;
			// 
			// tv_status
			// 
			this.tv_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tv_status.BackColor = System.Drawing.Color.Transparent;
			this.tv_status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
			this.tv_status.Location = new System.Drawing.Point(44, 60);
			this.tv_status.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.tv_status.Name = "tv_status";
			this.tv_status.Size = new System.Drawing.Size(482, 28);
			this.tv_status.TabIndex = 93;
			// 
			// bt_finish
			// 
			this.bt_finish.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.bt_finish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.bt_finish.Enabled = false;
			this.bt_finish.Location = new System.Drawing.Point(439, 113);
			this.bt_finish.Margin = new System.Windows.Forms.Padding(4);
			this.bt_finish.Name = "bt_finish";
			this.bt_finish.Size = new System.Drawing.Size(101, 29);
			this.bt_finish.TabIndex = 98;
			this.bt_finish.Text = "Finish";
			this.bt_finish.UseVisualStyleBackColor = true;
			// 
			// KeyTable
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(546, 150);
			this.Controls.Add(this.bt_finish);
			this.Controls.Add(this.gb_keytable_down);
			this.Font = new System.Drawing.Font("MS Reference Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(79)))), ((int)(((byte)(124)))), ((int)(((byte)(147)))));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "KeyTable";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "KeyTable";
			this.gb_keytable_down.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ivResultTrue)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ivResultFalse)).EndInit();
			this.ResumeLayout(false);

		}
		public System.Windows.Forms.GroupBox gb_keytable_down;
		public System.Windows.Forms.ProgressBar progressbar;

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Label tv_status;
		public System.Windows.Forms.Button bt_finish;
		public System.Windows.Forms.PictureBox ivResultFalse;
		public System.Windows.Forms.PictureBox ivResultTrue;

		#endregion Designer
	}
}
