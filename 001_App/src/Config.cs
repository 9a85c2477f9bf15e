/*
 * Fetches a filtered list of remote items for a target folder and saves it as JSON in a local
 * folder that is resolved from that target. SaveContext uses the LogContext for the logger and
 * target folder. Any failure is logged as a warning and is not rethrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

internal static class Config
{
    public static string DefaultFolder;

    private sealed class SaveContext
    {
        public string folder;

        public ValidatedName pathProvider;

        public string filePath;

        public LogContext request;

        internal async Task SaveAsync()
        {
            try
            {
                ListQuery query = new ListQuery(request.logger, null);
                query.Filter.Set(ClaimFilters.GetFilter());
                query.Scope.Set(Config.DefaultFolder);
                query.SetFolder(request.targetFolder);
                ListResult<RemoteItem> result = await query.FetchAsync();
                // Nothing is written unless the query succeeded, so a file written earlier stays
                // as it was.
                if (result.Succeeded())
                {
                    folder = pathProvider.Resolve(request.targetFolder);
                    filePath = Path.Combine(folder, EncodedStrings.Get(401849512));
                    // Passing null options uses the serializer's default settings.
                    string json = JsonSerializer.Serialize<IList<RemoteItem>>(result.Items, (JsonSerializerOptions)null);
                    File.WriteAllText(filePath, json);
                }
            }
            catch (Exception ex)
            {
                // Because of the null-conditional call, a missing logger means the warning is
                // dropped without any error.
                request.logger?.LogWarning(ex, EncodedStrings.Get(70947132));
            }
        }
    }

    private sealed class LogContext
    {
        public ILogger logger;

        public string targetFolder;
    }
}
