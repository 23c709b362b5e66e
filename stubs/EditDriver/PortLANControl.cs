// Stands in for the host's driver SDK: the base LAN port page, with the controls that a driver
// looks up by name. Rows from the top: own port, label3, timeout, retries, send delay; the
// default button below them.
namespace BradeVel.BaseClasses.EditDriver
{
	public class PortLANControl : DriverControl
	{
		public PortLANControl()
		{
			PageLayout.AddRow(this, 0, "label1", "Own port number", PageLayout.NewSpin("udMyPort", 0, 65535), 150, null, null);
			PageLayout.AddRow(this, 1, "label3", "Station number", null, 150, null, null);
			PageLayout.AddRow(this, 2, "label9", "Timeout", PageLayout.NewSpin("udTimeout", 0, 255), 150, null, null);
			PageLayout.AddRow(this, 3, "label10", "Retries", PageLayout.NewSpin("udRetry", 0, 255), 150, null, null);
			PageLayout.AddRow(this, 4, "label7", "Send delay", PageLayout.NewSpin("udTxWait", 0, 9999), 150, "label4", "ms");
			m_TitleTbl["[lan],myport"] = "Own port number";
			m_TitleTbl["[lan],txwait"] = "Send delay";
			PageLayout.AddDefaultButton(this, 5, 410);
		}
	}
}
