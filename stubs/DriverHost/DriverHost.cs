// Stands in for the host HMI editor. It loads MOD_SLAV.dll from its own folder as the host loads a
// driver, keeps the driver's property store in driver.ini in the working directory and:
//   DriverHost GROUP...      shows one page per group as tabs; OK saves, Cancel stores nothing
//   DriverHost summary KEY...  prints the summary lines of each KEY, asked of one driver in turn
//   DriverHost inquiry KEY   prints InQuiry(DriverID, KEY)
//   DriverHost name          prints the driver's name and its maker's name
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

static class DriverHost
{
	const UInt32 DriverID = 1;
	const string StoreFile = "driver.ini";

	[STAThread]
	static int Main(string[] args)
	{
		string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MOD_SLAV.dll");
		Type type = Assembly.LoadFrom(dll).GetTypes().First(t => t.IsSubclassOf(typeof(DriverProperty)) && !t.IsAbstract);
		DriverProperty driver = (DriverProperty)Activator.CreateInstance(type);
		DriverAPIs store = driver.DriverAPIs(DriverID);
		if (File.Exists(StoreFile)) store.Load(StoreFile);

		if (args.Length == 1 && args[0] == "name")
		{
			Console.WriteLine(driver.GetPropertyName(DriverID));
			Console.WriteLine(driver.GetPropertyMakerName(DriverID));
			return 0;
		}
		if (args.Length >= 2 && args[0] == "summary")
		{
			int exit = 0;
			foreach (string key in args.Skip(1))
			{
				var summary = driver.GetPropertySummary(DriverID, key) as IEnumerable<KeyValuePair<string, string>>;
				if (summary == null)
				{
					Console.WriteLine("no summary for " + key);
					exit = 1;
					continue;
				}
				Console.WriteLine(key);
				foreach (var line in summary) Console.WriteLine(line.Key + ": " + line.Value);
			}
			return exit;
		}
		if (args.Length == 2 && args[0] == "inquiry")
		{
			Console.WriteLine(driver.InQuiry(DriverID, args[1]));
			return 0;
		}

		List<IDriverControl> pages = new List<IDriverControl>();
		TabControl tabs = new TabControl { Dock = DockStyle.Fill };
		foreach (string group in args)
		{
			IDriverControl page = driver.NewGUI(DriverID, group);
			if (page == null)
			{
				Console.WriteLine("the driver does not handle group " + group);
				continue;
			}
			TabPage tab = new TabPage(group) { AutoScroll = true };
			tab.Controls.Add((Control)page);
			tabs.TabPages.Add(tab);
			page.UpdateData(false);
			pages.Add(page);
		}
		if (pages.Count == 0) return 1;

		Form dialog = new Form { Text = "Driver properties", FormBorderStyle = FormBorderStyle.FixedDialog };
		int width = pages.Max(p => ((Control)p).Width), height = pages.Max(p => ((Control)p).Height);
		dialog.ClientSize = new Size(width + 24, height + 80);
		Button ok = new Button { Text = "OK", Size = new Size(80, 26) };
		Button cancel = new Button { Text = "Cancel", Size = new Size(80, 26) };
		Panel bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
		ok.Location = new Point(dialog.ClientSize.Width - 180, 7);
		cancel.Location = new Point(dialog.ClientSize.Width - 92, 7);
		bottom.Controls.Add(ok);
		bottom.Controls.Add(cancel);
		dialog.Controls.Add(tabs);
		dialog.Controls.Add(bottom);
		dialog.CancelButton = cancel;
		cancel.Click += (s, e) => dialog.Close();
		ok.Click += (s, e) =>
		{
			foreach (IDriverControl page in pages)
				if (page.UpdateData(true) != 0) return;
			store.Save(StoreFile);
			Console.Write(File.ReadAllText(StoreFile));
			dialog.Close();
		};
		Application.Run(dialog);
		return 0;
	}
}
