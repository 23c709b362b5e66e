// Stands in for the host's driver SDK: the base LAN port page, with the controls that a driver
// looks up by name. Rows from the top: own port, label3, timeout, retries, send delay; the
// default button below them.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortLANControl : DriverControl
	{
		public PortLANControl()
		{
			AddRow(0, "label1", "Own port number", "udMyPort", 65535, null, null);
			AddRow(1, "label3", "Station number", null, 0, null, null);
			AddRow(2, "label9", "Timeout", "udTimeout", 255, null, null);
			AddRow(3, "label10", "Retries", "udRetry", 255, null, null);
			AddRow(4, "label7", "Send delay", "udTxWait", 9999, "label4", "ms");
			m_TitleTbl["[lan],myport"] = "Own port number";
			m_TitleTbl["[lan],txwait"] = "Send delay";

			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(90, 26);
			bnDefault.Location = new Point(410 - bnDefault.Width, 5 * 28 + 8);
			bnDefault.Click += delegate { EventDefault(); };
			Controls.Add(bnDefault);
			Size = new Size(410, bnDefault.Bottom + 8);
		}

		private void AddRow(int nRow, string strLabel, string strTitle, string strSpin, int nMax, string strUnitName, string strUnit)
		{
			int y = nRow * 28 + 8;
			Label label = new Label();
			label.Name = strLabel;
			label.Text = strTitle;
			label.Location = new Point(8, y + 4);
			label.Size = new Size(140, 20);
			Controls.Add(label);
			if (strSpin == null) return;
			NumericUpDown spin = new NumericUpDown();
			spin.Name = strSpin;
			spin.Maximum = nMax;
			spin.Location = new Point(150, y);
			spin.Width = 70;
			Controls.Add(spin);
			if (strUnitName == null) return;
			Label unit = new Label();
			unit.Name = strUnitName;
			unit.Text = strUnit;
			unit.Location = new Point(226, y + 4);
			unit.Size = new Size(40, 20);
			Controls.Add(unit);
		}
	}
}
