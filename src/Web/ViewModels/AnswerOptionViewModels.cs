namespace Web.ViewModels
{
    /// <summary>
    /// One option of a multiple-choice question, as posted by Answers/CreateForQuestion.
    /// </summary>
    public class MultipleChoiceAnswerViewModel
    {
        public string? OptionText { get; set; }
        public bool IsCorrect { get; set; }
        public string? ExplainText { get; set; }
    }

    /// <summary>
    /// One pair of a matching question, as posted by Answers/CreateForQuestion.
    /// </summary>
    public class MatchingPairViewModel
    {
        public string? LeftItem { get; set; }
        public string? RightItem { get; set; }
    }
}
