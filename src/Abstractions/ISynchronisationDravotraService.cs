/*
 * Declares the call that fetches Tdb, service and agency rows for an optional ticks value; the
 * result may be null.
 */
using Dravotra.Synchronisation.Abstractions.Models.Dtos;

namespace Dravotra.Synchronisation.Abstractions.IServices;

public interface ISynchronisationDravotraService
{
    Task<IEnumerable<TdbServiceAgenceInfoDto>?> GetTdbServiceAgenceInfos(long? ticks);
}
