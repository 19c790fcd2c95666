using System;

namespace AlriDex.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Gives the function's result, or the type's default once its target has been collected.
    /// </summary>
    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func, bool keepTargetAlive = false) : base(func, keepTargetAlive)
        {
        }

        public T Execute() => TryInvoke(new object[0], out object result) ? (T)result : default;
    }
}
