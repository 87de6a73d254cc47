namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// A folder of the statistics' own templates, under its parent folder (0: top level). The new statistics keep their
    /// folders in tStatistikbenutzerordner (README: the statistics engine).
    /// </summary>
    public class cylatroStatistikbenutzerordner
    {
        public int kStatistikBenutzerordner { get; set; }

        public int kStatistikBenutzerordnerVater { get; set; }

        public string cName { get; set; } = string.Empty;
    }
}
