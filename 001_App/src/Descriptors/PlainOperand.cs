/*
 * An operand of DataKind.Plain that adds nothing to ElementBase's behaviour.
 */
using App.Chat;
using Tags;

namespace Descriptors
{
	internal sealed class PlainOperand : ElementBase
	{
		public PlainOperand(ushort id) : base(id, DataKind.Plain) { }
	}
}
