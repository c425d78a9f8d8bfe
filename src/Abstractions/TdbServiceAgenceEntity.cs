/*
 * Stored row that flattens one Tdb, its optional referent Tdb, one service and one agency into a
 * single record. The tests read and write it through IDao.Table<TdbServiceAgenceEntity>(). Its
 * fields match TdbServiceAgenceInfoDto, plus a string Id.
 */
namespace Dravotra.Synchronisation.Abstractions.Models.Entities;

public class TdbServiceAgenceEntity
{
    /// <summary>
    /// The tests expect Id to be IdTdb, IdService and IdAgence written one after another, so 1, 2
    /// and 3 give "123". It defaults to an empty string, not null.
    /// </summary>
    public string Id { get; set; } = "";
    public int IdTdb { get; set; }
    public string? CodeTdb { get; set; }
    public string? NameTdb { get; set; }
    public bool EnableTdb { get; set; }
    public string? DisplayManagerTdb { get; set; }
    public string? IdentifiantManagerTdb { get; set; }
    public int? IdTdbReferent { get; set; }
    public string? CodeTdbReferent { get; set; }
    public string? NameTdbReferent { get; set; }
    public bool? EnableTdbReferent { get; set; }
    public string? DisplayManagerPlusTdb { get; set; }
    public string? IdentifiantManagerPlusTdb { get; set; }
    public int IdService { get; set; }
    public string? NameService { get; set; }
    public decimal? MontantMaxDelegationService { get; set; }
    public bool EnableService { get; set; }
    public string? DisplayChefService { get; set; }
    public string? IdentifiantChefService { get; set; }
    public int IdAgence { get; set; }
    public string? IdentifiantAgence { get; set; }
    public string? NumeroBuAgence { get; set; }
    public string? NomBuAgence { get; set; }
}
