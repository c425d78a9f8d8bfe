// Stand-in for the Dravotra.Abstractions package.
using System.Security.Claims;

namespace Dravotra.Abstractions.Extents;

public static class ClaimExtent
{
    public static Dictionary<string, string> GenerateHeaders(this Claim claim) => new() { [claim.Type] = claim.Value };
}
