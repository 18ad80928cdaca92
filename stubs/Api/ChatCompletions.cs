// Stand-in for the language-model service (chat completions, POST v1/chat/completions), not a real model: it computes its reply from the request's messages.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Stubs.Api
{
    public static class ChatCompletions
    {
        private static readonly string[] QuestionTypes = { "MultipleChoice", "TrueFalse", "ShortAnswer", "Essay", "Matching" };

        // Outside api/, so the stand-in's Bearer check does not apply; any API key is accepted.
        public static void Map(WebApplication app) => app.MapPost("/v1/chat/completions", async (HttpRequest request) =>
        {
            // A body that is not valid JSON makes ParseAsync throw here. A missing or empty
            // messages array still gets a reply. The OpenAI service answers both with a 400 error.
            var body = await JsonNode.ParseAsync(request.Body) as JsonObject;
            var messages = (body?["messages"] as JsonArray ?? new JsonArray()).OfType<JsonObject>()
                .Select(m => (Role: m["role"]?.ToString(), Text: Text(m["content"]))).ToList();
            var system = string.Join("\n", messages.Where(m => m.Role is "system" or "developer").Select(m => m.Text));
            var user = messages.LastOrDefault(m => m.Role == "user").Text ?? "";
            // max_tokens, temperature and other request options are ignored, and finish_reason is
            // always "stop". The OpenAI service honours the output limit and reports "length" when
            // it cuts a reply short.
            var reply = Reply(system, user);
            // The usage figures count whitespace-separated words, unlike the OpenAI service, which
            // counts model tokens.
            return Results.Json(new JsonObject
            {
                ["id"] = "chatcmpl-" + Guid.NewGuid().ToString("N"),
                ["object"] = "chat.completion",
                ["created"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
                ["model"] = body?["model"]?.ToString(),
                ["choices"] = new JsonArray(new JsonObject
                {
                    ["index"] = 0,
                    ["message"] = new JsonObject { ["role"] = "assistant", ["content"] = reply, ["refusal"] = null },
                    ["finish_reason"] = "stop",
                    ["logprobs"] = null,
                }),
                ["usage"] = new JsonObject { ["prompt_tokens"] = Words(system + " " + user), ["completion_tokens"] = Words(reply), ["total_tokens"] = Words(system + " " + user) + Words(reply) },
            });
        });

        // A question list when the user message asks for JSON with "Type: count" lines before its
        // "Context:"; otherwise the user's question restated with the context that came with it.
        private static string Reply(string system, string user)
        {
            var (ask, context) = SplitContext(user);
            var counts = Regex.Matches(ask, @"(?m)^(\w+): (\d+)\s*$").Where(m => QuestionTypes.Contains(m.Groups[1].Value))
                .Select(m => (Type: m.Groups[1].Value, Count: int.Parse(m.Groups[2].Value))).ToList();
            if ((system + user).Contains("JSON") && counts.Count > 0)
            {
                var difficulty = Regex.Match(ask, @"(?m)^Difficulty: (\w+)").Groups[1].Value;
                return Questions(counts, difficulty, context ?? "").ToJsonString();
            }
            context ??= SplitContext(system).Context;
            return context == null ? $"You asked: \"{user}\"" : $"You asked: \"{user}\"\n\nWhat the course says:\n{context.Trim()}";
        }

        private static JsonArray Questions(List<(string Type, int Count)> counts, string difficulty, string context)
        {
            var sentences = Regex.Split(context, @"(?<=[.!?])\s+|\n").Select(s => s.Trim()).Where(s => Regex.IsMatch(s, @"\p{L}")).ToList();
            var words = Regex.Matches(context, @"\p{L}{4,}").Select(m => m.Value).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            var questions = new JsonArray();
            var n = 0;
            if (sentences.Count == 0)
            {
                return questions;
            }
            foreach (var (type, count) in counts)
            {
                for (var i = 0; i < count; i++, n++)
                {
                    var sentence = sentences[n % sentences.Count];
                    var (key, blanked) = Cloze(sentence);
                    var others = words.Where(w => !w.Equals(key, StringComparison.OrdinalIgnoreCase)).ToList();
                    var answers = new JsonArray();
                    string text;
                    switch (type)
                    {
                        case "MultipleChoice":
                            text = $"Which word completes the sentence: \"{blanked}\"?";
                            var options = Enumerable.Range(n, Math.Min(3, others.Count)).Select(j => others[j % others.Count]).ToList();
                            options.Insert(n % (options.Count + 1), key);
                            options.ForEach(o => answers.Add(new JsonObject { ["answerText"] = o, ["isCorrect"] = o == key }));
                            break;
                        case "TrueFalse":
                            var changed = n % 2 == 1 && others.Count > 0;
                            text = "True or false: " + (changed ? sentence.Replace(key, others[n % others.Count]) : sentence);
                            answers.Add(new JsonObject { ["answerText"] = changed ? "False" : "True", ["isCorrect"] = true });
                            break;
                        case "Essay":
                            text = $"Explain in your own words: {sentence}";
                            answers.Add(new JsonObject { ["answerText"] = sentence, ["isCorrect"] = true });
                            break;
                        case "Matching":
                            text = "Match each sentence with the word that completes it.";
                            foreach (var pair in Enumerable.Range(n, Math.Min(3, sentences.Count)).Select(j => Cloze(sentences[j % sentences.Count])))
                            {
                                answers.Add(new JsonObject { ["matchPairLeft"] = pair.Blanked, ["matchPairRight"] = pair.Key });
                            }
                            break;
                        default:
                            text = $"Which word completes the sentence: \"{blanked}\"?";
                            answers.Add(new JsonObject { ["answerText"] = key, ["isCorrect"] = true });
                            break;
                    }
                    questions.Add(new JsonObject
                    {
                        ["questionText"] = text,
                        ["questionType"] = type,
                        ["difficultyLevel"] = difficulty is "" or "mixed" ? new[] { "Easy", "Medium", "Hard" }[n % 3] : difficulty,
                        ["explanation"] = $"The material says: {sentence}",
                        ["answers"] = answers,
                    });
                }
            }
            return questions;
        }

        // The sentence's longest word and the sentence with that word blanked out.
        private static (string Key, string Blanked) Cloze(string sentence)
        {
            var key = Regex.Matches(sentence, @"\p{L}+").Select(m => m.Value).OrderByDescending(w => w.Length).First();
            return (key, new Regex($@"\b{key}\b").Replace(sentence, "____", 1));
        }

        // The text before and after the first "context:" line ending, any case.
        private static (string Ask, string? Context) SplitContext(string text)
        {
            var at = text.IndexOf("context:\n", StringComparison.OrdinalIgnoreCase);
            return at < 0 ? (text, null) : (text[..at], text[(at + "context:\n".Length)..]);
        }

        // A message's text: a plain string or the text parts of a content array.
        private static string Text(JsonNode? content) => content switch
        {
            JsonArray parts => string.Concat(parts.OfType<JsonObject>().Select(p => p["text"]?.ToString())),
            null => "",
            _ => content.ToString(),
        };

        private static int Words(string text) => Regex.Matches(text, @"\S+").Count;
    }
}
