/*
 * Immutable form of one row as returned by the Dravotra API. It has the same fields as
 * TdbServiceAgenceEntity except the stored Id.
 */
namespace Dravotra.Synchronisation.Abstractions.Models.Dtos;

/// <summary>
/// System.Text.Json binds JSON properties to these constructor parameters by name. A property
/// missing from the response gives the parameter's default (0, false or null), as happens with the
/// sparse rows the tests serve.
/// </summary>
public record TdbServiceAgenceInfoDto(
    int IdTdb, string? CodeTdb, string? NameTdb, bool EnableTdb, string? DisplayManagerTdb, string? IdentifiantManagerTdb,
    int? IdTdbReferent, string? CodeTdbReferent, string? NameTdbReferent, bool? EnableTdbReferent,
    string? DisplayManagerPlusTdb, string? IdentifiantManagerPlusTdb,
    int IdService, string? NameService, decimal? MontantMaxDelegationService, bool EnableService,
    string? DisplayChefService, string? IdentifiantChefService,
    int IdAgence, string? IdentifiantAgence, string? NumeroBuAgence, string? NomBuAgence);
