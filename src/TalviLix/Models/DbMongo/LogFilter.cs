/*
 * Carries the criteria that GetLog reads. Null dates become a today-to-tomorrow window, and empty
 * or null lists impose no constraint. The text fields are inserted into substring regexes, and
 * Lavels is matched against each entry's Level.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson;
using MongoDB.Driver;

namespace TalviLix.Models.DbMongo;

public class LogFilter
{
    public List<long>? ObjectIds { get; set; }
    public List<long>? UserIds { get; set; }
    public List<long>? PayerIds { get; set; }
    public List<string>? Lavels { get; set; }
    public List<string>? CurrentPaths { get; set; }
    public DateTime? StartDate { get; set; }
    public DateTime? StopDate { get; set; }
    public List<ActionLogType>? ActionLogTypes { get; set; }
    public List<ActionLogLocation>? ActionLogLocations { get; set; }
    public string? Message { get; set; }
    public string? UserName { get; set; }
    public string? PeyerName { get; set; }
    public int Page { get; set; }
    public int PageSize { get; set; }
}
