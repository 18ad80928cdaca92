namespace Models
{
    /// <summary>
    /// A client system (tenant).
    /// </summary>
    public class ClientInformation
    {
        public Guid Id { get; set; }
        public string? Name { get; set; }
        public bool IsActive { get; set; }
    }
}
