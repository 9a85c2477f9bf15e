/*
 * An ElementNode with the Special kind and no behaviour of its own.
 */
namespace App.Storage.Variants
{
	using App.Nodes;

	internal sealed class SpecialElement : ElementNode
	{
		public SpecialElement(ushort id) : base(id, App.Chat.DataKind.Special)
		{
		}
	}
}
