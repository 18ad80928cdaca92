/*
 * Holds one client system's platform settings as plain properties, read and written whole by the
 * admin dashboard: the list, the details page and the edit form all use this type, and a save
 * sends every field back with UpdatedAt restamped.
 */
namespace Models
{
    /// <summary>
    /// The platform settings of a client system.
    /// </summary>
    public class Settings
    {
        public Guid Id { get; set; }
        public Guid ClientInformationId { get; set; }
        public string? PlatformName { get; set; }
        public string? InstitutionName { get; set; }
        public string? InstitutionLogoUrl { get; set; }
        public string? PrimaryContactEmail { get; set; }
        public string? TimeZone { get; set; }
        public string? DefaultLanguage { get; set; }
        public string? DateFormat { get; set; }
        public string? TimeFormat { get; set; }
        public string? DefaultCurrency { get; set; }
        public string? Theme { get; set; }
        public string? PrimaryColor { get; set; }
        public string? SecondaryColor { get; set; }
        public string? AuthenticationMethod { get; set; }
        public string? SmtpServer { get; set; }
        public string? SmtpUsername { get; set; }
        public string? SenderEmailAddress { get; set; }
        public string? SenderName { get; set; }
        public string? MaintenanceMessage { get; set; }
        public string? ApiBaseUrl { get; set; }
        public string? BackupFrequency { get; set; }
        public string? BackupTime { get; set; }
        public string? BackupLocation { get; set; }
        /// <summary>
        /// MinPasswordLength and the Require flags further down only describe a password policy;
        /// this class holds them as a number and booleans without checking them.
        /// </summary>
        public int MinPasswordLength { get; set; }
        /// <summary>
        /// Each count or duration here carries its unit in the name (minutes, hours, days, per
        /// minute); none is bounded in this class, so zero or negative values are kept as given.
        /// </summary>
        public int SessionTimeoutMinutes { get; set; }
        public int MaxLoginRetryAttempts { get; set; }
        public int AccountLockoutMinutes { get; set; }
        public int DataRetentionDays { get; set; }
        /// <summary>
        /// SmtpPort is a plain int, so a form that omits it binds 0 rather than null.
        /// </summary>
        public int SmtpPort { get; set; }
        public int JwtTokenExpirationHours { get; set; }
        public int RateLimitRequestsPerMinute { get; set; }
        public int BackupRetentionDays { get; set; }
        public bool RequireUppercase { get; set; }
        public bool RequireLowercase { get; set; }
        public bool RequireNumbers { get; set; }
        public bool RequireSpecialCharacters { get; set; }
        public bool TwoFactorAuthEnabled { get; set; }
        public bool RequireCookieConsent { get; set; }
        public bool SmtpEnableSsl { get; set; }
        public bool EnableWelcomeEmail { get; set; }
        public bool EnableNotifications { get; set; }
        public bool EnableEnrollmentNotifications { get; set; }
        public bool EnableGradeNotifications { get; set; }
        public bool EnableTestReminders { get; set; }
        public bool EnablePushNotifications { get; set; }
        public bool EnableSmsNotifications { get; set; }
        public bool EnableUserRegistration { get; set; }
        public bool EmailVerificationRequired { get; set; }
        public bool EnableCertificates { get; set; }
        public bool EnableDiscussions { get; set; }
        public bool MaintenanceMode { get; set; }
        public bool EnableCors { get; set; }
        public bool EnableRateLimiting { get; set; }
        public bool EnableAutomaticBackups { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// CreatedAt goes back with whatever the edit form posted, since only UpdatedAt is
        /// restamped on save.
        /// </summary>
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
    }
}
