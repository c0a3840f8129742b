using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace BradeVel.Drivers.TORRITIA
{
	/// <summary>
	/// Signal-name lookup: lists the signals of the device type from the signal definition file
	/// and puts the chosen signal's number into the device editing screen's address.
	/// </summary>
	public class SignalName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lbSignal;
		private System.Windows.Forms.Button bnOK;
		private System.Windows.Forms.Button bnCancel;
		private DeviceControl m_control;
		// Number of each listed signal, in list order
		private ArrayList m_numbers = new ArrayList();

		public SignalName(DeviceControl control)
		{
			InitializeComponent();

			m_control = control;
			// One signal a line: its address as the driver writes it, a comma, its name
			Regex regex = new Regex("^" + Regex.Escape(control.strDeviceType) + "([0-9]+)$");
			foreach (string strLine in File.ReadAllLines(control.path))
			{
				int iComma = strLine.IndexOf(',');
				Match match = regex.Match(iComma < 0 ? "" : strLine.Substring(0, iComma).Trim());
				if (!match.Success)
					continue;
				m_numbers.Add(match.Groups[1].Value);
				lbSignal.Items.Add(match.Value + "  " + strLine.Substring(iComma + 1).Trim());
				if (match.Groups[1].Value == control.strAddress)
					lbSignal.SelectedIndex = lbSignal.Items.Count - 1;
			}
		}

		/// <summary>
		/// Required method for designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbSignal = new System.Windows.Forms.ListBox();
			this.bnOK = new System.Windows.Forms.Button();
			this.bnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbSignal
			// 
			this.lbSignal.Location = new System.Drawing.Point(8, 8);
			this.lbSignal.Name = "lbSignal";
			this.lbSignal.Size = new System.Drawing.Size(224, 160);
			this.lbSignal.TabIndex = 0;
			// 
			// bnOK
			// 
			this.bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.bnOK.Location = new System.Drawing.Point(76, 176);
			this.bnOK.Name = "bnOK";
			this.bnOK.Size = new System.Drawing.Size(75, 24);
			this.bnOK.TabIndex = 1;
			this.bnOK.Text = "OK";
			this.bnOK.Click += new System.EventHandler(this.bnOK_Click);
			// 
			// bnCancel
			// 
			this.bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bnCancel.Location = new System.Drawing.Point(157, 176);
			this.bnCancel.Name = "bnCancel";
			this.bnCancel.Size = new System.Drawing.Size(75, 24);
			this.bnCancel.TabIndex = 2;
			this.bnCancel.Text = "Cancel";
			// 
			// SignalName
			// 
			this.AcceptButton = this.bnOK;
			this.CancelButton = this.bnCancel;
			this.ClientSize = new System.Drawing.Size(240, 208);
			this.Controls.Add(this.bnCancel);
			this.Controls.Add(this.bnOK);
			this.Controls.Add(this.lbSignal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SignalName";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Signal name";
			this.ResumeLayout(false);

		}

		private void bnOK_Click(object sender, System.EventArgs e)
		{
			if (lbSignal.SelectedIndex >= 0)
				m_control.strAddress = (string)m_numbers[lbSignal.SelectedIndex];
		}
	}
}
