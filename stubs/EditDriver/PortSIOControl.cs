// Stands in for the host's driver SDK: the base serial port page, with the controls that a driver
// looks up by name. Rows from the top: interface, speed, data bits, parity, stop bits, flow,
// timeout, station, send delay, retries; the default button below them.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		private int m_nRow;

		public PortSIOControl()
		{
			AddRadios("[sio],siotype", "Interface", new[] { "rdRS232c", "RS-232C", "rdRS422_2", "RS-422 2-wire", "rdRS422_4", "RS-422 4-wire" });
			ComboBox cbSpeed = new ComboBox();
			cbSpeed.Name = "cbSpeed";
			cbSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
			AddRow("[sio],speed", "Speed", "lbSpeed", cbSpeed, null, null);
			AddRadios("[sio],length", "Data bits", new[] { "rdLength7", "7", "rdLength8", "8" });
			AddRadios("[sio],parity", "Parity", new[] { "rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd" });
			AddRadios("[sio],stop", "Stop bits", new[] { "rdStop1", "1", "rdStop2", "2" });
			AddRadios("[sio],flow", "Flow control", new[] { "rdFlowNone", "None", "rdFlowEr", "ER (DTR)", "rdFlowXONXOFF", "XON/XOFF" });
			AddRow(null, "Timeout", "lbTimeout", PageLayout.NewSpin("udTimeout", 1, 255), "lbTimeout1", "s");
			AddRow(null, "Station", "lbStation", PageLayout.NewSpin("udStation", 0, 255), null, null);
			AddRow("[sio],txwait", "Send delay", "lbTxWait", PageLayout.NewSpin("udTxWait", 0, 255), "lbTxWait1", "ms");
			AddRow(null, "Retries", "lbRetry", PageLayout.NewSpin("udRetry", 0, 255), null, null);
			PageLayout.AddDefaultButton(this, m_nRow, 470);
		}

		/// <summary>Called by a driver once it has laid out its own controls; this replacement has
		/// no further settings to prepare.</summary>
		public void InitializeVccSetting()
		{
		}

		/// <summary>A row of radios in a panel of their own, so that they exclude each other only
		/// within the row; names and texts alternate.</summary>
		private void AddRadios(string strKey, string strTitle, string[] radios)
		{
			Panel panel = new Panel();
			panel.Size = new Size(340, 24);
			for (int i = 0; i < radios.Length; i += 2)
			{
				RadioButton radio = new RadioButton();
				radio.Name = radios[i];
				radio.Text = radios[i + 1];
				radio.Location = new Point(i / 2 * 112, 0);
				radio.Size = new Size(110, 24);
				panel.Controls.Add(radio);
			}
			AddRow(strKey, strTitle, "lb" + radios[0], panel, null, null);
		}

		private void AddRow(string strKey, string strTitle, string strLabel, Control ctl, string strUnitName, string strUnit)
		{
			PageLayout.AddRow(this, m_nRow++, strLabel, strTitle, ctl, 120, strUnitName, strUnit);
			if (strKey != null) m_TitleTbl[strKey] = strTitle;
		}
	}
}
