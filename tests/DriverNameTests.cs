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
	}
}
