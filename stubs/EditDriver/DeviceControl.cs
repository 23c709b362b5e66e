// Stands in for the host's device page, which the host itself fills with its device settings;
// this replacement only shows which device group it was built for.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DeviceControl : DriverControl
	{
		private readonly Label m_Label = new Label();

		public DeviceControl()
		{
			m_Label.Location = new Point(8, 8);
			m_Label.Size = new Size(390, 40);
			Controls.Add(m_Label);
			Size = new Size(410, 56);
		}

		public override uint DoDataExchange(bool bSave)
		{
			m_Label.Text = "Device settings of group " + Group + " are kept by the host.";
			return 0;
		}
	}
}
