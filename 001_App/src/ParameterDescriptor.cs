/*
 * Describes a parameter by a DataType string and a scalar transform. The byte size is worked out
 * from DataType by comparing it with seven values resolved from LookupTables2.
 */
using System;
using System.Diagnostics;
using System.Numerics;

internal sealed class ParameterDescriptor : InstructionFormat
{
	public string DataType
	{
		get
		{
			return this.dataType;
		}
		set
		{
			this.dataType = value;
		}
	}

	public override byte ParameterSize
	{
		get
		{
			// Comparisons run in order and the first match wins, giving 1, 2 or 4. Any other
			// DataType, including null, throws, so DataType must be set before ParameterSize is
			// read.
			bool flag = this.DataType == LookupTables2.aaxy(2096017686) || this.DataType == LookupTables2.aaxy(339889656);
			byte result;
			if (flag)
			{
				result = 1;
			}
			else
			{
				bool flag2 = this.DataType == LookupTables2.aaxy(886480958) || this.DataType == LookupTables2.aaxy(203830244);
				if (flag2)
				{
					result = 2;
				}
				else
				{
					bool flag3 = this.DataType == LookupTables2.aaxy(1052468660) || this.DataType == LookupTables2.aaxy(153792869) || this.DataType == LookupTables2.aaxy(1856127525);
					if (flag3)
					{
						result = 4;
					}
					else
					{
						throw new Exception();
					}
				}
			}
			return result;
		}
		// The setter ignores the value, so the size always comes from DataType alone.
		set
		{
		}
	}

	public iyy ScalarTransform
	{
		get
		{
			return this.scalarTransform;
		}
		set
		{
			this.scalarTransform = value;
		}
	}

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private string dataType;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private iyy scalarTransform;
}
