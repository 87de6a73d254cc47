namespace prireTec.classes.solsaTec
{
    /// <summary>
    /// Ein Protokolleintrag eines Workflows (tWorkflowLog).
    /// </summary>
    public class evneRellog : evneRellogBase
    {
    }
}
