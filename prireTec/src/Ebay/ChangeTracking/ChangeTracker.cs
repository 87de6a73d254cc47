using System.Collections.Generic;
using System.Linq;

namespace prireTec.Ebay.ChangeTracking
{
    /// <summary>
    /// Collects the change groups of one edit of an eBay listing. While blocked (the item form's own save steps), nothing is
    /// recorded.
    /// </summary>
    public class ChangeTracker
    {
        private readonly HashSet<ChangeGroup> _changes = new HashSet<ChangeGroup>();
        private int _blocked;

        /// <summary>The groups recorded so far.</summary>
        public IReadOnlyCollection<ChangeGroup> Changes => _changes;

        /// <summary>Whether every change group is recorded (the complete listing is to be sent).</summary>
        public bool AllChanged => ChangeGroupService.All.All(_changes.Contains);

        public void AddChanges(params ChangeGroup[] changeGroups) => AddChanges((IEnumerable<ChangeGroup>)changeGroups);

        public void AddChanges(IEnumerable<ChangeGroup> changeGroups)
        {
            if (_blocked > 0)
                return;
            foreach (ChangeGroup changeGroup in changeGroups)
                _changes.Add(changeGroup);
        }

        /// <summary>Stops recording until the matching <see cref="UnBlock"/>.</summary>
        public void Block() => _blocked++;

        public void UnBlock()
        {
            if (_blocked > 0)
                _blocked--;
        }
    }
}
