/*
 * Declares parameterless attribute classes that carry no data, spread over several namespaces;
 * they differ only in the targets AttributeUsage allows. AllowMultiple is left at false, so each
 * can be applied at most once per target, and Inherited stays true. Their presence is all that
 * reflection can read from them.
 */
using System;

namespace App.Markers
{
	/// <summary>
	/// Allowed on classes, structs, constructors and methods; ScopeAttribute below takes the same
	/// targets.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method)]
	internal sealed class MemberMarkerAttribute : Attribute
	{
		public MemberMarkerAttribute()
		{
		}
	}
}
namespace App.Flags
{
	/// <summary>
	/// Limited to type declarations (classes, structs, enums and interfaces), as are
	/// TypeTagAttribute and EnumTagAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	internal sealed class TypeFlagAttribute : Attribute
	{
		public TypeFlagAttribute()
		{
		}
	}
}
namespace App.Annotations
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Constructor | AttributeTargets.Method)]
	internal sealed class ScopeAttribute : Attribute
	{
		public ScopeAttribute()
		{
		}
	}
}
namespace App.Contracts
{
	/// <summary>
	/// Lists every target except return values and generic parameters, the same set as
	/// BroadMarkerAttribute and AnyTargetAttribute.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate)]
	internal sealed class GlobalMarkerAttribute : Attribute
	{
		public GlobalMarkerAttribute()
		{
		}
	}
}
namespace ns10
{
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate)]
	internal sealed class BroadMarkerAttribute : Attribute
	{
		public BroadMarkerAttribute()
		{
		}
	}
}
namespace App.Tags
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	internal sealed class TypeTagAttribute : Attribute
	{
		public TypeTagAttribute()
		{
		}
	}
}
namespace App.Flags
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface)]
	internal sealed class EnumTagAttribute : Attribute
	{
		public EnumTagAttribute()
		{
		}
	}
}
namespace App.Markers
{
	/// <summary>
	/// Narrower than MemberMarkerAttribute: it allows classes and methods, but not structs or
	/// constructors.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
	internal sealed class MethodTagAttribute : Attribute
	{
		public MethodTagAttribute()
		{
		}
	}
}
namespace App.Stamps
{
	[AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Module | AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Event | AttributeTargets.Interface | AttributeTargets.Parameter | AttributeTargets.Delegate)]
	internal sealed class AnyTargetAttribute : Attribute
	{
		public AnyTargetAttribute()
		{
		}
	}
}
namespace App.Notes
{
	/// <summary>
	/// The only attribute here restricted to methods alone.
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class MethodOnlyAttribute : Attribute
	{
		public MethodOnlyAttribute()
		{
		}
	}
}
