/*
 * Maps twelve navigation entries to fixed integer values; MDE_MassenUmlagerung (204000018) and the
 * last two sit outside the ascending 204000003–204000011 run, so values cannot be derived from
 * declaration order.
 */
namespace drariLin.Core.Other
{
    public enum NavigationText
    {
        MDE_Info = 204000003,
        MDE_Minusbuchung = 204000004,
        MDE_Plusbuchung = 204000005,
        MDE_Umlagerung = 204000006,
        MDE_MassenUmlagerung = 204000018,
        MDE_Inventur = 204000007,
        MDE_Einlagerung = 204000008,
        MDE_Wareneingang = 204000009,
        MDE_Sammelkommissionierung = 204000010,
        MDE_Rollkomm = 204000011,
        MDE_ARTIKELZUSTAND = 204000019,
        MDE_NACHSCHUB = 204000020,
    }
}
