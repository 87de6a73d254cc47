/*
 * Keeps an update's start version in one static field shared across the assembly; it stays null
 * until set.
 */
using System;

namespace melveFen.Classes.Update
{
    internal static class UpdateInformation
    {
        private static Version _updateStartVersion;
        public static Version UpdateStartVersion
        {
            get => _updateStartVersion;
            set => _updateStartVersion = value;
        }
    }
}
