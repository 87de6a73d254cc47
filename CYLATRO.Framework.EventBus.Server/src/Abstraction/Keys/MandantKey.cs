namespace CYLATRO.Framework.EventBus.Server.Abstraction.Keys;

/// <summary>The key of a Mandant, read from a principal's claims.</summary>
public sealed record MandantKey(int Value);
