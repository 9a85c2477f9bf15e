/*
 * Keeps a reference to the assembly that contains this class, a name-keyed table of entries that
 * each pair a name with an assembly slot, and a flag that is separate for each thread.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

static class AssemblyResolver
{
	private static readonly Assembly ownAssembly;

	private static volatile Dictionary<string, AssemblyEntry> entries;

	[ThreadStatic]
	private static bool resolving;

	static AssemblyResolver()
	{
		ownAssembly = typeof(AssemblyResolver).Assembly;
	}

	private sealed class AssemblyEntry
	{
		private readonly string name;

		private volatile Assembly assembly;

		internal AssemblyEntry(string name)
		{
			this.name = name;
		}
	}
}
