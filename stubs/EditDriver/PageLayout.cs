// Stands in for the host's driver SDK: how its base port pages lay out their rows.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	static class PageLayout
	{
		public const int RowHeight = 28;

		/// <summary>A row of the page: a label, the control at x, and a unit label where one is named.</summary>
		public static void AddRow(Control page, int nRow, string strLabel, string strTitle, Control ctl, int x, string strUnitName, string strUnit)
		{
			int y = nRow * RowHeight + 8;
			page.Controls.Add(NewLabel(strLabel, strTitle, new Point(8, y + 4), x - 10));
			if (ctl == null) return;
			ctl.Location = new Point(x, y);
			page.Controls.Add(ctl);
			if (strUnitName != null)
				page.Controls.Add(NewLabel(strUnitName, strUnit, new Point(ctl.Right + 6, y + 4), 40));
		}

		public static NumericUpDown NewSpin(string strName, int nMin, int nMax)
		{
			NumericUpDown spin = new NumericUpDown();
			spin.Name = strName;
			spin.Minimum = nMin;
			spin.Maximum = nMax;
			spin.Width = 70;
			return spin;
		}

		/// <summary>The default button in the right corner below the rows; the page ends under it.</summary>
		public static void AddDefaultButton(DriverControl page, int nRows, int nWidth)
		{
			Button bnDefault = new Button();
			bnDefault.Name = "bnDefault";
			bnDefault.Text = "Default";
			bnDefault.Size = new Size(90, 26);
			bnDefault.Location = new Point(nWidth - bnDefault.Width, nRows * RowHeight + 8);
			bnDefault.Click += delegate { page.EventDefault(); };
			page.Controls.Add(bnDefault);
			page.Size = new Size(nWidth, bnDefault.Bottom + 8);
		}

		private static Label NewLabel(string strName, string strText, Point location, int nWidth)
		{
			Label label = new Label();
			label.Name = strName;
			label.Text = strText;
			label.Location = location;
			label.Size = new Size(nWidth, 20);
			return label;
		}
	}
}
