/*
 * Maps each group name to the page that NewGUI builds and checks that a load from the store
 * succeeds. A group the driver does not know gives null, which DriverHost reports and skips.
 */
using System;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class NewGuiTests
	{
		[Theory]
		[InlineData("guiportsio", typeof(PortSIOControl))]
		[InlineData("guiportlan", typeof(PortLANControl))]
		[InlineData("guimachinesio", typeof(MachineControl))]
		[InlineData("guimachinelan", typeof(MachineControl))]
		[InlineData("guibitdevice", typeof(DeviceControl))]
		[InlineData("guiworddevice", typeof(DeviceControl))]
		[InlineData("guidsystemdevice", typeof(DeviceControl))]
		public void EachGroupGivesItsPageWhichLoadsFromTheStore(string group, Type page)
		{
			IDriverControl dc = new DriverProperty().NewGUI(1, group);
			Assert.IsType(page, dc);
			// UpdateData returns 0 when the load succeeds.
			Assert.Equal(0u, dc.UpdateData(false));
		}

		[Fact]
		public void AnUnknownGroupGivesNull()
		{
			Assert.Null(new DriverProperty().NewGUI(1, "guiwrong"));
		}
	}
}
