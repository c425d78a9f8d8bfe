// Stand-in for the Dravotra.Abstractions package.
using System.Security.Claims;

namespace Dravotra.Abstractions.Factories;

public static class ClaimsFactory
{
    public static Claim MakeApiUserClaim(string token) => new("ApiUser", token);
}
