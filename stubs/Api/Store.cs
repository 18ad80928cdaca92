/*
 * Seeds one record list per entity name, lower-cased, from a JSON file so tests can read and
 * change the API's data directly through app.Store; the Json helpers let assertions read
 * properties whatever their key casing, treat two strings as equal when both parse to the same
 * GUID, and turn unparsable numbers and dates into 0 and DateTime.MinValue.
 */
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs.Api
{
    // The in-memory records of one stand-in instance (entity name -> JSON objects) and the session
    // tokens it issued. Every method takes the lock and hands out copies.
    public sealed class Store
    {
        private readonly object _lock = new();
        private readonly Dictionary<string, List<JsonObject>> _data = new(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _tokens = new();

        public Store(string seedPath)
        {
            var root = JsonNode.Parse(File.ReadAllText(seedPath))!.AsObject();
            foreach (var (entity, records) in root)
            {
                _data[entity.ToLowerInvariant()] = records!.AsArray().Select(r => (JsonObject)r!.DeepClone()).ToList();
            }
        }

        public List<JsonObject> All(string entity) => Where(entity, _ => true);

        public List<JsonObject> Where(string entity, Func<JsonObject, bool> match)
        {
            lock (_lock)
            {
                return List(entity).Where(match).Select(Copy).ToList();
            }
        }

        public JsonObject? First(string entity, Func<JsonObject, bool> match) => Where(entity, match).FirstOrDefault();

        public JsonObject Add(string entity, JsonObject record)
        {
            lock (_lock)
            {
                List(entity).Add(record);
                return Copy(record);
            }
        }

        // Replaces the first match with the record, which keeps the stored record's id (and its
        // createdAt when the record has none).
        public JsonObject? Replace(string entity, Func<JsonObject, bool> match, JsonObject record)
        {
            lock (_lock)
            {
                var list = List(entity);
                var index = list.FindIndex(r => match(r));
                if (index < 0)
                {
                    return null;
                }
                Json.Set(record, "id", Json.Get(list[index], "id")?.DeepClone());
                var createdAt = Json.Str(record, "createdAt");
                if (string.IsNullOrEmpty(createdAt) || createdAt.StartsWith("0001-01-01"))
                {
                    Json.Set(record, "createdAt", Json.Get(list[index], "createdAt")?.DeepClone());
                }
                list[index] = record;
                return Copy(record);
            }
        }

        public bool Remove(string entity, Func<JsonObject, bool> match)
        {
            lock (_lock)
            {
                var list = List(entity);
                var index = list.FindIndex(r => match(r));
                if (index >= 0)
                {
                    list.RemoveAt(index);
                }
                return index >= 0;
            }
        }

        // Applies the change to every match (or only the first) and returns copies of the changed records.
        public List<JsonObject> Update(string entity, Func<JsonObject, bool> match, Action<JsonObject> change, bool firstOnly = false)
        {
            lock (_lock)
            {
                var changed = List(entity).Where(match).Take(firstOnly ? 1 : int.MaxValue).ToList();
                changed.ForEach(change);
                return changed.Select(Copy).ToList();
            }
        }

        public string IssueToken()
        {
            var token = Convert.ToHexString(Guid.NewGuid().ToByteArray()) + Convert.ToHexString(Guid.NewGuid().ToByteArray());
            lock (_lock)
            {
                _tokens.Add(token);
            }
            return token;
        }

        public bool IsIssued(string token)
        {
            lock (_lock)
            {
                return _tokens.Contains(token);
            }
        }

        private List<JsonObject> List(string entity)
        {
            var key = entity.ToLowerInvariant();
            if (!_data.TryGetValue(key, out var list))
            {
                _data[key] = list = new List<JsonObject>();
            }
            return list;
        }

        private static JsonObject Copy(JsonObject record) => (JsonObject)record.DeepClone();
    }

    // Case-insensitive reads of record properties.
    public static class Json
    {
        public static JsonNode? Get(JsonObject o, string name) =>
            o.FirstOrDefault(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)).Value;

        public static void Set(JsonObject o, string name, JsonNode? value)
        {
            foreach (var key in o.Select(p => p.Key).Where(k => string.Equals(k, name, StringComparison.OrdinalIgnoreCase)).ToList())
            {
                o.Remove(key);
            }
            o[name] = value;
        }

        public static string? Str(JsonObject o, string name) => Get(o, name) switch
        {
            null => null,
            JsonValue v when v.GetValueKind() == JsonValueKind.String => v.GetValue<string>(),
            var n => n.ToJsonString(),
        };

        public static bool Same(string? a, string? b) =>
            Guid.TryParse(a, out var x) && Guid.TryParse(b, out var y) ? x == y : a != null && string.Equals(a, b, StringComparison.OrdinalIgnoreCase);

        public static bool Is(JsonObject o, string name, string? id) => Same(Str(o, name), id);

        public static bool IsTrue(JsonObject o, string name) =>
            Get(o, name)?.GetValueKind() == JsonValueKind.True || string.Equals(Str(o, name), "true", StringComparison.OrdinalIgnoreCase);

        public static double Num(JsonObject o, string name) =>
            double.TryParse(Str(o, name), System.Globalization.CultureInfo.InvariantCulture, out var d) ? d : 0;

        public static DateTime Date(JsonObject o, string name) =>
            DateTime.TryParse(Str(o, name), System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out var d) ? d : DateTime.MinValue;
    }
}
