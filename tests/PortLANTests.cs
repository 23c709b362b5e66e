/*
 * Checks the LAN port page built over a store that holds send delay 12 and slave address 17. It
 * tests what a save writes, how the slave address spin steps, which texts the spin rejects when
 * left, and which send delay texts leave the store unchanged.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class PortLANTests
	{
		readonly DriverProperty driver = new DriverProperty();
		readonly DriverAPIs store;
		readonly PortLANControl page;
		readonly NumericUpDown slave;

		public PortLANTests()
		{
			store = driver.DriverAPIs(1);
			store["[lan],txwait"] = "12";
			store["[lan],SlvAddr"] = "17";
			page = Ui.Show((PortLANControl)driver.NewGUI(1, "guiportlan"));
			page.UpdateData(false);
			slave = (NumericUpDown)page.ControlGet("udSlaveAddr");
		}

		[Fact]
		public void ChangedPortDelayAndSlaveAddressAreSaved()
		{
			((NumericUpDown)page.ControlGet("udMyPort")).Value = 600;
			((NumericUpDown)page.ControlGet("udTxWait")).Value = 20;
			slave.Value = 200;
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("600", store["[lan],myport"]);
			Assert.Equal("20", store["[lan],txwait"]);
			Assert.Equal("200", store["[lan],SlvAddr"]);
		}

		[Fact]
		public void TheSlaveAddressSpinSkips248To254BothWays()
		{
			slave.Value = 247;
			// A step up from 247 lands on 255, and a step down from 255 returns to 247, passing
			// over the values in between.
			slave.UpButton();
			Assert.Equal(255m, slave.Value);
			slave.DownButton();
			Assert.Equal(247m, slave.Value);
		}

		[Fact]
		public void AnArrowOnAClearedSlaveAddressSteps()
		{
			Ui.Type(slave, "");
			slave.DownButton();
			// Clearing the text does not reset the base of the step: from the stored 17, one step
			// down gives 16.
			Assert.Equal(16m, slave.Value);
		}

		[Fact]
		public void LeavingTheSlaveAddressRejects250AndKeeps255()
		{
			slave.Text = "250";
			string message = Ui.Answer(DialogResult.OK, () => page.CheckSpin(slave));
			Assert.Contains("1 - 247, 255", message);
			// The rejected spin is reloaded from the store, which still holds 17.
			Assert.Equal("17", slave.Text);

			slave.Text = "255";
			Assert.Null(Ui.Answer(DialogResult.OK, () => page.CheckSpin(slave)));
			Assert.Equal("255", slave.Text);
		}

		[Fact]
		public void ASendDelayThatIsEmptyOrOfMoreThanThreeDigitsOrAbove255RevertsOnSave()
		{
			NumericUpDown delay = (NumericUpDown)page.ControlGet("udTxWait");
			Ui.Type(delay, "");
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("12", store["[lan],txwait"]);

			// 1000 has four digits, and 300 has three but lies above 255; neither replaces the
			// stored 12.
			delay.Text = "1000";
			page.UpdateData(true);
			Assert.Equal("12", store["[lan],txwait"]);

			delay.Text = "300";
			page.UpdateData(true);
			Assert.Equal("12", store["[lan],txwait"]);
		}
	}
}
