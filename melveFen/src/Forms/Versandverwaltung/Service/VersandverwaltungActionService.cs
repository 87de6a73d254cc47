using melveFen.Forms.Service.Base;
using melveFen.Forms.Service.DialogMessage;
using melveFen.Forms.Service.Logging;

namespace melveFen.Forms.Versandverwaltung.Service;

/// <summary>
/// The shipping window's actions by what they act on (in no file of the first commit; written from the window's calls,
/// as the sales window's <c>VerkaufsverwaltungActionService</c> groups its own): the packages and the delivery notes.
/// </summary>
public class VersandverwaltungActionService : ServiceBase
{
    public PaketeActionService Pakete { get; }

    public LieferscheineActionService Lieferscheine { get; }

    public VersandverwaltungActionService(ILoggingFacade logger, IDialogMessageFacade dialogMessage)
        : base(logger, dialogMessage)
    {
        Pakete = new PaketeActionService(logger, dialogMessage);
        Lieferscheine = new LieferscheineActionService(logger, dialogMessage);
    }

    /// <summary>
    /// Builds the service with a log4net logger named after the service and WPF message boxes.
    /// </summary>
    public static VersandverwaltungActionService GetDefaultInstance()
    {
        return new VersandverwaltungActionService(
            new Log4NetFacade(log4net.LogManager.GetLogger(typeof(VersandverwaltungActionService))),
            new WpfMessageBoxFacade());
    }
}
