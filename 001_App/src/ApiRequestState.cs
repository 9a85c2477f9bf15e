/*
 * Carries a configuration code and a byte source as state. Its private Run packs all seven
 * arguments into an object array and passes them, with a name from StringResolver2 and a stream
 * from ThreadStaticStreamFactory, to builder.dzgj.
 */
using System;
using System.IO;
using Microsoft.Extensions.Logging;

internal sealed class ApiRequestState : ProtectedStateBase<ApiResult>
{
	public NullableCode Configuration;

	public WeakArray<byte> ByteSource;

	private static void Run(ref string text, ref Context2 context, ref Options options, ref ILogger logger, ref IProgress<Tuple<int, string>> progress, ILogger fallbackLogger, IProgress<Tuple<int, string>> fallbackProgress)
	{
		object[] array = new object[7] { text, context, options, logger, progress, fallbackLogger, fallbackProgress };
		LookupTableBuilder builder = ThreadStaticStreamFactory.Acquire();
		Stream result = ThreadStaticStreamFactory.bpfg();
		try
		{
			builder.dzgj(result, StringResolver2.tec(-1666606027), array);
		}
		finally
		{
			// This copy-back runs in finally, so the five ref arguments take whatever the array
			// holds after dzgj, even when it throws. The two fallback arguments are not ref and
			// are not copied back.
			text = (string)array[0];
			context = (Context2)array[1];
			options = (Options)array[2];
			logger = (ILogger)array[3];
			progress = (IProgress<Tuple<int, string>>)array[4];
		}
	}
}
