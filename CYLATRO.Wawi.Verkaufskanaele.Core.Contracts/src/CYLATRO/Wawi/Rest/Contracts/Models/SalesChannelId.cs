/*
 * Represents a sales channel as a type number, a platform key and up to two typed keys, and
 * converts it to and from a dash-separated text such as "9-7-12-0". The From factory methods build
 * instances for each kind of channel. Parse splits the text and hands the numbers to
 * ResolveTypedKeys, which checks them and maps them to typed keys by the type and platform pair.
 * BuildCanonicalString writes the same pairs back in the same key order, and GetString caches that
 * result. Equality and hashing use only this string, so keys the text leaves out play no part in
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using CYLATRO.Identity.Abstractions;
using CYLATRO.Keys;
using CYLATRO.Shared.Extensions;
using System.Diagnostics;
using CYLATRO.Data.Contracts;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Wawi.Marketplace.Scx.Types.Keys;

namespace CYLATRO.Wawi.Rest.Contracts.Models;

/// <inheritdoc cref="IEquatable{T}"/>
[DebuggerDisplay("ID: {GetString()}")]
public sealed class SalesChannelId : IEquatable<SalesChannelId>, IDeepCloneable<SalesChannelId>
{
    /// <summary>
    /// Type number of the channel. No property exposes it; it appears only as the first part of the
    /// canonical string and is copied by DeepClone.
    /// </summary>
    private readonly int _nTyp;
    
    /// <summary>
    /// Filled by GetString on its first call. DeepClone does not copy it, so each copy builds its
    /// own.
    /// </summary>
    private string? _canonicalString;

    /// <summary>
    /// Instances come only from Parse, DeepClone and the From methods. Nothing is validated here,
    /// so any checks live in those callers.
    /// </summary>
    private SalesChannelId(
        int nTyp, 
        PlattformKey plattformKey,
        FirmaKey? wawiFirmaKey = null,
        BenutzerKey? benutzerKeyXmlImport = null,
        ShopKey? shopKey = null,
        ScxChannelKey? channelKey = null, 
        ShopSubshopKey? subshopKey = null,
        EbayUserKey? ebayUserKey = null,
        AmazonUserKey? amazonUserKey = null)
    {
        _nTyp = nTyp;
        WawiFirmaKey = wawiFirmaKey;
        BenutzerKeyXmlImport = benutzerKeyXmlImport;
        ShopKey = shopKey;
        PlattformKey = plattformKey;
        ChannelKey = channelKey;
        SubshopKey = subshopKey;
        EbayUserKey = ebayUserKey;
        AmazonUserKey = amazonUserKey;
    }
    
    public FirmaKey? WawiFirmaKey { get; }
    public BenutzerKey? BenutzerKeyXmlImport { get; }

    public ShopKey? ShopKey { get; }

    public PlattformKey? PlattformKey { get; }
    public ScxChannelKey? ChannelKey { get; }

    public ShopSubshopKey? SubshopKey { get; }

    public EbayUserKey? EbayUserKey { get; }

    public AmazonUserKey? AmazonUserKey { get; }
    
    public static SalesChannelId Parse(string salesChannelId)
    {
        if (string.IsNullOrWhiteSpace(salesChannelId))
        {
            throw new FormatException($"Argument {nameof(salesChannelId)} must not be null or whitespace.");
        }

        var parts = salesChannelId.Split('-');
        if (parts.Length < 2)
        {
            throw new FormatException($"Argument {nameof(salesChannelId)} has an invalid format: {salesChannelId}");
        }

        // int.Parse throws on any part that is not an integer. This includes the empty part that a
        // negative number leaves after splitting on '-', as in "5-30--3".
        var nTyp = int.Parse(parts[0]);
        var nPlattform = int.Parse(parts[1]);
        var kKeys = new List<int>();
        if (parts.Length > 2)
        {
            // Each part after the platform becomes a key, in order. The resolver reads only the
            // first one or two keys, so extra parts are parsed and then dropped.
            kKeys.AddRange(parts.Skip(2).Select(int.Parse));
        }

        var resolved = ResolveTypedKeys(nTyp, nPlattform, kKeys);
        return new SalesChannelId(
            nTyp, 
            new PlattformKey(nPlattform), 
            resolved.FirmaKey,
            resolved.BenutzerKeyXmlImport,
            resolved.ShopKey,
            resolved.ScxChannelKey,
            resolved.ShopSubshopKey,
            resolved.EbayUserKey,
            resolved.AmazonUserKey);
    }

    private static ParsedKeys ResolveTypedKeys(int nTyp, int nPlattform, List<int> kKeys)
    {
        FirmaKey? firmaKey = null;
        BenutzerKey? benutzerKeyXmlImport = null;
        ShopKey? shopKey = null;
        ScxChannelKey? scxChannelKey = null;
        ShopSubshopKey? shopSubshopKey = null;
        EbayUserKey? ebayUserKey = null;
        AmazonUserKey? amazonUserKey = null;

        if (kKeys.Any())
        {
            // The check that every key is greater than 0 covers only these types. For types 1, 3,
            // 5, 6 and 7, zero or negative keys are accepted as they stand. The subshop of a
            // point-of-sale id may be 0, as FromPos writes it for a shop without subshop.
            if (nTyp is 2 or 8 or 9 or 11)
            {
                // The check looks only at the type, before the platform is considered. For
                // example, "2-99-0" fails even though no branch below would use its key.
                var invalid = kKeys.Where((key, index) => key <= 0 && !(nTyp == 9 && index == 1 && key == 0)).ToList();
                if (invalid.Any())
                {
                    throw new FormatException($"Invalid keys found: {string.Join(", ", invalid)}. All given keys must be greater than 0.");
                }
            }
            
            // Each branch needs both the type and the platform to match. Any other pair, such as
            // type 4, leaves every key null.
            if (nTyp == 1 && nPlattform == 1)
            {
                firmaKey = new FirmaKey(kKeys[0]);
            }
            else if ((nTyp == 2 && nPlattform == 2) || (nTyp == 8 && nPlattform == 140))
            {
                shopKey = new ShopKey(kKeys[0]);
            }
            else if (nTyp == 3 && nPlattform == 5)
            {
                benutzerKeyXmlImport = new BenutzerKey(kKeys[0]);
            }
            else if (nTyp == 9 && nPlattform == 7)
            {
                // Types 9 and 11 read two keys. If only one part follows the platform, kKeys[1]
                // throws ArgumentOutOfRangeException rather than FormatException.
                shopKey = new ShopKey(kKeys[0]);
                shopSubshopKey = new ShopSubshopKey(kKeys[1]);
            }
            else if (nTyp == 11 && nPlattform == 8)
            {
                scxChannelKey = new ScxChannelKey(kKeys[0]);
                shopKey = new ShopKey(kKeys[1]);
            }
            else if (nTyp == 5 && nPlattform is >= 30 and <= 47 or 84 or 85)
            {
                ebayUserKey = new EbayUserKey(kKeys[0]);
            }
            else if (nTyp is 6 or 7 && nPlattform is >= 51 and <= 69)
            {
                amazonUserKey = new AmazonUserKey(kKeys[0]);
            }
        }

        return new ParsedKeys(
            firmaKey, 
            benutzerKeyXmlImport, 
            shopKey, 
            scxChannelKey,
            shopSubshopKey, 
            ebayUserKey, 
            amazonUserKey);
    }

    /// <summary>
    /// Carries the resolver's result back to Parse. For any input, at most two of its members are
    /// set.
    /// </summary>
    private sealed record ParsedKeys(
        FirmaKey? FirmaKey,
        BenutzerKey? BenutzerKeyXmlImport,
        ShopKey? ShopKey,
        ScxChannelKey? ScxChannelKey,
        ShopSubshopKey? ShopSubshopKey,
        EbayUserKey? EbayUserKey,
        AmazonUserKey? AmazonUserKey);

    public override string ToString() => GetString();

    /// <summary>
    /// Built on the first call and reused afterwards. ToString, Equals, GetHashCode and the
    /// debugger display all go through here.
    /// </summary>
    public string GetString() => _canonicalString ??= BuildCanonicalString();

    private string BuildCanonicalString()
    {
        var sb = new StringBuilder();
        sb.Append(_nTyp);
        sb.Append('-');
        sb.Append(PlattformKey?.kPlattform);

        // The firm key is written only when it is present and IsNullOrNew is false. Otherwise the
        // text is "1-1", which Parse reads back as no firm key.
        if (_nTyp == 1 && PlattformKey?.kPlattform == 1 && !WawiFirmaKey.IsNullOrNew())
        {
            Append(WawiFirmaKey!.kFirma, null, ref sb);
        }

        else if ((_nTyp == 2 && PlattformKey?.kPlattform == 2) || (_nTyp == 8 && PlattformKey?.kPlattform == 140))
        {
            // Types 2 and 8 always write a shop part and use 0 when the key is missing.
            Append(ShopKey?.kShop ?? 0, null, ref sb);
        }

        else if (_nTyp == 3 && PlattformKey?.kPlattform == 5 && !BenutzerKeyXmlImport.IsNullOrNew())
        {
            Append(BenutzerKeyXmlImport!.kBenutzer, null, ref sb);
        }

        else if (_nTyp == 9 && PlattformKey?.kPlattform == 7)
        {
            // Example: FromPos with shop 12 and no subshop stores subshop 0 and writes "9-7-12-0".
            // This is the one zero key that Parse accepts.
            Append(ShopKey?.kShop ?? 0, SubshopKey?.kShopSubshop ?? 0, ref sb);
        }

        else if (_nTyp == 11 && PlattformKey?.kPlattform == 8)
        {
            // The channel comes before the shop, the same order in which ResolveTypedKeys reads
            // kKeys[0] and kKeys[1].
            Append(ChannelKey?.GetIdentifier() ?? 0, ShopKey?.kShop ?? 0, ref sb);
        }

        else if (_nTyp == 5 && PlattformKey?.kPlattform is >= 30 and <= 47 or 84 or 85)
        {
            Append(EbayUserKey?.kEbayUser ?? 0, null, ref sb);
        }

        else if (_nTyp is 6 or 7 && PlattformKey?.kPlattform is >= 51 and <= 69)
        {
            Append(AmazonUserKey?.kUser ?? 0, null, ref sb);
        }

        // When no branch matches, the string ends after the platform, as in "4-6" from
        // FromFulfillmentNetwork.
        return sb.ToString();
    }

   
    public override bool Equals(object? obj)
    {
        if (obj is null)
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // Compares exact types. Because the class is sealed, this accepts the same objects a plain
        // type test would.
        if (obj.GetType() != GetType())
            return false;
        return Equals((SalesChannelId)obj);
    }

    
    /// <summary>
    /// Hashes the same string that Equals compares, so equal ids always share a hash code.
    /// </summary>
    public override int GetHashCode() => StringComparer.Ordinal.GetHashCode(GetString());

    public SalesChannelId DeepClone()
    {
        // Each non-null key is rebuilt from its number, so the copy shares no key object with this
        // instance.
        return new SalesChannelId(
            _nTyp,
            Clone(PlattformKey, key => new PlattformKey(key.kPlattform))!,
            Clone(WawiFirmaKey, key => new FirmaKey(key.kFirma)),
            Clone(BenutzerKeyXmlImport, key => new BenutzerKey(key.kBenutzer)),
            Clone(ShopKey, key => new ShopKey(key.kShop)),
            Clone(ChannelKey, key => new ScxChannelKey(key.GetIdentifier())),
            Clone(SubshopKey, key => new ShopSubshopKey(key.kShopSubshop)),
            Clone(EbayUserKey, key => new EbayUserKey(key.kEbayUser)),
            Clone(AmazonUserKey, key => new AmazonUserKey(key.kUser))
        );
    }

    public bool Equals(SalesChannelId? other)
    {
        if (other is null)
            return false;
        if (ReferenceEquals(this, other))
            return true;
        // Example: two ids built by FromInterfaces on platform 9 with different users both read
        // "3-9", so they compare equal.
        return string.Equals(GetString(), other.GetString(), StringComparison.Ordinal);
    }
    
    public static SalesChannelId FromWawi(FirmaKey? key = null)
    {
        // A null key falls back to the global firm. A supplied key is rejected only when
        // IsNullOrNew holds for it.
        if (key is not null && key.IsNullOrNew())
        {
            throw new ArgumentException("Ungültiger Firmen Key", nameof(key));
        }

        return new SalesChannelId(1, new PlattformKey(1), key ?? FirmaKey.GlobaleFirma);
    }

    public static SalesChannelId FromShop(ShopKey key)
    {
        if (key is not null && key.IsNullOrNew())
        {
            throw new ArgumentException("Ungültiger Shop Key", nameof(key));
        }

        return new SalesChannelId(2,  new PlattformKey(2), shopKey: key);
    }

    public static SalesChannelId FromXmlImport(BenutzerKey? key = null)
    {
        if (key is not null && key.IsNullOrNew())
        {
            throw new ArgumentException("Ungültiger Benutzer Key", nameof(key));
        }

        return new SalesChannelId(3, new PlattformKey(5), benutzerKeyXmlImport: key);
    }
    
    public static SalesChannelId FromPos(ShopKey key, ShopSubshopKey? subshopKey = null)
    {
        CodeGuard.ArgumentNotNull(key, nameof(key));
        // A missing subshop becomes key 0, so this type always writes four parts.
        return new SalesChannelId(9, new PlattformKey(7), shopKey: key, subshopKey: subshopKey ?? new ShopSubshopKey(0));
    }
    
    public static SalesChannelId FromScx(ScxChannelKey key, ShopKey shopKey)
    {
        // Nothing is checked here. BuildCanonicalString writes the keys in channel, shop order.
        return new SalesChannelId(11, new PlattformKey(8), shopKey: shopKey, channelKey: key);
    }

    public static SalesChannelId FromEbay(EbayUserKey key, PlattformKey nPlattform)
    {
        // Accepts 30 to 47, 84 and 85, the same set used when parsing and writing. For example, 48
        // throws and 84 passes.
        if (nPlattform.kPlattform < 30 || (nPlattform.kPlattform > 47 && nPlattform.kPlattform != 84 && nPlattform.kPlattform != 85))
        {
            throw new ArgumentOutOfRangeException(nameof(nPlattform), "Invalid nPlattform for Ebay.");
        }

        return new SalesChannelId(5, nPlattform, ebayUserKey: key);
    }

    public static SalesChannelId FromAmazon(AmazonUserKey key, int nTyp, PlattformKey nPlattform)
    {
        if (nTyp is not 6 and not 7)
        {
            throw new ArgumentOutOfRangeException(nameof(nTyp), "Invalid nTyp for Amazon.");
        }

        // The range check is skipped when IsNew holds for the platform key. Otherwise platforms 50
        // to 69 are allowed.
        if (!nPlattform.IsNew())
        {
            if (nPlattform.kPlattform is < 50 or > 69)
            {
                throw new ArgumentOutOfRangeException(nameof(nPlattform), "Invalid nPlattform for Amazon.");
            }
        }

        return new SalesChannelId(nTyp, nPlattform, amazonUserKey: key);
    }

    public static SalesChannelId FromAmazon()
    {
        // Type 6 on platform 50 with no key, written as "6-50".
        return new SalesChannelId(6, new PlattformKey(50));
    }

    public static SalesChannelId FromUnicorn(ShopKey key)
    {
        if (key is not null && key.IsNullOrNew())
        {
            throw new ArgumentException("Ungültiger Shop Key", nameof(key));
        }

        return new SalesChannelId(8, new PlattformKey(140), shopKey: key);
    }

    public static SalesChannelId FromInterfaces(PlattformKey plattformKey, BenutzerKey benutzerKey)
    {
        // Only the user key is checked and the platform is taken as given. The user key reaches
        // the string only on platform 5.
        if (benutzerKey is not null && benutzerKey.IsNew())
        {
            throw new ArgumentException("Ungültiger Benutzer Key", nameof(benutzerKey));
        }

        return new SalesChannelId(3, plattformKey, benutzerKeyXmlImport: benutzerKey);
    }

    public static SalesChannelId FromFulfillmentNetwork()
    {
        return new SalesChannelId(4, new PlattformKey(6));
    }
    
    /// <summary>
    /// For example, 12 with 0 adds "-12-0", while 12 with null adds "-12".
    /// </summary>
    private static void Append(
        int keyX,
        [Optional] int? keyY,
        ref StringBuilder sb)
    {
        sb.Append('-');
        sb.Append(keyX);

        if (keyY.HasValue)
        {
            sb.Append('-');
            sb.Append(keyY);
        }
    }
    
    /// <summary>
    /// Returns null for a null key and otherwise whatever the copy function returns. DeepClone
    /// passes it one constructor call for each key type.
    /// </summary>
    internal static TKey? Clone<TKey>(
        TKey? key,
        Func<TKey, TKey> clone)
        where TKey : class
    {
        return key is null
            ? null
            : clone(key);
    }
}
