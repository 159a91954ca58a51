// Stand-in of Android's Fragment, DialogFragment, FragmentManager and FragmentTransaction: transactions run on the UI loop, put fragment views into their container and keep a back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [Flags]
    public enum PopBackStackFlags
    {
        None = 0,
        Inclusive = 1,
    }

    internal enum FragmentState
    {
        None,
        Created,
        Started,
        Resumed,
    }

    public class Fragment : Java.Lang.Object
    {
        public Fragment() { }
        public Fragment(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public Activity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        public View View { get; internal set; }
        public int Id { get; internal set; }
        public string Tag { get; internal set; }
        public bool IsAdded { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool RetainInstance { get; set; }
        /// <summary>
        /// With no activity attached, this throws NullReferenceException; Android throws
        /// IllegalStateException, saying the fragment is not attached to an activity.
        /// </summary>
        public Resources Resources { get { return Activity.Resources; } }

        internal FragmentState State { get; set; }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnHiddenChanged(bool hidden) { }
        public virtual void OnLowMemory() { }

        internal virtual View PerformCreateView(LayoutInflater inflater, ViewGroup container) { return OnCreateView(inflater, container, null); }
    }

    public class DialogFragment : Fragment
    {
        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) { return new Dialog(Activity); }

        public void Show(FragmentManager manager, string tag) { manager.BeginTransaction().Add(this, tag).Commit(); }

        /// <summary>
        /// The dialog is not dismissed here. It closes only when the queued remove runs on the UI
        /// loop and reaches OnDestroyView. Android's DialogFragment dismisses the dialog at once,
        /// before committing the remove.
        /// </summary>
        public virtual void Dismiss()
        {
            if (FragmentManager != null && IsAdded)
                FragmentManager.BeginTransaction().Remove(this).Commit();
        }

        public override void OnStart() { if (Dialog != null) Dialog.Show(); }
        public override void OnStop() { if (Dialog != null) Dialog.Hide(); }

        public override void OnDestroyView()
        {
            var dialog = Dialog;
            Dialog = null;
            if (dialog != null)
                dialog.Dismiss();
        }

        internal override View PerformCreateView(LayoutInflater inflater, ViewGroup container)
        {
            Dialog = OnCreateDialog(null);
            Dialog.SetCancelable(Cancelable);
            Dialog.DismissEvent += (sender, e) => { if (Dialog != null) Dismiss(); };
            var view = OnCreateView(inflater, null, null);
            if (view != null)
                Dialog.SetContentView(view);
            return view;
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        private readonly Activity _activity;
        private readonly List<Fragment> _added = new List<Fragment>();
        private readonly List<FragmentTransaction> _pending = new List<FragmentTransaction>();
        private readonly List<FragmentTransaction> _backStack = new List<FragmentTransaction>();
        private FragmentState _state = FragmentState.Created;
        private bool _executing;

        internal FragmentManager(Activity activity) { _activity = activity; }

        public event EventHandler BackStackChanged;

        public int BackStackEntryCount { get { return _backStack.Count; } }
        public IList<Fragment> Fragments { get { return _added.ToList(); } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        public Fragment FindFragmentById(int id) { return _added.LastOrDefault(f => f.Id == id); }
        public Fragment FindFragmentByTag(string tag) { return _added.LastOrDefault(f => f.Tag == tag); }

        public bool ExecutePendingTransactions()
        {
            if (_executing)
                throw new Java.Lang.IllegalStateException("Recursive entry to executePendingTransactions");
            var any = false;
            _executing = true;
            try
            {
                while (_pending.Count > 0)
                {
                    var transaction = _pending[0];
                    _pending.RemoveAt(0);
                    transaction.Run(false);
                    any = true;
                }
            }
            finally
            {
                _executing = false;
            }
            return any;
        }

        internal void ExecutePendingIfIdle()
        {
            if (!_executing)
                ExecutePendingTransactions();
        }

        public bool PopBackStackImmediate() { return PopBackStackImmediate(null, PopBackStackFlags.None); }

        public bool PopBackStackImmediate(string name, PopBackStackFlags flags)
        {
            ExecutePendingTransactions();
            var count = 0;
            if (name == null)
                count = (flags & PopBackStackFlags.Inclusive) != 0 ? _backStack.Count : Math.Min(1, _backStack.Count);
            else
            {
                var index = _backStack.FindLastIndex(t => t.Name == name);
                if (index < 0)
                    return false;
                // With Inclusive, only the last entry of that name and the entries above it are
                // popped. Android also pops the entries just below it that carry the same name.
                count = _backStack.Count - index - ((flags & PopBackStackFlags.Inclusive) != 0 ? 0 : 1);
            }
            if (count == 0)
                return false;
            _executing = true;
            try
            {
                for (var i = 0; i < count; i++)
                {
                    var transaction = _backStack[_backStack.Count - 1];
                    _backStack.RemoveAt(_backStack.Count - 1);
                    transaction.Run(true);
                }
            }
            finally
            {
                _executing = false;
            }
            RaiseBackStackChanged();
            return true;
        }

        internal int Enqueue(FragmentTransaction transaction)
        {
            _pending.Add(transaction);
            HostDevice.Post(ExecutePendingIfIdle, 0);
            return transaction.AddToBackStackCalled ? _backStack.Count : -1;
        }

        internal void PushBackStack(FragmentTransaction transaction)
        {
            _backStack.Add(transaction);
            RaiseBackStackChanged();
        }

        private void RaiseBackStackChanged()
        {
            if (BackStackChanged != null)
                BackStackChanged(this, EventArgs.Empty);
        }

        internal void Add(Fragment fragment, int containerId, string tag)
        {
            if (fragment.IsAdded)
                throw new Java.Lang.IllegalStateException("Fragment already added: " + fragment);
            fragment.Id = containerId;
            fragment.Tag = tag;
            fragment.IsAdded = true;
            fragment.IsRemoving = false;
            _added.Add(fragment);
            MoveTo(fragment, _state);
        }

        internal void Remove(Fragment fragment)
        {
            if (!_added.Remove(fragment))
                return;
            fragment.IsRemoving = true;
            // A removed fragment is always taken down to None, through OnDestroy and OnDetach,
            // even when its transaction sits on the back stack, so popping calls OnAttach and
            // OnCreate again. Android stops such a fragment at the created state.
            MoveTo(fragment, FragmentState.None);
            fragment.IsAdded = false;
        }

        internal List<Fragment> InContainer(int containerId) { return _added.Where(f => f.Id == containerId).ToList(); }

        internal void MoveAll(FragmentState state)
        {
            var down = state < _state;
            _state = state;
            foreach (var fragment in _added.ToList())
                if (!down || fragment.State > state)
                    MoveTo(fragment, state);
        }

        private void MoveTo(Fragment f, FragmentState target)
        {
            while (f.State < target)
            {
                switch (f.State)
                {
                    case FragmentState.None:
                        f.Activity = _activity;
                        f.FragmentManager = this;
                        f.OnAttach(_activity);
                        f.OnCreate(null);
                        var container = f.Id == 0 ? null : _activity.FindViewById<ViewGroup>(f.Id);
                        if (f.Id != 0 && container == null)
                            throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + f.Id.ToString("x") + " for fragment " + f.GetType().Name);
                        // OnCreateView gets a null saved state, and no OnViewCreated step comes
                        // between it and OnActivityCreated. Android calls onViewCreated right
                        // after the view is made.
                        f.View = f.PerformCreateView(_activity.LayoutInflater, container);
                        if (f.View != null && container != null)
                            container.AddView(f.View);
                        f.OnActivityCreated(null);
                        f.OnViewStateRestored(null);
                        f.State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        f.OnStart();
                        f.State = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        f.OnResume();
                        f.State = FragmentState.Resumed;
                        break;
                }
            }
            while (f.State > target)
            {
                switch (f.State)
                {
                    case FragmentState.Resumed:
                        f.OnPause();
                        f.State = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        f.OnStop();
                        f.State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        // The view is taken out of its container before OnDestroyView runs;
                        // Android calls onDestroyView first and removes the view afterwards.
                        var parent = f.View == null ? null : f.View.Parent as ViewGroup;
                        if (parent != null)
                            parent.RemoveView(f.View);
                        f.OnDestroyView();
                        f.View = null;
                        f.OnDestroy();
                        f.OnDetach();
                        f.Activity = null;
                        f.State = FragmentState.None;
                        break;
                }
            }
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        private enum Command { Add, Remove }

        private sealed class Op
        {
            public Command Command;
            public Fragment Fragment;
            public int ContainerId;
            public string Tag;
            public bool Replacing;
        }

        private readonly FragmentManager _manager;
        private readonly List<Op> _ops = new List<Op>();
        private bool _committed;

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        internal string Name { get; private set; }
        internal bool AddToBackStackCalled { get; private set; }

        public FragmentTransaction Add(Fragment fragment, string tag) { return Add(0, fragment, tag); }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            _ops.Add(new Op { Command = Command.Add, Fragment = fragment, ContainerId = containerViewId, Tag = tag });
            return this;
        }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            _ops.Add(new Op { Command = Command.Remove, ContainerId = containerViewId });
            _ops.Add(new Op { Command = Command.Add, Fragment = fragment, ContainerId = containerViewId, Tag = tag, Replacing = true });
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment) { _ops.Add(new Op { Command = Command.Remove, Fragment = fragment }); return this; }

        public FragmentTransaction AddToBackStack(string name)
        {
            AddToBackStackCalled = true;
            Name = name;
            return this;
        }

        public int Commit()
        {
            if (_committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            _committed = true;
            return _manager.Enqueue(this);
        }

        internal void Run(bool reverse)
        {
            if (!reverse)
            {
                var done = new List<Op>();
                foreach (var op in _ops)
                {
                    if (op.Command == Command.Remove && op.Fragment == null)
                    {
                        foreach (var old in _manager.InContainer(op.ContainerId).Where(f => !_ops.Any(o => o.Command == Command.Add && o.Fragment == f)))
                        {
                            _manager.Remove(old);
                            done.Add(new Op { Command = Command.Remove, Fragment = old, ContainerId = old.Id, Tag = old.Tag });
                        }
                        continue;
                    }
                    if (op.Replacing && op.Fragment.IsAdded)
                        continue;
                    Apply(op, false);
                    done.Add(new Op { Command = op.Command, Fragment = op.Fragment, ContainerId = op.Command == Command.Remove ? op.Fragment.Id : op.ContainerId, Tag = op.Command == Command.Remove ? op.Fragment.Tag : op.Tag });
                }
                _ops.Clear();
                _ops.AddRange(done);
                if (AddToBackStackCalled)
                    _manager.PushBackStack(this);
                return;
            }
            for (var i = _ops.Count - 1; i >= 0; i--)
                Apply(_ops[i], true);
        }

        private void Apply(Op op, bool reverse)
        {
            if ((op.Command == Command.Add) != reverse)
                _manager.Add(op.Fragment, op.ContainerId, op.Tag);
            else
                _manager.Remove(op.Fragment);
        }
    }
}
