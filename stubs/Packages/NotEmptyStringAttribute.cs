// Stand-in for the maker's validator that fails an empty or white-space string.
using System.ComponentModel.DataAnnotations;

namespace Aldavo.Labs.Utilities.Validators;

public class NotEmptyStringAttribute : ValidationAttribute
{
    public override bool IsValid(object? value) => value is not string text || !string.IsNullOrWhiteSpace(text);
}
