using System;
using System.Collections.Generic;

namespace CYLATRO.Wawi.FulfillmentNetwork.Contracts.Merchant.Inbound
{
    /// <summary>The errors of a check against the fulfillment network; none: the action may go on.</summary>
    public class InboundValidationResult
    {
        private readonly IReadOnlyList<string> _errors;

        public InboundValidationResult(IReadOnlyList<string> errors)
        {
            _errors = errors;
        }

        public bool HasErrors => _errors.Count > 0;

        /// <summary>The errors, one a line.</summary>
        public string GetErrorMessage()
        {
            return string.Join(Environment.NewLine, _errors);
        }
    }
}
