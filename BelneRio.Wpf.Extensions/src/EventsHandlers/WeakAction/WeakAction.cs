using System;
using System.Reflection;

namespace BelneRio.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Holds a delegate without keeping its target alive; once the target is collected, running it
    /// does nothing.
    /// </summary>
    public class WeakDelegate
    {
        private readonly MethodInfo _method;
        private readonly WeakReference _target;

        protected WeakDelegate(Delegate action)
        {
            _method = action.Method;
            _target = action.Target == null ? null : new WeakReference(action.Target);
        }

        protected bool TryInvoke(object[] args, out object result)
        {
            result = null;
            var target = _target?.Target;
            if (_target != null && target == null)
                return false;

            result = _method.Invoke(target, args);
            return true;
        }
    }

    public class WeakAction<T> : WeakDelegate
    {
        public WeakAction(Action<T> action) : base(action)
        {
        }

        public void Execute(T parameter)
        {
            TryInvoke(new object[] { parameter }, out _);
        }
    }

    public class WeakFunc<T> : WeakDelegate
    {
        public WeakFunc(Func<T> func) : base(func)
        {
        }

        /// <summary>
        /// The function's result, or default(T) when its target is gone.
        /// </summary>
        public T Execute()
        {
            return TryInvoke(new object[0], out var result) ? (T)result : default;
        }
    }
}
