using System;
using System.Reflection;

namespace AlriDex.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate's target weakly, unless asked to keep it alive, so a subscriber does not keep
    /// its owner from being collected; once the target is gone, invoking runs nothing.
    /// </summary>
    public abstract class WeakDelegate
    {
        private readonly MethodInfo _method;
        private readonly bool _isStatic;
        private readonly WeakReference _weakTarget;
        private readonly object _keptTarget;

        protected WeakDelegate(Delegate method, bool keepTargetAlive)
        {
            _method = method.Method;
            _isStatic = method.Target == null;
            if (keepTargetAlive) _keptTarget = method.Target;
            else _weakTarget = new WeakReference(method.Target);
        }

        protected bool TryInvoke(object[] arguments, out object result)
        {
            result = null;
            object target = _keptTarget ?? _weakTarget?.Target;
            if (target == null && !_isStatic) return false;
            result = _method.Invoke(target, arguments);
            return true;
        }
    }
}
