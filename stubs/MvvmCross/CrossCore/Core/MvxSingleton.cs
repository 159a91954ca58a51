// Stand-in of MvvmCross's MvxSingleton<T>: the last constructed instance is the static Instance (null until one exists).
using System.Collections.Generic;

namespace Cirrious.CrossCore.Core
{
    public abstract class MvxSingleton
    {
        private static readonly List<MvxSingleton> Singletons = new List<MvxSingleton>();

        protected MvxSingleton()
        {
            lock (Singletons)
                Singletons.Add(this);
        }

        protected abstract void Clear();

        public static void ClearAllSingletons()
        {
            lock (Singletons)
            {
                foreach (var singleton in Singletons)
                    singleton.Clear();
                Singletons.Clear();
            }
        }
    }

    public abstract class MvxSingleton<TInterface> : MvxSingleton where TInterface : class
    {
        public static TInterface Instance { get; private set; }

        protected MvxSingleton()
        {
            // A second instance silently replaces Instance here; MvvmCross throws MvxException
            // when an instance already exists.
            Instance = this as TInterface;
        }

        protected override void Clear()
        {
            if (ReferenceEquals(Instance, this))
                Instance = null;
        }
    }
}
