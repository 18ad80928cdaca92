namespace Web.ViewModels
{
    /// <summary>
    /// The body the course assistant on CourseContent posts to api/coursechat/chat.
    /// </summary>
    public class CourseChatRequest
    {
        public Guid CourseId { get; set; }
        public string Message { get; set; } = string.Empty;
    }

    /// <summary>
    /// The fields read from the body Tests/Create posts to api/AIAssessment/generate;
    /// QuestionTypes holds one entry per requested question.
    /// </summary>
    public class GenerateAssessmentRequest
    {
        public Guid ModuleId { get; set; }
        public string? AssessmentType { get; set; }
        public string? AssessmentTitle { get; set; }
        public string? TestContext { get; set; }
        public string? DifficultyLevel { get; set; }
        public List<string> QuestionTypes { get; set; } = new List<string>();
    }
}
