/*
 * Holds a report model, a map from report templates to layouts, an optional logger that defaults
 * to null, header and body byte buffers, and a fixed epoch value.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;

internal sealed class ClientMessageStore {
    private readonly ReportModel report;
    private readonly Dictionary<ReportTemplate, TemplateLayout> layouts;
    private readonly ILogger logger;
    private byte[] header;
    private byte[] body;
    private readonly DateTime epoch = new DateTime(2020, 1, 1);

    public ClientMessageStore(ReportModel report, Dictionary<ReportTemplate, TemplateLayout> layouts, ILogger logger = null) {
        this.report = report;
        this.layouts = layouts;
        this.logger = logger;
    }
}
