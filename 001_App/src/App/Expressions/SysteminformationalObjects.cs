/*
 * Constructors for two address-based operands, each passing its own DataKind and setting its
 * address to uint.MaxValue.
 */
using App.Chat;
using Tags;

namespace App.Expressions
{
	internal sealed partial class SentinelOperand : ElementBase
	{
		public SentinelOperand(ushort id) : base(id, DataKind.Sentinel) {
			m_Address = uint.MaxValue;
		}
	}
}

namespace App.Storage.Variants
{
	internal sealed partial class OffsetOperand : ElementBase
	{
		public OffsetOperand(ushort id) : base(id, DataKind.Offset) {
			m_Address = uint.MaxValue;
		}
	}
}
