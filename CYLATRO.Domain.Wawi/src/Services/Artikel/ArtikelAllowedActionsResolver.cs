namespace CYLATRO.Domain.Wawi.Services.Artikel
{
    using System;

    using CYLATRO.Data.Contracts.Keys;
    using CYLATRO.Data.Contracts.TransferObjects.Artikel;
    using CYLATRO.Domain.Contracts.Services.Artikel;

    /// <summary>
    /// class ArtikelAllowedActionsResolver.
    /// </summary>
    internal class ArtikelAllowedActionsResolver : IArtikelAllowedActionsResolver
    {
        /// <summary>
        /// The artikel info dto.
        /// </summary>
        private readonly ArtikelInfoDto _artikelInfoDto;

        /// <summary>
        /// The exists any shop.
        /// </summary>
        private readonly bool _existsAnyShop;

        /// <summary>
        /// The no artikel actions allowed.
        /// </summary>
        public static readonly IArtikelAllowedActionsResolver NoArtikelActionsAllowed = new ArtikelAllowedActionsResolver(new ArtikelInfoDto(), false);
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ArtikelAllowedActionsResolver" /> class.
        /// </summary>
        /// <param name="artikelInfoDto">The artikel info dto.</param>
        /// <param name="existsAnyShop">if set to <c>true</c> [exists any shop].</param>
        /// <exception cref="ArgumentNullException">artikelInfoDto</exception>
        public ArtikelAllowedActionsResolver(ArtikelInfoDto artikelInfoDto, bool existsAnyShop)
        {
            // Rejecting null here lets every check below read the dto without null tests.
            if (artikelInfoDto == null)
            {
                throw new ArgumentNullException("artikelInfoDto");
            }

            _artikelInfoDto = artikelInfoDto;
            _existsAnyShop = existsAnyShop;

            // The flags are computed once from the dto at construction; later changes to the dto
            // are not reflected in ArtikelTyp.
            this.SetArtikelTyp();
        }

        /// <summary>
        /// Sets the artikel typ.
        /// </summary>
        private void SetArtikelTyp()
        {
            if (_artikelInfoDto.IstStueckliste)
            {
                this.ArtikelTyp |= ArtikelTypFlag.Stueckliste;
            }

            if (_artikelInfoDto.IstVarkombiKind)
            {
                this.ArtikelTyp |= ArtikelTypFlag.VarkombiKind;
            }

            if (_artikelInfoDto.IstStuecklistenKomponente)
            {
                this.ArtikelTyp |= ArtikelTypFlag.StuecklistenKind;
            }

            if (_artikelInfoDto.HatTeilbarenBestand)
            {
                this.ArtikelTyp |= ArtikelTypFlag.StueckzahlTeilbar;
            }

            if (_artikelInfoDto.IstKonfigurationsArtikel)
            {
                this.ArtikelTyp |= ArtikelTypFlag.KonfigArtikelVater;
            }

            if (_artikelInfoDto.IstInKonfigurationEnthalten)
            {
                this.ArtikelTyp |= ArtikelTypFlag.KonfigArtikelKind;
            }

            if (_artikelInfoDto.IstVariationsKombiVater)
            {
                this.ArtikelTyp |= ArtikelTypFlag.VarkombiVater;
            }
            
            // Only a strictly positive stock sets the flag; zero or negative stock leaves
            // MitLagerbestand unset.
            if (_artikelInfoDto.Lagerbestand > 0)
            {
                this.ArtikelTyp |= ArtikelTypFlag.MitLagerbestand;
            }

            if (_artikelInfoDto.IstSeriennummernArtikel)
            {
                this.ArtikelTyp |= ArtikelTypFlag.SeriennummerArtikel;
            }

            if (_artikelInfoDto.IstMhdArtikel)
            {
                this.ArtikelTyp |= ArtikelTypFlag.Mhd;
            }

            if (_artikelInfoDto.IstChargenArtikel)
            {
                this.ArtikelTyp |= ArtikelTypFlag.Charge;
            }

            if (_artikelInfoDto.HatVariationen)
            {
                this.ArtikelTyp |= ArtikelTypFlag.EinfacheVariation;
            }

            if (_artikelInfoDto.HatLagerbestandInVariationen)
            {
                this.ArtikelTyp |= ArtikelTypFlag.LagerbestandInVariationen;
            }
        }

        /// <summary>
        /// Gets the artikel key.
        /// </summary>
        /// <value>The artikel key.</value>
        public ArtikelKey ArtikelKey
        {
            get
            {
                return _artikelInfoDto.ArtikelKey;
            }
        }

        /// <summary>
        /// Gets the artikel typ.
        /// </summary>
        /// <value>The artikel typ.</value>
        public ArtikelTypFlag ArtikelTyp { get; private set; }

        /// <summary>
        /// Determines whether this instance can execute plus buchung.
        /// </summary>
        /// <returns><c>true</c> if this instance can execute plus buchung; otherwise, <c>false</c>.</returns>
        public bool CanExecutePlusBuchung()
        {
            // The default handler only records a flag that this call discards, so the result comes
            // solely from the returned bool.
            return this.CanExecutePlusBuchung(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can execute plus buchung.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can execute plus buchung; otherwise, <c>false</c>.</returns>
        public bool CanExecutePlusBuchung(IArtikelAllowedActionsNotificationHandler handler)
        {
            // Every check runs even after a failure, so the handler hears about all reasons at
            // once rather than only the first.
            var hasErrors = false;

            // For the shared NoArtikelActionsAllowed instance, built from an empty dto, this reads
            // that dto's default key.
            if (_artikelInfoDto.ArtikelKey.IsNew())
            {
                handler.IstNeuerArtikel();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstStueckliste)
            {
                handler.IstStueckliste();
                hasErrors = true;
            }

            if (!_artikelInfoDto.IstLagerArtikel)
            {
                handler.IstKeinLagerArtikel();
                hasErrors = true;
            }

            if (_artikelInfoDto.HatLagerbestandInVariationen)
            {
                handler.HatLagerbestandInVariationen();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can execute korrektur buchung.
        /// </summary>
        /// <returns><c>true</c> if this instance can execute korrektur buchung; otherwise, <c>false</c>.</returns>
        public bool CanExecuteKorrekturBuchung()
        {
            return this.CanExecuteKorrekturBuchung(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can execute korrektur buchung.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can execute korrektur buchung; otherwise, <c>false</c>.</returns>
        public bool CanExecuteKorrekturBuchung(IArtikelAllowedActionsNotificationHandler handler)
        {
            // A correction booking has exactly the rules of a plus booking, and the handler
            // receives the same notifications.
            var hasErrors = !this.CanExecutePlusBuchung(handler);

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can add artikel to einkaufsliste.
        /// </summary>
        /// <returns><c>true</c> if this instance can add artikel to einkaufsliste; otherwise, <c>false</c>.</returns>
        public bool CanAddArtikelToEinkaufsliste()
        {
            return this.CanAddArtikelToEinkaufsliste(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can add artikel to einkaufsliste.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can add artikel to einkaufsliste; otherwise, <c>false</c>.</returns>
        public bool CanAddArtikelToEinkaufsliste(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // This is the only condition here: any saved article may go onto the list, whatever
            // its type or stock.
            if (ArtikelKey.IsNew())
            {
                handler.IstNeuerArtikel();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance [can change lager fuehrung].
        /// </summary>
        /// <returns><c>true</c> if this instance [can change lager fuehrung]; otherwise, <c>false</c>.</returns>
        public bool CanChangeLagerFuehrung()
        {
            return this.CanChangeLagerFuehrung(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can change lager fuehrung] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can change lager fuehrung]; otherwise, <c>false</c>.</returns>
        public bool CanChangeLagerFuehrung(IArtikelAllowedActionsNotificationHandler handler)
        {
            // No rule applies yet; the handler is accepted for a uniform signature but never
            // notified.
            return true;
        }

        /// <summary>
        /// Determines whether this instance can ueberverkaeufe ermoeglichen.
        /// </summary>
        /// <returns><c>true</c> if this instance can ueberverkaeufe ermoeglichen; otherwise, <c>false</c>.</returns>
        public bool CanUeberverkauefeErmoeglichen()
        {
            return this.CanUeberverkauefeErmoeglichen(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can ueberverkaeufe ermoeglichen the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can ueberverkaeufe ermoeglichen; otherwise, <c>false</c>.</returns>
        public bool CanUeberverkauefeErmoeglichen(IArtikelAllowedActionsNotificationHandler handler)
        {
            // Always allowed; the handler is never notified.
            return true;
        }

        /// <summary>
        /// Determines whether this instance [can create varkombi].
        /// </summary>
        /// <returns><c>true</c> if this instance [can create varkombi]; otherwise, <c>false</c>.</returns>
        public bool CanCreateVarkombi()
        {
            return this.CanCreateVarkombi(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can create varkombi] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can create varkombi] the specified handler; otherwise, <c>false</c>.</returns>
        public bool CanCreateVarkombi(IArtikelAllowedActionsNotificationHandler handler)
        {
            // All six conditions are checked independently, so an article that is both a bill of
            // materials and a variation child triggers two notifications.
            var hasErrors = false;

            if (_artikelInfoDto.ExistierenAuftragsPositionen)
            {
                handler.ExistierenAuftragsPositionen();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstStueckliste)
            {
                handler.IstStueckliste();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstStuecklistenKomponente)
            {
                handler.IstStuecklistenKomponente();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstKonfigurationsArtikel)
            {
                handler.IstKonfigurationsArtikel();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstInKonfigurationEnthalten)
            {
                handler.IstInKonfigurationenEnthalten();
                hasErrors = true;
            }

            if (_artikelInfoDto.IstVarkombiKind)
            {
                handler.IstVarkombiKind();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can open [snr verfolgung] from artikel.
        /// </summary>
        /// <returns><c>true</c> if this instance can open [snr verfolgung] from artikel; otherwise, <c>false</c>.</returns>
        public bool CanOpenSeriennummernVerfolgung()
        {
            return this.CanOpenSeriennummernVerfolgung(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can open [snr verfolgung] from artikel.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can open [snr verfolgung] from artikel; otherwise, <c>false</c>.</returns>
        public bool CanOpenSeriennummernVerfolgung(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Opening serial tracking and creating serial labels share this single rule.
            if (!_artikelInfoDto.IstSeriennummernArtikel)
            {
                handler.HatKeineSeriennummer();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can erstelle snr etiketten.
        /// </summary>
        /// <returns><c>true</c> if this instance can erstelle snr etiketten; otherwise, <c>false</c>.</returns>
        public bool CanSeriennummernEtikettenErstellen()
        {
            return this.CanSeriennummernEtikettenErstellen(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can erstelle snr etiketten.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can erstelle snr etiketten; otherwise, <c>false</c>.</returns>
        public bool CanSeriennummernEtikettenErstellen(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            if (!_artikelInfoDto.IstSeriennummernArtikel)
            {
                handler.HatKeineSeriennummer();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can fuer variationen etiketten erstellen.
        /// </summary>
        /// <returns><c>true</c> if this instance can fuer variationen etiketten erstellen; otherwise, <c>false</c>.</returns>
        public bool CanFuerVariationenEtikettenErstellen()
        {
            return this.CanFuerVariationenEtikettenErstellen(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can fuer variationen etiketten erstellen.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can fuer variationen etiketten erstellen; otherwise, <c>false</c>.</returns>
        public bool CanFuerVariationenEtikettenErstellen(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Variation labels need at least one variation; stock in variations is not considered
            // here.
            if (!_artikelInfoDto.HatVariationen)
            {
                handler.HatKeineVariationen();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance can konfigruppen kopieren.
        /// </summary>
        /// <returns><c>true</c> if this instance can konfigruppen kopieren; otherwise, <c>false</c>.</returns>
        public bool CanKonfigruppenKopieren()
        {
            return this.CanKonfigruppenKopieren(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance can konfigruppen kopieren.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance can konfigruppen kopieren; otherwise, <c>false</c>.</returns>
        public bool CanKonfigruppenKopieren(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Copying configuration groups requires the article itself to be a configuration
            // article, not merely contained in one.
            if (!_artikelInfoDto.IstKonfigurationsArtikel)
            {
                handler.IstKeinKonfigurationsArtikel();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance [can artikel amazon angebot oeffnen].
        /// </summary>
        /// <returns><c>true</c> if this instance [can artikel amazon angebot oeffnen]; otherwise, <c>false</c>.</returns>
        public bool CanArtikelAmazonAngebotOeffnen()
        {
            return this.CanArtikelAmazonAngebotOeffnen(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can artikel amazon angebot oeffnen] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can artikel amazon angebot oeffnen] the specified handler; otherwise, <c>false</c>.</returns>
        public bool CanArtikelAmazonAngebotOeffnen(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            if (!_artikelInfoDto.HatAmazonAngebote)
            {
                handler.HatKeineAmazonAngebote();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance [can open in webshop].
        /// </summary>
        /// <returns><c>true</c> if this instance [can open in webshop]; otherwise, <c>false</c>.</returns>
        public bool CanOpenInWebshop()
        {
            return this.CanOpenInWebshop(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can open in webshop] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can open in webshop] the specified handler; otherwise, <c>false</c>.</returns>
        public bool CanOpenInWebshop(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Opening in the webshop depends only on the article's own shop link, not on whether
            // any shop exists at all.
            if (!_artikelInfoDto.HatArtikelShop)
            {
                handler.HatKeinArtikelShop();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance [can activate in onlineshop].
        /// </summary>
        /// <returns><c>true</c> if this instance [can activate in onlineshop]; otherwise, <c>false</c>.</returns>
        public bool CanActivateInOnlineshop()
        {
            return this.CanActivateInOnlineshop(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can activate in onlineshop] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can activate in onlineshop] the specified handler; otherwise, <c>false</c>.</returns>
        public bool CanActivateInOnlineshop(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Activation needs at least one shop to exist and the article not yet to be linked;
            // both failures can be reported together.
            if (!_existsAnyShop)
            {
                handler.KeinShopVorhanden();
                hasErrors = true;
            }

            // Already being listed blocks activation, the mirror of the deactivation rule below.
            if (_artikelInfoDto.HatArtikelShop)
            {
                handler.HatArtikelShop();
                hasErrors = true;
            }

            return !hasErrors;
        }

        /// <summary>
        /// Determines whether this instance [can deactivate in onlineshop].
        /// </summary>
        /// <returns><c>true</c> if this instance [can deactivate in onlineshop]; otherwise, <c>false</c>.</returns>
        public bool CanDeactivateInOnlineshop()
        {
            return this.CanDeactivateInOnlineshop(new DefaultArtikelAllowedNotificationHandler());
        }

        /// <summary>
        /// Determines whether this instance [can deactivate in onlineshop] the specified handler.
        /// </summary>
        /// <param name="handler">The handler.</param>
        /// <returns><c>true</c> if this instance [can deactivate in onlineshop] the specified handler; otherwise, <c>false</c>.</returns>
        public bool CanDeactivateInOnlineshop(IArtikelAllowedActionsNotificationHandler handler)
        {
            var hasErrors = false;

            // Deactivation needs an existing shop and an existing link; with no shop at all, both
            // notifications fire.
            if (!_existsAnyShop)
            {
                handler.KeinShopVorhanden();
                hasErrors = true;
            }

            if (!_artikelInfoDto.HatArtikelShop)
            {
                handler.HatKeinArtikelShop();
                hasErrors = true;
            }

            return !hasErrors;
        }
    }

    /// <summary>
    /// Class DefaultArtikelAllowedNotificationHandler.
    /// </summary>
    public class DefaultArtikelAllowedNotificationHandler : IArtikelAllowedActionsNotificationHandler
    {
        /// <summary>
        /// Gets a value indicating whether this instance has errors.
        /// </summary>
        /// <value><c>true</c> if this instance has errors; otherwise, <c>false</c>.</value>
        public bool HasErrors { get; private set; }

        /// <summary>
        /// Hat artikel shop notification.
        /// </summary>
        public void HatArtikelShop()
        {
            // Every notification sets the same flag, so HasErrors tells only that some check
            // failed, never which one.
            HasErrors = true;
        }

        /// <summary>
        /// Keine shop vorhanden notification.
        /// </summary>
        public void KeinShopVorhanden()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hats the kein artikel shop.
        /// </summary>
        public void HatKeinArtikelShop()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Istkeins the konfigurations artikel.
        /// </summary>
        public void IstKeinKonfigurationsArtikel()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hatkeines the variationen.
        /// </summary>
        public void HatKeineVariationen()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hatkeines the amazon angebote.
        /// </summary>
        public void HatKeineAmazonAngebote()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hatkeines the seriennummer.
        /// </summary>
        public void HatKeineSeriennummer()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Istneuers the artikel.
        /// </summary>
        public void IstNeuerArtikel()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Istkeins the lager artikel.
        /// </summary>
        public void IstKeinLagerArtikel()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hat lagerbestand in variationen.
        /// </summary>
        public void HatLagerbestandInVariationen()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hatkeins the lagerbestand.
        /// </summary>
        public void HatKeinLagerbestand()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Hatamazon angebotes this instance.
        /// </summary>
        public void HatAmazonAngebote()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Existieren the auftrags positionen.
        /// </summary>
        public void ExistierenAuftragsPositionen()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Ist the stueckliste.
        /// </summary>
        public void IstStueckliste()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Ist the stuecklisten komponente.
        /// </summary>
        public void IstStuecklistenKomponente()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Ist the konfigurations artikel.
        /// </summary>
        public void IstKonfigurationsArtikel()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Ist the in konfigurationen enthalten.
        /// </summary>
        public void IstInKonfigurationenEnthalten()
        {
            HasErrors = true;
        }

        /// <summary>
        /// Ist the varkombi kind.
        /// </summary>
        public void IstVarkombiKind()
        {
            HasErrors = true;
        }
    }
}
