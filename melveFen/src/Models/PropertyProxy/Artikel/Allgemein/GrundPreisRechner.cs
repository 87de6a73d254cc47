/*
 * Computes an article's base price from its content amount, content unit, base-price unit and net
 * selling price. It writes the number, a display label and an error text back onto the same
 * ArtikelWithPreisen object. CalculateAndAdoptUnitFromMass first picks the base-price amount and
 * unit from the content, then runs Calculate. Calculate converts the content into the base-price
 * unit, derives the value and finally calls ValidateGui to build the label and the error message.
 * All results live on the article object.
 */
using melveFen.Properties;
using CYLATRO.Wawi.ArtikelVerwaltung.Types;
using prireTec.classes.Models.DataModels.Artikel;
using prireTec.classes.Models.Einheit.Mass;

namespace melveFen.Models.PropertyProxy.Artikel.Allgemein;

/// <summary>
/// Eigentlich sind die Kalkulationen von Artikelpreisen voll verbaut und es muss wirklich aufpassen werden wenn hier was geändert wird.
/// Ebenfalls wird es Zirkuläre Abhängigkeiten geben. Für GrundPreisliche Änderungen sollt aber eigentlich ausreichend sein hier
/// etwas zu ändern.
/// </summary>
[Obsolete("Diese Klasse und alles was an ihr dran hängt wird nicht weiter entwickelt. Bitte an Team Codebusters wenden wenn hier Fragen bestehen.")]
internal sealed class GrundPreisRechner
{
	private readonly ArtikelWithPreisen _artikelVm;
	/// <summary>
	/// Units assigned by CalculateAndAdoptUnitFromMass to small contents; a null here becomes the
	/// base-price unit.
	/// </summary>
	private readonly IMassEinheit? _volumenBaseEinheit;
	private readonly IMassEinheit? _masseBaseEinheit;

	public GrundPreisRechner(ArtikelWithPreisen artikelVm, IMassEinheit? volumenBaseEinheit, IMassEinheit? masseBaseEinheit)
	{
		_volumenBaseEinheit = volumenBaseEinheit;
		_masseBaseEinheit = masseBaseEinheit;
		_artikelVm = artikelVm;
	}

	public void Calculate()
	{
		if (!_artikelVm.GrundpreisBerechnen)
		{
			return;
		}

		double mengeGrundEinheit = _artikelVm.MassMenge;
		double grundPreisMengeInput = _artikelVm.GrundPreisMenge;
		IMassEinheit? einheitMasse = _artikelVm.MassEinheit;
		IMassEinheit? einheitGrundPreise = _artikelVm.GrundPreisEinheit;
		// Without a common stem the stored value keeps its previous content, and ValidateGui alone
		// decides the label and error.
		if (HaveEqualEinheitStamm(einheitMasse, einheitGrundPreise))
		{
			mengeGrundEinheit = WertVonEinheitANachEineheitBUmrechnen(einheitMasse, einheitGrundPreise, mengeGrundEinheit);
			// Example: content converted to 0.5 of the base-price unit, GrundPreisMenge 1, VkNetto
			// 5 gives 1 / 0.5 * 5 = 10. A NaN conversion or zero content yields NaN or infinity
			// here, which ValidateGui rejects.
			_artikelVm.GrundpreisWert = grundPreisMengeInput / mengeGrundEinheit * _artikelVm.VkNetto;
		}

		_artikelVm.GrundPreisError = !ValidateGui(out var fehlermeldung) ? fehlermeldung : string.Empty;
	}

	public void CalculateAndAdoptUnitFromMass()
	{
		// Small contents get a price per 100: together the checks mean at most 250 g or 250 ml in
		// each listed unit. Example: 200 g whose reference unit shows "kg" gives 100 of the mass
		// base unit, while 500 g gives 1 of the reference unit.
		if (this.AufMassePrüfen() || this.AufVolumenPrüfen())
		{
			_artikelVm.GrundPreisMenge = 100.0;
			// Only a reference unit shown as "kg" selects the mass base unit; every other case,
			// including a null unit chain, takes the volume base unit.
			_artikelVm.GrundPreisEinheit = _artikelVm.MassEinheit?.BezugsEinheit?.DisplayCode == "kg" ? _masseBaseEinheit : _volumenBaseEinheit;
		}
		else
		{
			_artikelVm.GrundPreisMenge = 1;
			// Falls back to the content unit itself when it has no reference unit.
			_artikelVm.GrundPreisEinheit = (_artikelVm.MassEinheit?.BezugsEinheit ?? _artikelVm.MassEinheit);
		}
		Calculate();
	}

	private bool AufVolumenPrüfen()
	{
		// Since && binds tighter than ||, each unit code is tested only against its own threshold.
		return _artikelVm.MassMenge <= 250
			&& _artikelVm.MassEinheit is not null
			&& _artikelVm.MassEinheit.DisplayCode == "ml"
			|| _artikelVm.MassMenge <= 0.25
			 && _artikelVm.MassEinheit is not null
			 && _artikelVm.MassEinheit.DisplayCode == "l"
			 || _artikelVm.MassMenge <= 2.500
			 && _artikelVm.MassEinheit is not null
			 && _artikelVm.MassEinheit.DisplayCode == "dl"
			 || _artikelVm.MassMenge <= 25
			 && _artikelVm.MassEinheit is not null
			&& _artikelVm.MassEinheit.DisplayCode == "cl";
	}

	private bool AufMassePrüfen()
	{
		return _artikelVm.MassMenge <= 0.25
			&& _artikelVm.MassEinheit is not null
			&& _artikelVm.MassEinheit.DisplayCode == "kg"
			|| _artikelVm.MassMenge <= 250000
			&& _artikelVm.MassEinheit is not null
			&& _artikelVm.MassEinheit.DisplayCode == "mg"
			|| _artikelVm.MassMenge <= 250
			&& _artikelVm.MassEinheit is not null
			&& _artikelVm.MassEinheit.DisplayCode == "g"
			|| _artikelVm.MassMenge <= 0.25 / 0.45359237
			 && _artikelVm.MassEinheit is not null
			 && _artikelVm.MassEinheit.DisplayCode == "lb"
			|| _artikelVm.MassMenge <= 0.00025
			 && _artikelVm.MassEinheit is not null
			 && _artikelVm.MassEinheit.DisplayCode == "t";
	}

	/// <summary>
	/// Returns true only when the value is finite and nonzero, both units are set and share a stem,
	/// and content and gross price are nonzero. Each failure resets GrundPreis and sets its own
	/// message, checked in the written order. With the calculation switched off it returns false
	/// with no message.
	/// </summary>
	public bool ValidateGui(out string errorMessage)
	{
		errorMessage = string.Empty;
		if (!_artikelVm.GrundpreisBerechnen)
		{
			return false;
		}

		IMassEinheit? einheitMasse = _artikelVm.MassEinheit;
		IMassEinheit? einheitGrundPreise = _artikelVm.GrundPreisEinheit;

		_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;

		if (!double.IsNaN(_artikelVm.GrundpreisWert)
			&& !double.IsInfinity(_artikelVm.GrundpreisWert)
			&& Math.Abs(_artikelVm.GrundpreisWert) != 0
			&& einheitGrundPreise is not null
			&& einheitGrundPreise is not NullMassEinheit)
		{
			// The {0} and {1} placeholders stay literal in the label; an amount of 1 is omitted,
			// others print without decimals, e.g. 100 and kg give "({0} /100 kg {1})".
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText + " ({0} /" + (_artikelVm.GrundPreisMenge == 1 ? "" : $"{_artikelVm.GrundPreisMenge:0}") + " " + einheitGrundPreise.DisplayCode + " {1})";
		}
		else
		{
			// Without a base-price unit, a packaging unit with a positive value is shown instead
			// and no error is reported.
			if ((einheitGrundPreise is null || einheitGrundPreise is NullMassEinheit) && _artikelVm.HasVPE && _artikelVm.VpeWert > 0)
			{
				errorMessage = string.Empty;
				_artikelVm.GrundPreis = $"{Resources.GrundPreisRechner_EmptyGrundPreisText} ({_artikelVm.VpeWert} {_artikelVm.VpeEinheit.StandardSpracheName})";
				return false;
			}
			if (einheitGrundPreise is null || einheitGrundPreise is NullMassEinheit)
			{
				errorMessage = Resources.GrundPreisRechner_Validierung_KeineGrundpreisEinheit;
				_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
				return false;
			}
			if (_artikelVm.VkNetto == 0)
			{
				errorMessage = Resources.GrundPreisRechner_Validierung_VKNettoUngueltig;
				_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
				return false;
			}
			if (_artikelVm.MassMenge == 0)
			{
				errorMessage = Resources.GrundPreisRechner_Validierung_InhaltMengeUngueltig;
				_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
				return false;
			}

			errorMessage = Resources.GrundPreisRechner_Validierung_GrundpreisUngueltig;
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
			return false;
		}

		if (einheitMasse is null || einheitMasse is NullMassEinheit)
		{
			errorMessage = Resources.GrundPreisRechner_Validierung_KeineMasseinheit;
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
			return false;
		}
		if (_artikelVm.MassMenge == 0)
		{
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
			errorMessage = Resources.GrundPreisRechner_Validierung_KeineInhaltMenge;
			return false;
		}
		if (!HaveEqualEinheitStamm(einheitMasse, einheitGrundPreise))
		{
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
			// einheitGrundPreise is non-null here because the first branch required it.
			errorMessage = string.Format(Resources.GrundPreisRechner_Validierung_GleicherStamm, einheitGrundPreise.DisplayCode, einheitMasse.DisplayCode);
			return false;
		}
		if (_artikelVm.VkBrutto == 0)
		{
			_artikelVm.GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
			errorMessage = Resources.GrundPreisRechner_Validierung_KeinVerkaufspreis;
			return false;
		}

		return true;
	}

	private double WertVonEinheitANachEineheitBUmrechnen(IMassEinheit? einheitA, IMassEinheit? einheitB, double wert)
	{
		if (einheitA is null || einheitB is null)
		{
			return double.NaN;
		}

		if (einheitA.Equals(einheitB))
		{
			return wert;
		}

		// Converts only when one unit is the other's reference unit or both share one; any other
		// pair gives NaN.
		if (einheitA.Equals(einheitB.BezugsEinheit)
			|| einheitB.Equals(einheitA.BezugsEinheit)
			|| (einheitA.BezugsEinheit is not null && einheitB.BezugsEinheit is not null && einheitA.BezugsEinheit.Equals(einheitB.BezugsEinheit)))
		{
			// Scales by the ratio of the two reference factors: value divided by B's factor, times
			// A's factor.
			return wert / einheitB.BezugsMassEinheitFaktor * einheitA.BezugsMassEinheitFaktor;
		}

		return double.NaN;
	}

	private bool HaveEqualEinheitStamm(IMassEinheit? einheitA, IMassEinheit? einheitB)
	{
		// A missing unit counts as having no common stem.
		if (einheitA is null || einheitB is null)
		{
			return false;
		}

		return einheitA.HasEqualEinheitStamm(einheitB);
	}
}
