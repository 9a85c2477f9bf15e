/*
 * Abstract base holding a vehicle type's category, ids, tag and width; ToString formats through
 * ToString2 with "G" and the current culture.
 */
using System;
using System.Globalization;
using Matching;
using ns26;
using Options;

namespace App.Vehicles
{
	internal abstract partial class VehicleTypeBase : IFormattable
	{
		public int GetWidth()
		{
			return this.int_0;
		}

		internal void SetWidth(int width)
		{
			this.int_0 = width;
		}

		protected VehicleTypeBase(Category category, byte id, byte subId, Tag tag)
		{
			// Throws when smethod_1640 holds for Category.class2567_0 and category, or when id is
			// 0. subId and tag are not checked, so tag may be null.
			bool flag = EditorUtilities.smethod_1640(Category.class2567_0, category) || id == 0;
			if (flag)
			{
				throw new ArgumentException();
			}
			this.class2567_0 = category;
			this.byte_0 = id;
			this.byte_1 = subId;
			this.class2791_0 = tag;
		}

		public override string ToString()
		{
			return this.ToString2("G", CultureInfo.CurrentCulture);
		}
	}
}
