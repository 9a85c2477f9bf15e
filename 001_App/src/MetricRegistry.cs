/*
 * Groups WaitPolicy settings into two static lists, built once when the type is first used. There
 * are 21 settings of type uint and 2 of type TimeSpan. The lists store the setting objects from
 * WaitPolicy themselves, so any change made through those objects is visible here.
 */
using System;
using System.Collections.Generic;

internal sealed class MetricRegistry : SessionState3
{
    private static readonly List<Setting<uint>> CountSettings;
    private static readonly List<Setting<TimeSpan>> DurationSettings;

    static MetricRegistry()
    {
        // Reading these fields triggers WaitPolicy's static initialization if it has not run yet.
        CountSettings = new List<Setting<uint>>
        {
            WaitPolicy.Setting1,
            WaitPolicy.Setting2,
            WaitPolicy.Setting3,
            WaitPolicy.Setting7,
            WaitPolicy.Setting9,
            WaitPolicy.Setting10,
            WaitPolicy.Setting11,
            WaitPolicy.Setting12,
            WaitPolicy.Setting14,
            WaitPolicy.Setting15,
            WaitPolicy.Setting16,
            WaitPolicy.Setting17,
            WaitPolicy.Setting18,
            WaitPolicy.Setting20,
            WaitPolicy.Setting22,
            WaitPolicy.Setting23,
            WaitPolicy.Setting24,
            WaitPolicy.Setting25,
            WaitPolicy.Setting31,
            WaitPolicy.Setting32,
            WaitPolicy.Setting33
        };
        DurationSettings = new List<Setting<TimeSpan>>
        {
            WaitPolicy.Setting8,
            WaitPolicy.Setting21
        };
    }
}
