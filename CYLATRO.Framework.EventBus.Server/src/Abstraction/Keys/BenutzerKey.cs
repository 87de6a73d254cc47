namespace CYLATRO.Framework.EventBus.Server.Abstraction.Keys;

/// <summary>The key of a Benutzer, read from a principal's claims.</summary>
public sealed record BenutzerKey(int Value);
