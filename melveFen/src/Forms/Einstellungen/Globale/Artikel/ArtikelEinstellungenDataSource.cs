/*
 * Exposes five article settings of a WawiOptions object as bindable properties, reading and
 * writing each through the base class's GetWrapped and SetWrapped helpers. The two parts-list
 * automatic setters also raise RefreshGldUndGewicht whenever SetWrapped returns true. The other
 * three properties pass straight through.
 */
using System;
using prireTec.classes.Models.GlobaleEinstellungen;

namespace melveFen.Forms.Einstellungen.Globale.Artikel;

internal sealed class ArtikelEinstellungenDataSource : WrappedDataSourceBase<WawiOptions>
{
    public ArtikelEinstellungenDataSource(WawiOptions wawiOptions) : base(wawiOptions)
    {
        RefreshGldUndGewicht = false;
    }

    public bool StücklistenGLDAutomatik
    {
        get => GetWrapped(wo => wo.StücklistenGLDAutomatik);
        set
        {
            // A false result from SetWrapped leaves an earlier true in place, because nothing here
            // clears the flag.
            if (SetWrapped(wo => wo.StücklistenGLDAutomatik, value)) RefreshGldUndGewicht = true;
        }
    }

    public bool StücklistenGewichtsautomatik
    {
        get => GetWrapped(wo => wo.StücklistenGewichtsautomatik);
        set
        {
            if (SetWrapped(wo => wo.StücklistenGewichtsautomatik, value)) RefreshGldUndGewicht = true;
        }
    }

    public bool ShopZulaufAktualisieren
    {
        get => GetWrapped(wo => wo.ShopZulaufAktualisieren);
        set => SetWrapped(wo => wo.ShopZulaufAktualisieren, value);
    }

    public bool ShopZulaufImmerAktualisieren
    {
        get => GetWrapped(wo => wo.ShopZulaufImmerAktualisieren);
        set => SetWrapped(wo => wo.ShopZulaufImmerAktualisieren, value);
    }

    public DateTime RetourenquoteStartDatum
    {
        get => GetWrapped(wo => wo.RetourenquoteStartDatum);
        set => SetWrapped(wo => wo.RetourenquoteStartDatum, value);
    }

    /// <summary>
    /// Callers can only read this; once true, it stays true for this instance.
    /// </summary>
    public bool RefreshGldUndGewicht { get; private set; }
}
