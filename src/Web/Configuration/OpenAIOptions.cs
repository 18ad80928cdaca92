/*
 * Holds settings for OpenAI calls; configuration that leaves a property unset keeps its default.
 */
namespace Web.Configuration;

public class OpenAIOptions
{
    public string ApiKey { get; set; } = string.Empty;
    public string Model { get; set; } = "gpt-3.5-turbo";
    public int MaxTokens { get; set; } = 1000;
    public double Temperature { get; set; } = 0.7;
    public string? Endpoint { get; set; }
}
