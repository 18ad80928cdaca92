/*
 * Declares asynchronous AI text operations; each one takes plain strings and returns the generated
 * text as a single string.
 */
namespace Web.Services
{
    /// <summary>
    /// AI-powered translation, explanation and content generation features.
    /// </summary>
    public interface IOpenAIService
    {
        Task<string> TranslateQuestionAsync(string questionText, string targetLanguage);
        Task<string> ExplainQuestionAsync(string questionText);
        Task<string> GenerateQuestionsAsync(string prompt);
        /// <summary>
        /// The user's message and the course context arrive as two separate strings.
        /// </summary>
        Task<string> CourseAssistantChatAsync(string userMessage, string courseContext);
        Task<string> GenerateStudentInsightsAsync(string studentData);
        Task<string> GenerateStudyMaterialContentAsync(string prompt);
    }
}
