/*
 * Returns lists of ISpracheUsed and ISprache objects and builds an ISpracheUsed from a given
 * ISprache.
 */
using System.Collections.Generic;
using prireTec.classes.Models.Sprache.Interface;

namespace melveFen.Models.MVCModels.Sprache;

public interface ISpracheContextRepository
{
    IList<ISpracheUsed> GetSprachenUsed();
    IList<ISprache> GetSprachen();
    ISpracheUsed CreateSpracheUsedFromSprache(ISprache sprache);
}
