using Xunit;

namespace App.Tests
{
	public class OutsideTests
	{
		[Fact]
		public void ExportIsRefusedWithoutALicenceForTheController()
		{
			// As ExportTune asks first: the session holds no licence, so the gate refuses.
			Assert.False(App.Markers.FeatureGate.smethod_2(ns6.AppSession.class2822_0, ns60.ItemKind.const_39));
		}

		[Fact]
		public void LicensedFeaturesAreRefusedWithoutAnyLicence()
		{
			Assert.False(App.Markers.FeatureGate.smethod_0(ns6.AppSession.class2822_0));
		}
	}
}
