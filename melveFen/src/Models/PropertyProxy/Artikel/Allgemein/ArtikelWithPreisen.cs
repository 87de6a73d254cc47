/*
 * Wraps an IArtikel as a view model for its sales prices, measure data and base price, passing
 * most values straight through to the model. The setters for measure quantity, measure unit,
 * base-price quantity and base-price unit write the model and then run the GrundPreisRechner. The
 * _calculateGrundPreis flag keeps one such calculation from starting another. Net and gross
 * conversions go through a BruttoNettoRechner, whose Changed event is turned into property-change
 * notifications for the displayed prices. GrundPreis holds a format string that is filled with the
 * gross base price when it is read.
 */
using melveFen.Models.MVCModels;
using melveFen.Models.MVCModels.ViewModels;
using melveFen.Properties;
using prireTec.classes.Models.Artikeldetails;
using CYLATRO.Framework.Core.Tools.Attributes.Validate;
using prireTec.classes.Models.Einheit;
using prireTec.classes.Models.Einheit.Mass;
using System;

namespace melveFen.Models.PropertyProxy.Artikel.Allgemein
{
    internal sealed class ArtikelWithPreisen : BasicViewModel<IArtikel>
    {
        /// <summary>
        /// Built from this view model and the two base units given to the constructor; every
        /// base-price calculation in this class is started through it.
        /// </summary>
        private readonly GrundPreisRechner _grundPreisRechner;
        private BruttoNettoRechner _bruttoNettoRechner;
        /// <summary>
        /// Evtl. weiter weg verlegen da es in der Artikel Klasse schon ein Grundpreis Feld gibt das einen string für die Anzeige im WaWi Artikel Tree erzeugt
        /// </summary>
        private string _grundPreis;
        /// <summary>
        /// Raising a change here also raises GrundPreis, so a view bound to both refreshes
        /// together.
        /// </summary>
        private string _grundPreisError;
        /// <summary>
        /// Guard against re-entrant base price calculation: each setter clears it while calculating
        /// and sets it again afterwards. It starts true, so the guarded branches run unless a
        /// calculation is already in progress.
        /// </summary>
        private bool _calculateGrundPreis = true;

        /// <summary>
        /// The calculator is created before any property is touched, because later setters call it.
        /// The BruttoNettoRechner is assigned through its property rather than the field so that
        /// its Changed event gets subscribed.
        /// </summary>
        public ArtikelWithPreisen(IArtikel model, IMassEinheit volumenBaseEinheit, IMassEinheit masseBaseEinheit) : base(model)
        {
            _grundPreisRechner = new GrundPreisRechner(this, volumenBaseEinheit, masseBaseEinheit);
            ////der Artikel hat immer nur einen Rabatt der bei kundenbezogenen Preisen,Warengruppenrabatt,Mengenrabatt etc.
            ////sowohl im Nettopreistool als auch in der 3. Preisebene des Artikelbesen angezeigt und benötigt wird
            RabattState = new RabattState(false);
            // With false, no stored user setting is loaded, so this calculator starts in net mode.
            BruttoNettoRechner = new BruttoNettoRechner(model, false);
        }

        public RabattState RabattState { get; private set; }

        public bool HasVPE
        {
            get { return Model.HasVPE; }
        }

        public double VpeWert
        {
            get { return Model.VpeWert; }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double GrundPreisMenge
        {
            get { return Model.GrundPreisMenge; }
            set
            {
                Model.GrundPreisMenge = value;
                // The flag is cleared around Calculate so that any of these setters reached during
                // the calculation only writes the model and does not start a second calculation.
                if (_calculateGrundPreis)
                {
                    _calculateGrundPreis = false;
                    _grundPreisRechner.Calculate();
                    _calculateGrundPreis = true;
                }
            }
        }

        public IMassEinheit GrundPreisEinheit
        {
            get { return Model.GrundPreisEinheit; }
            set
            {
                Model.GrundPreisEinheit = value;
                if (_calculateGrundPreis)
                {
                    _calculateGrundPreis = false;
                    _grundPreisRechner.Calculate();
                    _calculateGrundPreis = true;
                }
                else
                {
                    // This branch runs only while a calculation is in progress. MassEinheit clears
                    // the flag before assigning this property, so the text is blanked here and
                    // MassEinheit then runs Calculate itself.
                    GrundPreis = Resources.GrundPreisRechner_EmptyGrundPreisText;
                }
            }
        }

        public IMassEinheit MassEinheit
        {
            get { return Model.MassEinheit; }
            set
            {
                Model.MassEinheit = value;
                if (_calculateGrundPreis)
                {
                    _calculateGrundPreis = false;
                    // With no measure unit, the base unit is cleared as well. Otherwise a new base
                    // unit is taken from the measure unit (its BezugsEinheit, or the unit itself
                    // when that is null) in three cases: no base unit is set; the base unit has no
                    // BezugsEinheit and is not equal to the new unit's BezugsEinheit; or both have
                    // a BezugsEinheit and these differ. In every other case the current base unit
                    // is kept.
                    if (value == null)
                    {
                        GrundPreisEinheit = null;
                    }
                    else if (GrundPreisEinheit == null ||
                        (GrundPreisEinheit.BezugsEinheit == null && !GrundPreisEinheit.Equals(value.BezugsEinheit)) ||
                        (GrundPreisEinheit.BezugsEinheit != null && !GrundPreisEinheit.BezugsEinheit.Equals(value.BezugsEinheit) && value.BezugsEinheit != null))
                    {
                        GrundPreisEinheit = (value.BezugsEinheit ?? value);
                    }
                    _grundPreisRechner.Calculate();
                    _calculateGrundPreis = true;
                }
            }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double MassMenge
        {
            get { return Model.MassMenge; }
            set
            {
                Model.MassMenge = value;
                // A quantity entered without a measure unit only updates the model and triggers no
                // calculation.
                if (MassEinheit != null && _calculateGrundPreis)
                {
                    _calculateGrundPreis = false;
                    _grundPreisRechner.Calculate();
                    _calculateGrundPreis = true;
                }
            }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double VkBrutto
        {
            set
            {
                // Only the net price is stored. For a 19 % tax class, 11.90 gross gives 11.90 /
                // 1.19 = 10.00 net.
                Model.VkNetto = BruttoNettoRechner.ConvertBruttoToNetto(value);
                if (GrundpreisBerechnen) _grundPreisRechner.Calculate();
            }
            get { return BruttoNettoRechner.ConvertNettoToBrutto(Model.VkNetto); }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double VkNetto
        {
            get { return Model.VkNetto; }
            set
            {
                // When the value equals the model's RoundedVkNetto, nothing is written and no
                // notification is raised.
                if (Model.RoundedVkNetto == value) return;
                Model.VkNetto = value;
                // VkBrutto has no field of its own and is derived from VkNetto, so it has to be
                // announced here.
                RaisePropertyChanged(nameof(VkBrutto));
                if (GrundpreisBerechnen) _grundPreisRechner.Calculate();
            }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double UVP
        {
            set { Model.UVP = value; }
            get { return Model.UVP; }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double VkeBay
        {
            get { return Model.VkeBay; }
            set { Model.VkeBay = value; }
        }

        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double VkAmazon
        {
            get { return Model.VkAmazon; }
            set { Model.VkAmazon = value; }
        }

        public string GrundPreis
        {
            set
            {
                if (value == _grundPreis) return;
                _grundPreis = value;
                RaisePropertyChanged("GrundPreis");
            }
            get
            {
                // The stored string is used as a format pattern, with {0} set to the gross base
                // price at two decimals and {1} set to the gross label. For example, a
                // GrundpreisWert of 2.50 in net mode with a 20 % tax class gives 3.00.
                if (!GrundpreisBerechnen || string.IsNullOrEmpty(_grundPreis)) return Resources.GrundPreisRechner_EmptyGrundPreisText;
                return string.Format(_grundPreis, GrundPreisBrutto.ToString("0.00"), Resources.Brutto);
            }
        }

        public double GrundPreisBrutto
        {
            get
            {
                // GrundpreisWert is in the current display mode, so in gross mode the factor is 1;
                // in net mode it is multiplied by the tax factor.
                return BruttoNettoRechner.ConvertFromCurrentSettingToBrutto(GrundpreisWert);
            }
        }

        public string GrundPreisError
        {
            get { return _grundPreisError; }
            set
            {
                if (value == _grundPreisError) return;
                _grundPreisError = value;
                RaisePropertyChanged("GrundPreisError");
                RaisePropertyChanged("GrundPreis");
            }
        }

        public BruttoNettoRechner BruttoNettoRechner
        {
            get { return _bruttoNettoRechner; }
            private set
            {
                // Unsubscribing from the old calculator before subscribing to the new one keeps a
                // replaced calculator from still raising notifications on this view model.
                if (_bruttoNettoRechner != null) _bruttoNettoRechner.Changed -= BruttonNettoRechnerChanged;
                _bruttoNettoRechner = value;
                if (_bruttoNettoRechner != null) _bruttoNettoRechner.Changed += BruttonNettoRechnerChanged;
            }
        }

        public bool GrundpreisBerechnen
        {
            get { return Model.GrundpreisBerechnen; }
            set
            {
                Model.GrundpreisBerechnen = value;
                // Switching the calculation on also lets the calculator take the unit from the
                // measure data. Switching it off clears the error, the packaging unit and the
                // stored divisor.
                if (value)
                    _grundPreisRechner.CalculateAndAdoptUnitFromMass();
                else
                {
                    GrundPreisError = string.Empty;
                    VpeEinheit = null;
                    InternalGrundpreis = 0;
                }
                RaisePropertyChanged("GrundpreisBerechnen");
                RaisePropertyChanged("GrundPreis");
            }
        }

        /// <summary>
        /// Grundpreis Classic
        /// </summary>
        [ValidateMax(9999999999.0)]
        [ValidateDouble()]
        public double InternalGrundpreis
        {
            get { return Model.InternalGrundpreis; }
            set { Model.InternalGrundpreis = value; }
        }

        /// <summary>
        /// Grundpreis für Kalkulation
        /// </summary>
        public double GrundpreisWert
        {
            get
            {
                // The net price is shown in the current mode and divided by the stored divisor,
                // then rounded to four places. For example, VkNetto 10 in net mode with
                // InternalGrundpreis 4 gives 2.5. With a divisor of 0, as after switching off, the
                // double division yields infinity, or NaN when the price is also 0.
                double preis = BruttoNettoRechner
                        .ConvertFromNettoToCurrentSetting(VkNetto)
                                / Model.InternalGrundpreis;
                return Math.Round(preis, 4);
            }
            set
            {
                // The net price is divided by the given value, so VkNetto 10 and value 2.5 store
                // 4.
                Model.InternalGrundpreis = (VkNetto) / (value);
            }
        }

        public IEinheit VpeEinheit
        {
            get { return Model.VpeEinheit; }
            set { Model.VpeEinheit = value; }
        }

        /// <summary>
        ///     Preis in Geldleistung
        /// </summary>
        public double Gld
        {
            get { return Model.Gld; }
            set { Model.Gld = value; }
        }

        /// <summary>
        /// A change of mode, tax class or net price alters every gross-dependent display, so all of
        /// them are refreshed.
        /// </summary>
        private void BruttonNettoRechnerChanged()
        {
            RaisePropertyChanged("GrundPreis");
            RaisePropertyChanged("VkAmazon");
            RaisePropertyChanged("VkeBay");
            RaisePropertyChanged("VkBrutto");
            RaisePropertyChanged("UVP");
        }
    }
}
