/*
 * Lists optional criteria for choosing history entries: id and user lists, a start and stop date,
 * action and object-type lists, and message text. Every member is nullable, so a caller can leave
 * any of them unset.
 */
using System;
using System.Collections.Generic;

namespace TalviLix.Models.DbMongo
{
    public class HistoryFilter
    {
        public List<long>? Ids { get; set; }
        public List<long>? UserIds { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? StopDate { get; set; }
        public List<ActionHistoryType>? ActionHistoryTypes { get; set; }
        public List<ActionHistoryObjectType>? ActionHistoryObjectTypes { get; set; }
        public string? Message { get; set; }
    }
}
