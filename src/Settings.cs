/*
 * Shows device settings and exchanges them with the owner through three events: onReadSettings
 * from the read button, and onApplySettings and onDefaultSettings from the apply and cancel
 * buttons. The owner fills the period and time zone lists through the write-only period and
 * time_zone properties. A user close hides the form, so the same instance and its subscribers are
 * reused. SetPosition sizes the form to its visible optional panels and centres it over a given
 * rectangle.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ConfigurationTool
{
	public partial class Settings : Form
	{
		public delegate void MethodContainer(object sender, EventArgs e);
		public event MethodContainer onApplySettings = null;
		public event MethodContainer onReadSettings = null;
		public event MethodContainer onDefaultSettings = null;
		public Settings()
		{
			InitializeComponent();
			// 198 is the base height that SetPosition adds the visible optional panels' heights
			// to.
			Height = 198;
		}

		public void SetPosition(Point location, Size size)
		{
			// A hidden form keeps its current size and position.
			if (this.Visible)
			{
				Height = 198 + 
					(panelAPN.Visible ? panelAPN.Height : 0) +
					(panelDNS.Visible ? panelDNS.Height : 0) +
					(panelPSM.Visible ? panelPSM.Height : 0) +
					(panelNetworkMode.Visible ? panelNetworkMode.Height : 0) +
					(panelActiveTime.Visible ? panelActiveTime.Height : 0) +
					(panelRegTime.Visible ? panelRegTime.Height : 0) +
					(panelBattery.Visible ? panelBattery.Height : 0) +
					(panelSensor.Visible ? panelSensor.Height : 0) + 
					(panelLeakage.Visible ? panelLeakage.Height : 0) + 
					(panelHostName.Visible ? panelHostName.Height : 0) + 
					(panelMotionSensorCalibration.Visible ? panelMotionSensorCalibration.Height : 0) + 
					(panelListenMode.Visible ? panelListenMode.Height : 0);
				// Integer centring, e.g. X=100, width 800, form 385 gives 100 + 415/2 = 307.
				Left = location.X + (size.Width - this.Width) / 2;
				Top = location.Y + (size.Height - this.Height) / 2;
				buttonApply.Focus();
			}
		}

		private void Settings_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling a user close keeps the form alive for reuse; other close reasons, such as
			// application exit, proceed.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				this.Hide();
				e.Cancel = true;
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			this.Close();
			// The event is raised after the form has already been hidden.
			onApplySettings(sender, e);
		}

		/// <summary>
		/// Maps minutes to the smallest list entry not below the value. Tests run from largest to
		/// smallest, so the last match wins: 45 passes the 60 test (index 8) and fails the 30 test,
		/// leaving "1 час". Values above 1440 leave the selection unchanged.
		/// </summary>
		public ushort period
		{
			set
			{
				if (value <= 1440)
				{
					DevicePeriod_m.SelectedIndex = 20;
				}
				if (value <= 720)
				{
					DevicePeriod_m.SelectedIndex = 19;
				}
				if (value <= 660)
				{
					DevicePeriod_m.SelectedIndex = 18;
				}
				if (value <= 600)
				{
					DevicePeriod_m.SelectedIndex = 17;
				}
				if (value <= 540)
				{
					DevicePeriod_m.SelectedIndex = 16;
				}
				if (value <= 480)
				{
					DevicePeriod_m.SelectedIndex = 15;
				}
				if (value <= 420)
				{
					DevicePeriod_m.SelectedIndex = 14;
				}
				if (value <= 360)
				{
					DevicePeriod_m.SelectedIndex = 13;
				}
				if (value <= 300)
				{
					DevicePeriod_m.SelectedIndex = 12;
				}
				if (value <= 240)
				{
					DevicePeriod_m.SelectedIndex = 11;
				}
				if (value <= 180)
				{
					DevicePeriod_m.SelectedIndex = 10;
				}
				if (value <= 120)
				{
					DevicePeriod_m.SelectedIndex = 9;
				}
				if (value <= 60)
				{
					DevicePeriod_m.SelectedIndex = 8;
				}
				if (value <= 30)
				{
					DevicePeriod_m.SelectedIndex = 7;
				}
				if (value <= 15)
				{
					DevicePeriod_m.SelectedIndex = 6;
				}
				if (value <= 10)
				{
					DevicePeriod_m.SelectedIndex = 5;
				}
				if (value <= 5)
				{
					DevicePeriod_m.SelectedIndex = 4;
				}
				if (value <= 4)
				{
					DevicePeriod_m.SelectedIndex = 3;
				}
				if (value <= 3)
				{
					DevicePeriod_m.SelectedIndex = 2;
				}
				if (value <= 2)
				{
					DevicePeriod_m.SelectedIndex = 1;
				}
				if (value <= 1)
				{
					DevicePeriod_m.SelectedIndex = 0;
				}
			}
		}

		public sbyte time_zone
		{
			set
			{
				if (value >= -12 && value <= 12)
				{
					// Index 0 is UTC+12, so +3 gives 9 and -5 gives 17; out-of-range values leave
					// the selection.
					DeviceTimeZone.SelectedIndex = 12 - value;
				}
			}
		}

		private void PSM_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void buttonRead_Click(object sender, EventArgs e)
		{
			onReadSettings(sender, e);
		}

		private void buttonDefault_Click(object sender, EventArgs e)
		{
			this.Close();
			onDefaultSettings(sender, e);
		}
	}
}
