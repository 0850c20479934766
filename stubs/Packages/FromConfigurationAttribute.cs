// Stand-in for the maker's attribute naming the configuration section a settings class is bound from.
namespace Aldavo.Labs.AspNetCore.ConfigurationBuilder.Attributes;

[AttributeUsage(AttributeTargets.Class)]
public class FromConfigurationAttribute(string section) : Attribute
{
    public string Section { get; } = section;

    public bool Optional { get; set; }
}
