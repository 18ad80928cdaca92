/*
 * One ChatClient is built at construction from OpenAIOptions and reused for every call: the model,
 * the API key, and an endpoint override only when one is configured. Each public method pairs a
 * fixed system prompt for its task with the caller's text as the single user message. Every one
 * goes through CompleteAsync, which applies the configured output token limit and temperature. No
 * history is kept, so every call is an independent one-turn exchange.
 */
using System.ClientModel;
using Microsoft.Extensions.Options;
using OpenAI;
using OpenAI.Chat;
using Web.Configuration;

namespace Web.Services
{
    /// <summary>
    /// Sends each prompt as one chat completion to the service at OpenAI:Endpoint (the
    /// package's default when unset) and returns the reply's text.
    /// </summary>
    public class OpenAIService : IOpenAIService
    {
        private readonly OpenAIOptions _options;
        private readonly ChatClient _chatClient;

        public OpenAIService(IOptions<OpenAIOptions> options)
        {
            _options = options.Value;
            var clientOptions = new OpenAIClientOptions();
            if (!string.IsNullOrEmpty(_options.Endpoint))
            {
                // A non-empty endpoint must be an absolute URI, or the Uri constructor throws and
                // the service cannot be created.
                clientOptions.Endpoint = new Uri(_options.Endpoint);
            }
            _chatClient = new ChatClient(_options.Model, new ApiKeyCredential(_options.ApiKey), clientOptions);
        }

        public Task<string> TranslateQuestionAsync(string questionText, string targetLanguage) =>
            CompleteAsync("You translate assessment questions. Reply with the translation only.",
                $"Translate this question into {targetLanguage}:\n{questionText}");

        public Task<string> ExplainQuestionAsync(string questionText) =>
            CompleteAsync("You explain assessment questions to students without giving the answer away.",
                $"Explain this question:\n{questionText}");

        public Task<string> GenerateQuestionsAsync(string prompt) =>
            CompleteAsync("You write assessment questions. Reply with JSON only.", prompt);

        public Task<string> CourseAssistantChatAsync(string userMessage, string courseContext) =>
            CompleteAsync($"You are the assistant of one course. Answer the student's questions within this course only.\nCourse context:\n{courseContext}",
                userMessage);

        public Task<string> GenerateStudentInsightsAsync(string studentData) =>
            CompleteAsync("You give instructors short insights into a student's progress.",
                $"Student data:\n{studentData}");

        public Task<string> GenerateStudyMaterialContentAsync(string prompt) =>
            CompleteAsync("You write study material for a course.", prompt);

        private async Task<string> CompleteAsync(string systemPrompt, string userPrompt)
        {
            var completionOptions = new ChatCompletionOptions
            {
                MaxOutputTokenCount = _options.MaxTokens,
                Temperature = (float)_options.Temperature
            };
            ChatCompletion completion = await _chatClient.CompleteChatAsync(
                new ChatMessage[] { new SystemChatMessage(systemPrompt), new UserChatMessage(userPrompt) },
                completionOptions);
            // A completion's content can hold several parts. Joining their Text values gives the
            // whole reply, and an empty content list gives an empty string.
            return string.Concat(completion.Content.Select(part => part.Text));
        }
    }
}
