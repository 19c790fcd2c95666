using System;

namespace AlriDex.Wpf.Extensions.EventsHandlers.WeakAction
{
    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action, bool keepTargetAlive = false) : base(action, keepTargetAlive)
        {
        }

        /// <summary>
        /// Ignores what TryInvoke returns and its out value, so Execute reports nothing to the
        /// caller.
        /// </summary>
        public void Execute(T parameter) => TryInvoke(new object[] { parameter }, out _);
    }
}
