using System.Collections.Generic;
using CYLATRO.Infrastructure.Ioc;
using CYLATRO.Wawi.Contracts.Windows;
using CYLATRO.Wawi.Contracts.Windows.MessageBox;

namespace CYLATRO.Wawi.License.Core.Domain.Model
{
    /// <summary>
    /// The licence of one feature as the licence service reported it, with the reasons when it is
    /// not valid.
    /// </summary>
    public class FeatureLicense
    {
        private readonly bool _isValid;

        public FeatureLicense(bool isValid, IEnumerable<string> errors)
        {
            _isValid = isValid;
            Errors = new List<string>(errors);
        }

        public IList<string> Errors { get; }

        public bool IsValid()
        {
            return _isValid;
        }

        public void ShowErrorMessageBox()
        {
            DiContainer.Instance.GetInstance<IMessageWindowService>()
                .ShowMessage(string.Join("\r\n", Errors), "Lizenz", MessageBoxButton.OK, MessageBoxIcon.Error);
        }
    }
}
