using System;
using System.Collections.Generic;
using System.Linq;
using CYLATRO.Data.Contracts.TransferObjects.Authorization;

namespace CYLATRO.Wawi.UserManagement.Contracts
{
    /// <summary>
    /// The text that tells the user which rights an action needs that the user lacks.
    /// </summary>
    public static class AccessViolationMessageBuilder
    {
        public static string CreateAccessViolationMessageText(IEnumerable<BenutzerRecht> rechte)
        {
            return "Ihnen fehlen Rechte für diese Aktion:" + Environment.NewLine
                + string.Join(Environment.NewLine, rechte.Select(recht => "- " + recht));
        }
    }
}
