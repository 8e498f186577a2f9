using System.ComponentModel;

/// <summary>
/// Describes a member by the name of its localized description resource.
/// </summary>
public class DevExpressXtraReportsWebLocalizedDescriptionAttribute : DescriptionAttribute {
    public DevExpressXtraReportsWebLocalizedDescriptionAttribute(string resourceName)
        : base(resourceName) {
    }
}
