/*
 * Supplies return statuses as a flat list, either all of them or those available for one return,
 * plus single-status lookup and the validator.
 */
using melveFen.Classes.Retouren.Business;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Retouren.Contracts;
using System.Collections.Generic;

namespace melveFen.Classes.Retouren.Services;

public interface IRetoureStatusService
{
    IEnumerable<RetoureStatus> GetVerfuegbareStatusAsFlatList(RetoureKey retoureId);
    IEnumerable<RetoureStatus> GetVerfuegbareStatusAsFlatList();
    RetoureStatus GetStatus(RetoureStatusKey status);
    ISetStatusValidator GetStatusValidator();
}
