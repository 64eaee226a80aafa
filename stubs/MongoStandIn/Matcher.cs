/*
 * Stands in for MongoDB's filter matching. A filter document is checked element by element, with
 * $and, $or and $nor recursing. Field paths are resolved through nested documents and arrays, and
 * an array field matches when any of its elements does.
 */
using MongoDB.Bson;

namespace MongoStandIn;

/// <summary>Evaluates MongoDB query filters against BSON documents (the operators the project's queries use).</summary>
public static class Matcher
{
    /// <summary>BSON's cross-type order (MinKey &lt; null &lt; numbers &lt; strings &lt; ...), numbers compared by value.</summary>
    public static readonly IComparer<BsonValue> Comparer = Comparer<BsonValue>.Create((a, b) => a.CompareTo(b));

    private static readonly Dictionary<string, int> TypeAliases = new()
    {
        ["double"] = 1, ["string"] = 2, ["object"] = 3, ["array"] = 4, ["binData"] = 5, ["undefined"] = 6,
        ["objectId"] = 7, ["bool"] = 8, ["date"] = 9, ["null"] = 10, ["regex"] = 11, ["dbPointer"] = 12,
        ["javascript"] = 13, ["symbol"] = 14, ["javascriptWithScope"] = 15, ["int"] = 16, ["timestamp"] = 17,
        ["long"] = 18, ["decimal"] = 19, ["minKey"] = -1, ["maxKey"] = 127,
    };

    public static bool Matches(BsonDocument document, BsonDocument filter) => filter.All(e => MatchesElement(document, e));

    public static bool Equal(BsonValue a, BsonValue b) => a.IsNumeric && b.IsNumeric ? a.CompareTo(b) == 0 : a.Equals(b);

    /// <summary>The value a document sorts by: null when missing; an array's smallest (ascending) or largest element.</summary>
    public static BsonValue SortKey(BsonDocument document, string path, bool descending)
    {
        var values = Candidates(Resolve(document, path)).Where(v => !v.IsBsonArray).ToList();
        if (values.Count == 0) return BsonNull.Value;
        return descending ? values.Max(Comparer) : values.Min(Comparer);
    }

    private static bool MatchesElement(BsonDocument document, BsonElement element)
    {
        switch (element.Name)
        {
            case "$and": return Clauses(element).All(f => Matches(document, f));
            case "$or": return Clauses(element).Any(f => Matches(document, f));
            case "$nor": return !Clauses(element).Any(f => Matches(document, f));
            case "$comment": return true;
        }
        // Any other top-level operator, such as $expr, $where or $text, throws here, unlike
        // MongoDB, which accepts them.
        if (element.Name.StartsWith('$')) throw CommandException.BadValue($"unknown top level operator: {element.Name}");
        List<BsonValue> values = Resolve(document, element.Name);
        return element.Value is BsonDocument operators && operators.ElementCount > 0 && operators.GetElement(0).Name.StartsWith('$')
            ? MatchesOperators(values, operators)
            : MatchesValue(values, element.Value);
    }

    private static IEnumerable<BsonDocument> Clauses(BsonElement element)
    {
        if (element.Value is not BsonArray clauses || clauses.Count == 0 || clauses.Any(c => !c.IsBsonDocument))
            throw CommandException.BadValue($"{element.Name} must be a nonempty array of documents");
        return clauses.Cast<BsonDocument>();
    }

    // { field: value }: a regular expression value matches strings; anything else is equality.
    private static bool MatchesValue(List<BsonValue> values, BsonValue value) =>
        value is BsonRegularExpression regex ? MatchesRegex(values, regex) : MatchesEquality(values, value);

    private static bool MatchesOperators(List<BsonValue> values, BsonDocument operators)
    {
        foreach (BsonElement op in operators)
        {
            // Only these field operators are known. $elemMatch, $all, $size, $mod and the rest
            // throw as unknown here, unlike MongoDB, which supports them.
            bool matched = op.Name switch
            {
                "$eq" => MatchesEquality(values, op.Value),
                "$ne" => !MatchesEquality(values, op.Value),
                "$gt" => MatchesComparison(values, op.Value, c => c > 0),
                "$gte" => MatchesComparison(values, op.Value, c => c >= 0),
                "$lt" => MatchesComparison(values, op.Value, c => c < 0),
                "$lte" => MatchesComparison(values, op.Value, c => c <= 0),
                "$in" => ArrayArgument(op).Any(v => MatchesValue(values, v)),
                "$nin" => !ArrayArgument(op).Any(v => MatchesValue(values, v)),
                "$exists" => values.Count > 0 == op.Value.ToBoolean(),
                "$regex" => MatchesRegex(values, RegexArgument(op.Value, operators.GetValue("$options", null))),
                "$options" => operators.Contains("$regex") ? true : throw CommandException.BadValue("$options needs a $regex"),
                "$type" => MatchesType(values, op.Value),
                "$not" => op.Value switch
                {
                    BsonRegularExpression regex => !MatchesRegex(values, regex),
                    BsonDocument inner when inner.ElementCount > 0 => !MatchesOperators(values, inner),
                    _ => throw CommandException.BadValue("$not needs a regex or a document of operators"),
                },
                _ => throw CommandException.BadValue($"unknown operator: {op.Name}"),
            };
            if (!matched) return false;
        }
        return true;
    }

    // Equality against null also matches a missing field; an array field matches as a whole or by any element.
    private static bool MatchesEquality(List<BsonValue> values, BsonValue value) =>
        value.IsBsonNull ? values.Count == 0 || Candidates(values).Any(v => v.IsBsonNull) : Candidates(values).Any(v => Equal(v, value));

    // Ordering operators only compare values of the same kind (numbers with numbers, dates with dates, ...).
    private static bool MatchesComparison(List<BsonValue> values, BsonValue value, Func<int, bool> accept) =>
        Candidates(values).Any(v => (v.IsNumeric && value.IsNumeric || v.BsonType == value.BsonType) && accept(v.CompareTo(value)));

    private static bool MatchesRegex(List<BsonValue> values, BsonRegularExpression regex)
    {
        var compiled = regex.ToRegex();
        return Candidates(values).Any(v => v.IsString && compiled.IsMatch(v.AsString) || v is BsonRegularExpression r && r.Equals(regex));
    }

    private static bool MatchesType(List<BsonValue> values, BsonValue type)
    {
        var codes = (type is BsonArray types ? types.ToList() : new List<BsonValue> { type }).Select(TypeCode).ToList();
        return Candidates(values).Any(v => codes.Contains(0) && v.IsNumeric || codes.Contains(v.BsonType switch
        {
            BsonType.MinKey => -1,
            var t => (int)t,
        }));
    }

    // A $type argument as a BSON type code; 0 stands for the "number" alias.
    private static int TypeCode(BsonValue type)
    {
        if (type.IsNumeric) return type.ToInt32();
        if (type.IsString && type.AsString == "number") return 0;
        if (type.IsString && TypeAliases.TryGetValue(type.AsString, out int code)) return code;
        throw CommandException.BadValue($"unknown type name alias: {type}");
    }

    private static BsonArray ArrayArgument(BsonElement op) =>
        op.Value as BsonArray ?? throw CommandException.BadValue($"{op.Name} needs an array");

    private static BsonRegularExpression RegexArgument(BsonValue pattern, BsonValue options) => pattern switch
    {
        BsonRegularExpression regex when options == null => regex,
        BsonRegularExpression regex => new BsonRegularExpression(regex.Pattern, options.AsString),
        BsonString text => new BsonRegularExpression(text.Value, options?.AsString ?? ""),
        _ => throw CommandException.BadValue("$regex has to be a string"),
    };

    // The values a dotted path reaches; it descends into arrays element by element (or by numeric index).
    // An empty list means the field is missing.
    private static List<BsonValue> Resolve(BsonDocument document, string path)
    {
        var found = new List<BsonValue>();
        Resolve(document, path.Split('.'), 0, found);
        return found;
    }

    private static void Resolve(BsonValue current, string[] parts, int index, List<BsonValue> found)
    {
        if (index == parts.Length)
        {
            found.Add(current);
        }
        else if (current is BsonDocument document)
        {
            if (document.TryGetValue(parts[index], out BsonValue next)) Resolve(next, parts, index + 1, found);
        }
        else if (current is BsonArray array)
        {
            if (int.TryParse(parts[index], out int position) && position >= 0 && position < array.Count)
                Resolve(array[position], parts, index + 1, found);
            foreach (BsonDocument element in array.OfType<BsonDocument>()) Resolve(element, parts, index, found);
        }
    }

    // What an operator is tested against: each resolved value and, for arrays, each of their elements.
    private static IEnumerable<BsonValue> Candidates(List<BsonValue> values) =>
        values.SelectMany(v => v is BsonArray array ? array.Prepend(v) : new[] { v });
}
