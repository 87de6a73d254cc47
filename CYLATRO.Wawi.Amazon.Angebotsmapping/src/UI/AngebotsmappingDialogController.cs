/*
 * Wraps the link list controller in a dialog with a title, a subtitle and two buttons: a default
 * Delete button and the standard Close button. Delete forwards to the content controller's
 * DeleteMapping together with the message service. ConfirmClosing keeps the dialog open after a
 * delete, so several deletes can follow one another.
 */
using CYLATRO.Wawi.Amazon.Angebotsmapping.Contracts.UI;
using CYLATRO.Wawi.Amazon.Angebotsmapping.UI.Resources;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.Dialog;
using DevExpress.Mvvm;

namespace CYLATRO.Wawi.Amazon.Angebotsmapping.UI
{
    public class AngebotsmappingDialogController : DialogController<AngebotsmappingController>, IAngebotsmappingDialogController
    {
        private readonly IMessageWindowService _messageWindowService;

        private DialogCommandViewModel DeleteCommand { get; set; }


        public AngebotsmappingDialogController(AngebotsmappingController dialogContentController,
            IMessageWindowService messageWindowService) :
			
			base(dialogContentController)
		{
            _messageWindowService = messageWindowService;
            HeaderInformation.Title = AngebotsmappingResources.Dialog_Header_Title;
            HeaderInformation.SubTitle = AngebotsmappingResources.Dialog_Header_SubTitle;
            // isCloseCommand is false, and ConfirmClosing below answers false whenever this
            // command is the source.
            DeleteCommand = new DialogCommandViewModel(AngebotsmappingResources.Button_Delete_Mapping, new DelegateCommand(DeleteMapping), isCloseCommand: false, isDefault: true);

            DialogCommands.Add(DeleteCommand);
            DialogCommands.Add(DialogCommandViewModel.CloseCommand());
        }

        public WindowSettings DefaultWindowSettings
        {
            get
            {
                // Min and max size are both 1000 by 800 and resizing is off, so the window stays
                // at exactly that size.
                var defaultSize = new System.Windows.Size(1000, 800);
                var windowSettings = new WindowSettings {MinSize = defaultSize, MaxSize = defaultSize, CanResize = false};
                return windowSettings;
            }
        }

        /// <summary>
        /// Any other source, including null, goes to the base class's closing check.
        /// </summary>
        public override void ConfirmClosing(object callSource, System.Action<bool> continuationCall)
        {
            if (callSource != null && callSource.Equals(DeleteCommand))
            {
                continuationCall(false);
            }
            else
            {
                base.ConfirmClosing(callSource, continuationCall);
            }
        }

        public void DeleteMapping()
        {
            DialogContentController.DeleteMapping(_messageWindowService);
        }
	}
}
