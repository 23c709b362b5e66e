/*
 * Checks the serial port page. The speed combo and parity radios are saved as stored codes, the
 * send delay spin has a minimum that follows from them, and the chTxWaitDef box, saved as
 * DefTxVal, tracks whether the delay sits at that minimum.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class PortSIOTests
	{
		readonly DriverProperty driver = new DriverProperty();
		readonly DriverAPIs store;
		readonly PortSIOControl page;

		public PortSIOTests()
		{
			store = driver.DriverAPIs(1);
			page = Ui.Show((PortSIOControl)driver.NewGUI(1, "guiportsio"));
			page.UpdateData(false);
		}

		T Get<T>(string name) where T : Control
		{
			return (T)page.ControlGet(name);
		}

		[Fact]
		public void ChangedSpeedAndParityAreSavedWithTheirMinimumDelay()
		{
			Get<ComboBox>("cbSpeed").SelectedIndex = 2;
			// PerformClick checks the radio, so the save stores that radio's value.
			Get<RadioButton>("rdParityNone").PerformClick();
			Assert.Equal(0u, page.UpdateData(true));
			Assert.Equal("0096", store["[sio],speed"]);
			Assert.Equal("1", store["[sio],parity"]);
			Assert.Equal("4", store["[sio],txwait"]);
			Assert.Equal("1", store["[sio],DefTxVal"]);
		}

		[Fact]
		public void TheMinimumDelayIsRoundedUp()
		{
			Get<ComboBox>("cbSpeed").SelectedIndex = 0;
			Get<RadioButton>("rdParityNone").PerformClick();
			Assert.Equal(15m, Get<NumericUpDown>("udTxWait_L").Value);
		}

		[Theory]
		[InlineData("0096", "1", 4)]
		// A speed code not in the list counts as 19200, and the load raises the field to its minimum.
		[InlineData("0012", "2", 3)]
		public void AStoredMinimumDelayLoadsCheckedAndAStepAfterTheLoadUnchecksIt(string speed, string parity, int txwait)
		{
			store["[sio],speed"] = speed;
			store["[sio],parity"] = parity;
			store["[sio],txwait"] = txwait.ToString();
			PortSIOControl loaded = Ui.Show((PortSIOControl)driver.NewGUI(1, "guiportsio"));
			loaded.UpdateData(false);
			CheckBox box = (CheckBox)loaded.ControlGet("chTxWaitDef");
			NumericUpDown delay = (NumericUpDown)loaded.ControlGet("udTxWait_L");
			Assert.True(box.Checked);
			// The stored delay equals the minimum, so the box loads checked.
			Assert.Equal(txwait, delay.Value);
			loaded.UpdateData(true);
			Assert.Equal("1", store["[sio],DefTxVal"]);
			delay.UpButton();
			Assert.False(box.Checked);
		}

		[Fact]
		public void AManualDelayUnchecksTheBoxAndIsRaisedToTheMinimumOnSave()
		{
			// 2 lies below the minimum of 3 at the default speed. The manual change clears the
			// box, so DefTxVal is saved as 0.
			Get<NumericUpDown>("udTxWait_L").Value = 2;
			Assert.False(Get<CheckBox>("chTxWaitDef").Checked);
			page.UpdateData(true);
			Assert.Equal("3", store["[sio],txwait"]);
			Assert.Equal("0", store["[sio],DefTxVal"]);

			Get<NumericUpDown>("udTxWait_L").Value = 9;
			// The spin is set to 9 first and then cleared, and the save keeps the 3 written
			// earlier rather than 9 or an empty value.
			Ui.Type(Get<NumericUpDown>("udTxWait_L"), "");
			page.UpdateData(true);
			Assert.Equal("3", store["[sio],txwait"]);
		}

		[Fact]
		public void DefaultButtonCancelKeepsThePageAndOkRestoresTheDefaults()
		{
			Get<ComboBox>("cbSpeed").SelectedIndex = 2;
			Get<NumericUpDown>("udTxWait_L").Value = 20;
			// Cancel on the default question leaves both changed controls as they are.
			Ui.Answer(DialogResult.Cancel, () => Get<Button>("bnDefault").PerformClick());
			Assert.Equal(2, Get<ComboBox>("cbSpeed").SelectedIndex);
			Assert.Equal(20m, Get<NumericUpDown>("udTxWait_L").Value);

			Ui.Answer(DialogResult.OK, () => Get<Button>("bnDefault").PerformClick());
			// OK resets the page to its defaults: index 3 stores "0192", and the delay sits at its
			// minimum of 3 with the box checked.
			Assert.Equal(3, Get<ComboBox>("cbSpeed").SelectedIndex);
			Assert.True(Get<CheckBox>("chTxWaitDef").Checked);
			Assert.Equal(3m, Get<NumericUpDown>("udTxWait_L").Value);
			Assert.Equal("0192", store["[sio],speed"]);
		}
	}
}
