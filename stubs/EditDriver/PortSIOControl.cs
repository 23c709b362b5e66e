// Stands in for the host's driver SDK: the base serial port page, with the controls that a driver
// looks up by name. Rows from the top: interface, speed, data bits, parity, stop bits, flow,
// timeout, station, send delay, retries; the default button below them.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		private const int RowHeight = 28;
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
			AddRow(null, "Timeout", "lbTimeout", Spin("udTimeout", 1, 255), "lbTimeout1", "s");
			AddRow(null, "Station", "lbStation", Spin("udStation", 0, 255), null, null);
			AddRow("[sio],txwait", "Send delay", "lbTxWait", Spin("udTxWait", 0, 255), "lbTxWait1", "ms");
			AddRow(null, "Retries", "lbRetry", Spin("udRetry", 0, 255), null, null);

			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(90, 26);
			bnDefault.Location = new Point(470 - bnDefault.Width, m_nRow * RowHeight + 8);
			bnDefault.Click += delegate { EventDefault(); };
			Controls.Add(bnDefault);
			Size = new Size(470, bnDefault.Bottom + 8);
		}

		/// <summary>Called by a driver once it has laid out its own controls; this replacement has
		/// no further settings to prepare.</summary>
		public void InitializeVccSetting()
		{
		}

		private static NumericUpDown Spin(string strName, int nMin, int nMax)
		{
			NumericUpDown spin = new NumericUpDown();
			spin.Name = strName;
			spin.Minimum = nMin;
			spin.Maximum = nMax;
			spin.Width = 70;
			return spin;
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
			int y = m_nRow++ * RowHeight + 8;
			Label label = new Label();
			label.Name = strLabel;
			label.Text = strTitle;
			label.Location = new Point(8, y + 4);
			label.Size = new Size(110, 20);
			Controls.Add(label);
			ctl.Location = new Point(120, y);
			Controls.Add(ctl);
			if (strUnitName != null)
			{
				Label unit = new Label();
				unit.Name = strUnitName;
				unit.Text = strUnit;
				unit.Location = new Point(ctl.Right + 6, y + 4);
				unit.Size = new Size(40, 20);
				Controls.Add(unit);
			}
			if (strKey != null) m_TitleTbl[strKey] = strTitle;
		}
	}
}
