namespace CYLATRO.Shared.Obfuscation
{
    /// <summary>
    /// Makes stored settings (the payment matching modules' settings in tZahlungsabgleichModul) unreadable to the eye and
    /// readable again, as lanvaFen's obfuscator does for the stored profiles; no protection against an attacker.
    /// </summary>
    public sealed class DefaultObfuscator
    {
        public static DefaultObfuscator Instance { get; } = new DefaultObfuscator();

        public string Obfuscate(string value) => lanvaFen.Obfuscator.Obfuscate(value);

        public string Deobfuscate(string value) => lanvaFen.Obfuscator.Deobfuscate(value);
    }
}
