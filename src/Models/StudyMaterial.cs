namespace Models
{
    /// <summary>
    /// A study material of a module: a video, document, content or link, in its SequenceOrder.
    /// </summary>
    public class StudyMaterial
    {
        public Guid Id { get; set; }
        public Guid ModuleId { get; set; }
        public string Title { get; set; } = string.Empty;
        public string? Description { get; set; }
        public string? Type { get; set; }
        public string? Content { get; set; }
        public string? Url { get; set; }
        public int Duration { get; set; }
        public int SequenceOrder { get; set; }
        public bool IsActive { get; set; }
    }
}
