/*
 * Checks the driver's name and maker name, and that InQuiry reads a stored number back from the
 * store, so a stored "600" answers 600.
 */
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class DriverNameTests
	{
		[Fact]
		public void NameAndMakerNameComeFromTheStringResources()
		{
			DriverProperty driver = new DriverProperty();
			Assert.Equal("Modbus Slave", driver.GetPropertyName(1));
			Assert.Equal("Modbus", driver.GetPropertyMakerName(1));
		}

		[Fact]
		public void InQuiryIsAnsweredByTheSdkFromTheStore()
		{
			DriverProperty driver = new DriverProperty();
			driver.DriverAPIs(1)["[lan],myport"] = "600";
			Assert.Equal(600u, driver.InQuiry(1, "[lan],myport"));
		}
	}
}
