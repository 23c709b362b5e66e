// Stands in for the host's driver SDK: the class a driver derives from and the host calls.
using System;
using System.Collections.Generic;
using System.IO;

namespace BradeVel.BaseClasses.EditDriver
{
	public abstract class DriverProperty
	{
		private readonly Dictionary<UInt32, DriverAPIs> m_Apis = new Dictionary<UInt32, DriverAPIs>();

		public abstract IDriverControl NewGUI(UInt32 DriverID, string Group);

		/// <summary>The stored value of Key as a number; 0 when it is not held or not a number.</summary>
		public virtual UInt32 InQuiry(UInt32 DriverID, string Key)
		{
			UInt32 value;
			object stored = DriverAPIs(DriverID)[Key];
			return stored != null && UInt32.TryParse(stored.ToString(), out value) ? value : 0;
		}

		public virtual object GetPropertySummary(UInt32 DriverID, string strKey)
		{
			return null;
		}

		public virtual object GetPropertyName(uint DriverID)
		{
			return null;
		}

		public virtual object GetPropertyMakerName(uint DriverID)
		{
			return null;
		}

		/// <summary>The property store of one driver, its defaults read from the .ini file that
		/// bears the name of the driver's assembly and lies beside it.</summary>
		public DriverAPIs DriverAPIs(UInt32 DriverID)
		{
			DriverAPIs api;
			if (!m_Apis.TryGetValue(DriverID, out api))
			{
				string dll = GetType().Assembly.Location;
				api = new DriverAPIs(Path.ChangeExtension(dll, ".ini"));
				m_Apis[DriverID] = api;
			}
			return api;
		}
	}
}
