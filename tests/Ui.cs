using System;
using System.Reflection;
using System.Windows.Forms;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	/// <summary>What a user does: a page shown in a window, and message boxes answered.</summary>
	static class Ui
	{
		/// <summary>Shows the page in a window, as the host does, so that its controls take clicks.</summary>
		public static T Show<T>(T page) where T : Control
		{
			Form form = new Form();
			form.Controls.Add(page);
			form.Show();
			return page;
		}

		/// <summary>Puts text into a spin's edit box as typing does; Mono's spin drops the first text
		/// set through its own Text after the program has written its value.</summary>
		public static void Type(NumericUpDown spin, string text)
		{
			foreach (Control box in spin.Controls)
				if (box is TextBox) box.Text = text;
		}

		/// <summary>Answers the message box that an action opens and gives its caption and text (null
		/// when none opened).</summary>
		public static string Answer(DialogResult answer, Action action)
		{
			string text = null;
			Timer timer = new Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name != "MessageBoxForm") continue;
					text = form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
					form.DialogResult = answer;
					break;
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return text;
		}
	}
}
