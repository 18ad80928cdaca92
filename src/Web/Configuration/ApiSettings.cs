using System.ComponentModel.DataAnnotations;
using Microsoft.Extensions.Options;

namespace Web.Configuration;

/// <summary>
/// Configuration settings for API communication
/// </summary>
public class ApiSettings
{
    /// <summary>
    /// Configuration section name for ApiSettings
    /// </summary>
    public const string SectionName = "ApiSettings";

    /// <summary>
    /// Base URL for the API (e.g., https://api.example.com/api/v1)
    /// </summary>
    public string BaseUrl { get; set; } = string.Empty;

    /// <summary>
    /// Subscription key for APIM authentication
    /// </summary>
    public string SubscriptionKey { get; set; } = string.Empty;

    /// <summary>
    /// Indicates whether a subscription key is set
    /// </summary>
    public bool HasSubscriptionKey => !string.IsNullOrWhiteSpace(SubscriptionKey);
}

/// <summary>
/// Validator for ApiSettings to ensure required configuration is present
/// </summary>
public class ApiSettingsValidator : IValidateOptions<ApiSettings>
{
    /// <summary>
    /// The name argument is ignored, so every named instance of ApiSettings gets the same checks.
    /// </summary>
    public ValidateOptionsResult Validate(string? name, ApiSettings options)
    {
        // Empty or whitespace-only values fail here, before the URL parse, so the message names
        // the missing value.
        if (string.IsNullOrWhiteSpace(options.BaseUrl))
        {
            return ValidateOptionsResult.Fail("ApiSettings:BaseUrl is required");
        }

        // Validate URL format
        if (!Uri.TryCreate(options.BaseUrl, UriKind.Absolute, out var uri) || uri.IsFile)
        {
            // Only absolute URIs pass; a relative path such as "/api/v1" is rejected because
            // requests need a full host. On Unix such a rooted path parses as a file URI, so
            // file URIs are rejected too.
            return ValidateOptionsResult.Fail("ApiSettings:BaseUrl must be a valid URL");
        }

        // Subscription key is optional and not validated
        return ValidateOptionsResult.Success;
    }
}
