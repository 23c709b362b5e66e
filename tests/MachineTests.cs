/*
 * Drives the station page in its serial and LAN layouts through the driver's store. Each test sets
 * stored values, opens the page with Open, changes controls, then checks what a load shows or what
 * a save writes. xUnit makes a new instance for each test, so each test gets a fresh driver and a
 * store whose values start from the .ini defaults beside the driver assembly.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class MachineTests
	{
		readonly DriverProperty driver = new DriverProperty();
		readonly DriverAPIs store;

		public MachineTests()
		{
			store = driver.DriverAPIs(1);
		}

		MachineControl Open(string port, string group)
		{
			// The port page is built first and dropped. The station page built next is expected to
			// follow that port page's layout, as the 1:1 option test checks.
			driver.NewGUI(1, port);
			MachineControl page = Ui.Show((MachineControl)driver.NewGUI(1, group));
			page.UpdateData(false);
			return page;
		}

		static T Get<T>(MachineControl page, string name) where T : Control
		{
			// ControlGet also searches nested controls and gives null for a name it does not find.
			// A control of another type makes the cast throw.
			return (T)page.ControlGet(name);
		}

		[Fact]
		public void IecOneBasedHighWordFirstIsSavedAfterYes()
		{
			MachineControl page = Open("guiportsio", "guimachinesio");
			Get<CheckBox>(page, "chIEC61131").Checked = true;
			Get<ComboBox>(page, "cbAddMode").SelectedIndex = 1;
			Get<ComboBox>(page, "cbDWord").SelectedIndex = 1;
			// Starting at 1 means the later check for 0 proves that the save ran and passed.
			UInt32 answer = 1;
			Assert.NotNull(Ui.Answer(DialogResult.Yes, () => answer = page.UpdateData(true)));
			Assert.Equal(0u, answer);
			Assert.Equal("22", store["[node],model"]);
			Assert.Equal("2", store["[node],IECOdr"]);
			Assert.Equal("1", store["[node],DWOdr"]);
		}

		[Fact]
		public void TheModelBitsSetTheControlsOnLoad()
		{
			store["[node],model"] = "62";
			MachineControl page = Open("guiportlan", "guimachinelan");
			Assert.True(Get<CheckBox>(page, "chIEC61131").Checked);
			Assert.True(Get<ComboBox>(page, "cbAddMode").Enabled);
			Assert.Equal(1, Get<ComboBox>(page, "cbAddMode").SelectedIndex);
			Assert.Equal(1, Get<ComboBox>(page, "cbDWord").SelectedIndex);
			Assert.True(Get<RadioButton>(page, "rdNotClear").Checked);
			Assert.True(Get<RadioButton>(page, "rdNotClearDI").Checked);
		}

		[Fact]
		public void NoToTheIecQuestionRefusesTheSave()
		{
			MachineControl page = Open("guiportsio", "guimachinesio");
			Get<CheckBox>(page, "chIEC61131").Checked = true;
			UInt32 answer = 0;
			Ui.Answer(DialogResult.No, () => answer = page.UpdateData(true));
			Assert.Equal(UInt32.MaxValue, answer);
		}

		[Fact]
		public void AStoredOneToOneOptionShowsOnlyInTheSerialLayout()
		{
			store["[node],1To1Connect"] = "1";
			MachineControl serial = Open("guiportsio", "guimachinesio");
			Assert.True(Get<GroupBox>(serial, "grUserOption").Visible);
			Assert.True(Get<CheckBox>(serial, "ch1To1Conncet").Checked);
			MachineControl lan = Open("guiportlan", "guimachinelan");
			Assert.False(Get<GroupBox>(lan, "grUserOption").Visible);
		}

		[Fact]
		public void WithNoStoredOneToOneOptionTheSerialPageLoadsWithoutIt()
		{
			// A null value makes the key count as not held, so the load falls back to the .ini
			// default.
			store["[node],1To1Connect"] = null;
			MachineControl page = Open("guiportsio", "guimachinesio");
			Assert.False(Get<GroupBox>(page, "grUserOption").Visible);
		}

		[Fact]
		public void DefaultOkRestoresTheDefaultsAndTheNextSaveStillAsks()
		{
			store["[node],model"] = "22";
			store["[node],IECOdr"] = "2";
			store["[node],DWOdr"] = "1";
			MachineControl page = Open("guiportsio", "guimachinesio");
			// OK confirms the reset question. Every key the page exchanged goes back to its
			// default, and the page reloads from the store.
			Ui.Answer(DialogResult.OK, () => Get<Button>(page, "bnDefault").PerformClick());
			Assert.False(Get<CheckBox>(page, "chIEC61131").Checked);
			Assert.Equal(0, Get<ComboBox>(page, "cbDWord").SelectedIndex);
			Assert.Equal("0", store["[node],model"]);

			UInt32 answer = 1;
			// The box is unchecked after the reset, yet the save is still expected to raise its
			// question.
			Assert.NotNull(Ui.Answer(DialogResult.Yes, () => answer = page.UpdateData(true)));
			Assert.Equal(0u, answer);
			Assert.Equal("0", store["[node],IECOdr"]);
		}
	}
}
