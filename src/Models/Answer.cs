/*
 * Plain data holder for one answer option, tied to its question through QuestionId; it has no
 * behavior of its own.
 */
namespace Models
{
    /// <summary>
    /// An answer of a question; Matching answers hold a pair instead of a text.
    /// </summary>
    public class Answer
    {
        public Guid Id { get; set; }
        public Guid QuestionId { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null, unlike the other text properties here.
        /// </summary>
        public string QuestionType { get; set; } = string.Empty;
        public string? AnswerText { get; set; }
        public bool IsCorrect { get; set; }
        public string? Explanation { get; set; }
        public string? ImageUrl { get; set; }
        public string? MatchPairLeft { get; set; }
        public string? MatchPairRight { get; set; }
        public int DisplayOrder { get; set; }
        public int SequenceOrder { get; set; }
        /// <summary>
        /// A decimal, so fractional percentages are kept exactly; no range is enforced here.
        /// </summary>
        public decimal PartialCreditPercent { get; set; }
        public bool IsActive { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
