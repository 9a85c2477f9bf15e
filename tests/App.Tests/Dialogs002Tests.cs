using System;
using Xunit;

namespace App.Tests
{
	public class Dialogs002Tests
	{
		[Fact]
		public void CacheSettingsKeepsTheChosenUnitsAndStyle()
		{
			using (CacheSettingsForm form = new CacheSettingsForm())
			{
				form.Units = UnitSystem.None;
				form.ViewMode = UserSettings.PlacementState.CoolRetro;
				Assert.Equal(UnitSystem.None, form.Units);
				Assert.Equal(UserSettings.PlacementState.CoolRetro, form.ViewMode);
				form.ViewMode = UserSettings.PlacementState.Tabbed;
				Assert.Equal(UserSettings.PlacementState.None, form.ViewMode);
			}
		}
	}
}
