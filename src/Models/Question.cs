/*
 * Holds one question of a test as plain properties. The AI assessment flow fills it with an id
 * made client-side, Marks of 1, and SequenceOrder counted from 1 in the order the model returned
 * the questions; answers are posted separately and point back by question id.
 */
namespace Models
{
    /// <summary>
    /// A question of a test.
    /// </summary>
    public class Question
    {
        public Guid Id { get; set; }
        public Guid TestId { get; set; }
        public string QuestionText { get; set; } = string.Empty;
        public string QuestionType { get; set; } = string.Empty;
        public decimal Marks { get; set; }
        public int SequenceOrder { get; set; }
        public string? DifficultyLevel { get; set; }
        public string? Explanation { get; set; }
        public string? Hint { get; set; }
        public string? ImageUrl { get; set; }
        public string? CodeSnippet { get; set; }
        public int? TimeLimitSeconds { get; set; }
        public bool IsMandatory { get; set; }
        public bool AllowPartialCredit { get; set; }
        public bool CaseSensitive { get; set; }
        public bool AssessedByAI { get; set; }
        public string? AIAssessmentContext { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
