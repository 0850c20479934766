// Stand-in for the maker's geo device contract.
namespace Aldavo.GeoData.Abstractions.Contracts;

public interface IGeoDevice
{
    string Identifier { get; }

    string FollowCode { get; }

    string Source { get; }
}
