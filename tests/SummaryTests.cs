/*
 * Checks summaries asked for with a "[section,summary]" key. Each summary holds the (title, shown
 * text) pairs of a page loaded in summary mode, so a stored code appears as the text of its
 * control; for example, "0096" shows as 9600.
 */
using System.Collections.Generic;
using Xunit;

namespace BradeVel.Drivers.MOD_SLAV.Tests
{
	public class SummaryTests
	{
		[Theory]
		[InlineData("[sio,summary]", "[sio],speed", "0096", "Speed", "9600")]
		[InlineData("[lan,summary]", "[lan],SlvAddr", "17", "Slave address", "17")]
		[InlineData("[node,summary]", "[node],IECOdr", "2", "IEC 61131 syntax", "1-based addresses")]
		public void TheSummaryShowsAStoredValueUnderItsTitle(string key, string property, string stored, string title, string shown)
		{
			DriverProperty driver = new DriverProperty();
			driver.DriverAPIs(1)[property] = stored;
			var summary = (IEnumerable<KeyValuePair<string, string>>)driver.GetPropertySummary(1, key);
			Assert.Contains(new KeyValuePair<string, string>(title, shown), summary);
		}

		[Fact]
		public void AfterTheSerialPageTheStationSummaryHoldsTheOneToOneLineOnce()
		{
			DriverProperty driver = new DriverProperty();
			driver.DriverAPIs(1)["[node],1To1Connect"] = "1";
			driver.NewGUI(1, "guiportsio");
			var summary = (IEnumerable<KeyValuePair<string, string>>)driver.GetPropertySummary(1, "[node,summary]");
			// The stored "1" loads the check as ON. The serial layout adds the 1:1 option, and a
			// repeated title replaces its earlier line rather than adding a second one.
			Assert.Single(summary, line => line.Equals(new KeyValuePair<string, string>("1:1 connection", "ON")));
		}

		[Fact]
		public void AnUnknownKeyGivesNoSummary()
		{
			Assert.Null(new DriverProperty().GetPropertySummary(1, "[x,summary]"));
		}
	}
}
