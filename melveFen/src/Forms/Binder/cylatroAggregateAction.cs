/*
 * Merges several actions into one Run event. Each added action's Run is relayed through this
 * object's own Run with the original arguments, and the aggregate is the sender. An action that is
 * already in the list is skipped, so its runs are relayed only once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace talteNor.Actions
{
    public class cylatroAggregateAction<T> : ICylatroAction<T>
    {
        public event EventHandler<cylatroActionRunEventArgs<T>> Run;

        private readonly List<ICylatroAction<T>> _actions;

        public cylatroAggregateAction(params ICylatroAction<T>[] actions_arr)
        {
            _actions = new List<ICylatroAction<T>>();
            AddRange(actions_arr);
        }

        public void AddRange(IEnumerable<ICylatroAction<T>> actions_enum)
        {
            foreach (var action in actions_enum)
            {
                Add(action);
            }
        }

        public void Add(ICylatroAction<T> action)
        {
            if (!_actions.Contains(action))
            {
                // The removal before adding keeps a single relay handler on the action.
                action.Run -= action_Run;
                action.Run += action_Run;
                _actions.Add(action);
            }
        }

        void action_Run(object sender, cylatroActionRunEventArgs<T> args)
        {
            // Handlers see the aggregate as sender, not the action that fired.
            OnRun(args);
        }

        void OnRun(cylatroActionRunEventArgs<T> args)
        {
            var handlers = Run;
            if (handlers != null) handlers(this, args);
        }
    }
}
