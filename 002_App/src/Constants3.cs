/*
 * Lazily collects channel endpoints from bindings whose condition exists and has kind 0. It parses
 * each such condition's value and yields its endpoints in binding order, then in array order.
 */
using System.Collections.Generic;

internal static class Constants3
{
    private static IEnumerable<ChannelEndpoint2> GetEndpoints(IBinding[] bindings)
    {
        for (int i = 0; i < bindings.Length; i++)
        {
            ConditionalNode node = bindings[i].GetCondition();
            if (node == null || node.GetKind() != 0)
            {
                continue;
            }

            ChannelEndpoint2[] endpoints = ParameterList.Parse(node.GetValue()).GetEndpoints();
            for (int k = 0; k < endpoints.Length; k++)
            {
                yield return endpoints[k];
            }
        }
    }
}
