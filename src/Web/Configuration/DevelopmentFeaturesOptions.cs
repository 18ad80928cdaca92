using System.ComponentModel.DataAnnotations;

namespace Web.Configuration;

/// <summary>
/// Configuration options for development environment features.
/// </summary>
public class DevelopmentFeaturesOptions
{
    /// <summary>
    /// Configuration section name for DevelopmentFeatures
    /// </summary>
    public const string SectionName = "DevelopmentFeatures";

    /// <summary>
    /// Enable preloaded data controls.
    /// </summary>
    public bool EnablePreloadedData { get; set; }

    /// <summary>
    /// Show developer information.
    /// </summary>
    public bool ShowDeveloperInfo { get; set; }

    /// <summary>
    /// Enable detailed error messages.
    /// </summary>
    public bool EnableDetailedErrors { get; set; }
}
