using System.Collections.Generic;

namespace ns60
{
	/// <summary>
	/// A record of the interface as the report shows it: lettered text fields ("t" category, "D"
	/// description, "d" detail, "n" number), the kind of amount and the amount.
	/// </summary>
	internal class ReportItem
	{
		internal readonly IDictionary<string, string> dictionary_0;

		private readonly int amountKind;

		private readonly object amount;

		public ReportItem(IAttachment attachment)
		{
			this.dictionary_0 = attachment.imethod_1();
			this.amountKind = attachment.imethod_2();
			this.amount = attachment.imethod_3();
		}

		internal int imethod_4()
		{
			return this.amountKind;
		}

		internal object imethod_5()
		{
			return this.amount;
		}
	}

	/// <summary>The interface's summary record (type code 1); not listed in the report.</summary>
	internal sealed class SummaryItem : ReportItem
	{
		public SummaryItem(IAttachment attachment) : base(attachment)
		{
		}
	}

	/// <summary>The interface's own details (type code 2); not listed in the report.</summary>
	internal sealed class DetailItem : ReportItem
	{
		public DetailItem(IAttachment attachment) : base(attachment)
		{
		}
	}
}
