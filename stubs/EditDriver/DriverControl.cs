// Stands in for the host's driver SDK: the base of every property page. It exchanges the page's
// controls with the driver's property store (DDX), collects summaries and checks spins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverControl : UserControl, IDriverControl
	{
		protected DriverAPIs m_api;
		/// <summary>Property key to the title shown in a summary.</summary>
		protected Hashtable m_TitleTbl = new Hashtable();
		/// <summary>Control to the property key it was exchanged with.</summary>
		protected Hashtable m_Event = new Hashtable();
		protected bool m_IsSummary;
		protected ResourceManager m_rmString = new ResourceManager("BradeVel.BaseClasses.EditDriver.Strings", typeof(DriverControl).Assembly);
		private readonly List<KeyValuePair<string, string>> m_Summary = new List<KeyValuePair<string, string>>();

		public DriverAPIs DriverAPIs
		{
			set { m_api = value; }
		}

		public string Group { get; set; }

		public virtual UInt32 DoDataExchange(bool bSave)
		{
			return 0;
		}

		public UInt32 UpdateData(bool bSave)
		{
			return DoDataExchange(bSave);
		}

		/// <summary>Loads the page in summary mode and gives its (title, value) pairs.</summary>
		public object GetSummary()
		{
			m_Summary.Clear();
			m_IsSummary = true;
			try
			{
				UpdateData(false);
			}
			finally
			{
				m_IsSummary = false;
			}
			return new List<KeyValuePair<string, string>>(m_Summary);
		}

		/// <summary>One line per title: a later value for a title takes the place of the earlier one.</summary>
		protected void AddSummary(string strTitle, string strValue)
		{
			KeyValuePair<string, string> line = new KeyValuePair<string, string>(strTitle, strValue);
			int index = m_Summary.FindIndex(l => l.Key == strTitle);
			if (index < 0) m_Summary.Add(line);
			else m_Summary[index] = line;
		}

		public Control ControlGet(string strName)
		{
			Control[] found = Controls.Find(strName, true);
			return found.Length > 0 ? found[0] : null;
		}

		public void ControlShow(string strName, bool bShow)
		{
			ControlGet(strName).Visible = bShow;
		}

		public void ControlEnable(string strName, bool bEnable)
		{
			ControlGet(strName).Enabled = bEnable;
		}

		/// <summary>The stored value of a key, filled from the default when the store lacks it;
		/// null when neither has it.</summary>
		private string LoadValue(Control ctl, string strKey)
		{
			m_Event[ctl] = strKey;
			if (m_api[strKey] == null) SetDefault(strKey);
			return m_api[strKey] == null ? null : m_api[strKey].ToString();
		}

		private void SetDefault(string strKey)
		{
			string strDefault;
			m_api.GetDefaultProperty(strKey, out strDefault);
			m_api[strKey] = strDefault;
		}

		/// <summary>Whether text is a number within the spin's range, given in value.</summary>
		private static bool InRange(NumericUpDown spin, string strText, out decimal value)
		{
			return decimal.TryParse(strText, out value) && spin.Minimum <= value && value <= spin.Maximum;
		}

		private void AddLoadSummary(string strKey, string strValue)
		{
			if (m_IsSummary && m_TitleTbl[strKey] != null)
				AddSummary(m_TitleTbl[strKey].ToString(), strValue);
		}

		public void DDX_Text(bool bSave, Control ctl, string strKey)
		{
			if (bSave)
			{
				m_Event[ctl] = strKey;
				m_api[strKey] = ctl.Text;
				return;
			}
			string strValue = LoadValue(ctl, strKey);
			if (strValue == null) return;
			ctl.Text = strValue;
			NumericUpDown spin = ctl as NumericUpDown;
			decimal value;
			if (spin != null && InRange(spin, strValue, out value))
				spin.Value = value;
			AddLoadSummary(strKey, ctl.Text);
		}

		public void DDX_Radio(bool bSave, Control ctl, string strKey, string strValue)
		{
			RadioButton radio = (RadioButton)ctl;
			if (bSave)
			{
				m_Event[ctl] = strKey;
				if (radio.Checked) m_api[strKey] = strValue;
				return;
			}
			string strStored = LoadValue(ctl, strKey);
			if (strStored == null) return;
			radio.Checked = strStored == strValue;
			if (radio.Checked) AddLoadSummary(strKey, radio.Text);
		}

		public void DDX_Radio(bool bSave, string strName, string strKey, string strValue)
		{
			DDX_Radio(bSave, ControlGet(strName), strKey, strValue);
		}

		public void DDX_Check(bool bSave, Control ctl, string strKey)
		{
			CheckBox check = (CheckBox)ctl;
			if (bSave)
			{
				m_Event[ctl] = strKey;
				m_api[strKey] = check.Checked ? "1" : "0";
				return;
			}
			string strStored = LoadValue(ctl, strKey);
			if (strStored == null) return;
			check.Checked = strStored == "1";
			AddLoadSummary(strKey, check.Checked ? "ON" : "OFF");
		}

		public void DDX_Check(bool bSave, string strName, string strKey)
		{
			DDX_Check(bSave, ControlGet(strName), strKey);
		}

		/// <summary>The combo's item i stands for values[i] in the store.</summary>
		public void DDX_Combo(bool bSave, string strName, string strKey, params string[] values)
		{
			ComboBox combo = (ComboBox)ControlGet(strName);
			if (bSave)
			{
				m_Event[combo] = strKey;
				if (combo.SelectedIndex >= 0) m_api[strKey] = values[combo.SelectedIndex];
				return;
			}
			int index = Array.IndexOf(values, LoadValue(combo, strKey));
			if (index < 0 || index >= combo.Items.Count) return;
			combo.SelectedIndex = index;
			AddLoadSummary(strKey, combo.Text);
		}

		/// <summary>Asks, then sets every key the page exchanges back to its default and reloads
		/// the page; 0 when done, 1 when the user cancelled.</summary>
		public virtual uint EventDefault()
		{
			if (DialogResult.OK != MessageBox.Show(this, m_rmString.GetString("QuestionDefault"), m_rmString.GetString("TitleDefault"),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
			{
				return 1;
			}
			foreach (string strKey in new ArrayList(m_Event.Values))
				SetDefault(strKey);
			UpdateData(false);
			return 0;
		}

		public void CheckSpin(object sender)
		{
			if (sender is NumericUpDown) EventLeaveSpin(sender);
		}

		/// <summary>A spin left with text that is no number or lies outside its range shows the
		/// range error and gets its stored value back; false then.</summary>
		public virtual bool EventLeaveSpin(object sender)
		{
			NumericUpDown spin = (NumericUpDown)sender;
			decimal value;
			if (InRange(spin, spin.Text, out value))
				return true;
			ShowRangeError(string.Format(GetRangeFormat(), spin.Minimum, spin.Maximum));
			if (m_Event[sender] != null)
				DDX_Text(false, spin, m_Event[sender].ToString());
			return false;
		}

		public string GetRangeFormat()
		{
			return "{0} - {1}";
		}

		public void ShowRangeError(string strRange)
		{
			MessageBox.Show(this, m_rmString.GetString("MsgRange1") + "\n" + strRange, m_rmString.GetString("TitleRange"),
				MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}

		/// <summary>A spin placed directly on the page is checked when it is left.</summary>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is NumericUpDown)
				e.Control.Leave += delegate (object sender, EventArgs args) { CheckSpin(sender); };
		}
	}
}
