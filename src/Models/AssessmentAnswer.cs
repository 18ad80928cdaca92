namespace Models
{
    /// <summary>
    /// A student's answer to one question of a test attempt.
    /// </summary>
    public class AssessmentAnswer
    {
        public Guid Id { get; set; }
        public Guid TestAttemptId { get; set; }
        public Guid QuestionId { get; set; }
        public string? QuestionType { get; set; }
        public Guid? AnswerId { get; set; }
        public string? AnswerText { get; set; }
        public bool? IsCorrect { get; set; }
        public decimal? MarksAwarded { get; set; }
        public DateTime CreatedAt { get; set; }
    }
}
