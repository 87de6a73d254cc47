using System;

namespace talteNorWPF.MVVM.Dialog
{
    /// <summary>
    /// A view model asks its dialog to close; ProcessState says whether it was confirmed or cancelled.
    /// </summary>
    public class CloseEventArgs : EventArgs
    {
        public CloseEventArgs(ProcessState processState)
        {
            ProcessState = processState;
        }

        public ProcessState ProcessState { get; }
    }
}
