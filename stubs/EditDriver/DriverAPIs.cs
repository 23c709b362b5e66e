// Stands in for the host's driver SDK: the property store of one driver. Keys read "[section],key";
// the values start as the driver's defaults, read from its .ini file.
using System.Collections.Generic;
using System.IO;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverAPIs
	{
		private readonly Dictionary<string, string> m_Defaults;
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public DriverAPIs(string strDefaultFile)
		{
			m_Defaults = ReadIni(strDefaultFile);
			foreach (KeyValuePair<string, string> kv in m_Defaults)
				m_Values[kv.Key] = kv.Value;
		}

		/// <summary>The stored value, or null for a key that is not held.</summary>
		public object this[string key]
		{
			get { object value; m_Values.TryGetValue(key, out value); return value; }
			set { m_Values[key] = value; }
		}

		public void GetDefaultProperty(string key, out string value)
		{
			m_Defaults.TryGetValue(key, out value);
		}

		/// <summary>Takes over every value that an .ini file written by Save holds.</summary>
		public void Load(string strFile)
		{
			foreach (KeyValuePair<string, string> kv in ReadIni(strFile))
				m_Values[kv.Key] = kv.Value;
		}

		/// <summary>Writes every value that is not null, one section per key prefix.</summary>
		public void Save(string strFile)
		{
			SortedDictionary<string, List<string>> sections = new SortedDictionary<string, List<string>>();
			foreach (KeyValuePair<string, object> kv in m_Values)
			{
				int comma = kv.Key.IndexOf("],");
				if (kv.Value == null || !kv.Key.StartsWith("[") || comma < 0) continue;
				string section = kv.Key.Substring(1, comma - 1);
				if (!sections.ContainsKey(section)) sections[section] = new List<string>();
				sections[section].Add(kv.Key.Substring(comma + 2) + "=" + kv.Value);
			}
			using (StreamWriter w = new StreamWriter(strFile))
			{
				foreach (KeyValuePair<string, List<string>> s in sections)
				{
					w.WriteLine("[" + s.Key + "]");
					foreach (string line in s.Value) w.WriteLine(line);
				}
			}
		}

		private static Dictionary<string, string> ReadIni(string strFile)
		{
			Dictionary<string, string> values = new Dictionary<string, string>();
			if (!File.Exists(strFile)) return values;
			string section = "";
			foreach (string raw in File.ReadAllLines(strFile))
			{
				string line = raw.Trim();
				int eq = line.IndexOf('=');
				if (line.StartsWith("[") && line.EndsWith("]"))
					section = line.Substring(1, line.Length - 2);
				else if (eq > 0 && !line.StartsWith(";"))
					values[string.Format("[{0}],{1}", section, line.Substring(0, eq).Trim())] = line.Substring(eq + 1).Trim();
			}
			return values;
		}
	}
}
