// Stands in for the host's driver SDK: what a driver's NewGUI hands to the host.
using System;

namespace BradeVel.BaseClasses.EditDriver
{
	public interface IDriverControl
	{
		UInt32 UpdateData(bool bSave);
	}
}
