using Xunit;

namespace App.Tests
{
	public class PickerTests
	{
		private static DescriptorSet Tune(int id)
		{
			DescriptorSet tune = new DescriptorSet();
			tune.SetMap(id, new Matrix2<object, object>(1, 1));
			return tune;
		}

		[Fact]
		public void CatalogKeepsOnlyEntriesTheTuneHoldsUnderEitherId()
		{
			Assert.Empty(EntryCatalog.cans(Tune(1)));
			Assert.Single(EntryCatalog.cans(Tune(32900)));
			Assert.Single(EntryCatalog.cans(Tune(32850)));
		}
	}
}
