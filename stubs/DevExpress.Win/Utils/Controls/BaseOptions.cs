// Stand-in for DevExpress.Utils.Controls.BaseOptions (DevExpress is served by no registry): the base of
// option sets (025's tree list options derive from it). Changes are announced through Changed, held
// back between BeginUpdate and EndUpdate.
using System;

namespace DevExpress.Utils.Controls
{
    public class BaseOptions
    {
        int lockCount;
        bool changedWhileLocked;

        /// <summary>Raised for every change (once, with no name, for changes made inside BeginUpdate/EndUpdate).</summary>
        internal event BaseOptionChangedEventHandler Changed;

        public virtual void BeginUpdate() => lockCount++;

        public virtual void EndUpdate()
        {
            if (lockCount > 0 && --lockCount == 0 && changedWhileLocked)
            {
                changedWhileLocked = false;
                OnChanged(new BaseOptionChangedEventArgs());
            }
        }

        protected bool IsLockUpdate => lockCount > 0;

        protected virtual void OnChanged(BaseOptionChangedEventArgs e)
        {
            if (IsLockUpdate) { changedWhileLocked = true; return; }
            Changed?.Invoke(this, e);
        }

        /// <summary>Copies the settings of <paramref name="options"/>; each option class copies its own fields.</summary>
        public virtual void Assign(BaseOptions options)
        {
            if (options != null && options != this) OnChanged(new BaseOptionChangedEventArgs());
        }
    }

    public class BaseOptionChangedEventArgs : EventArgs
    {
        public BaseOptionChangedEventArgs() : this(null, null, null) { }

        public BaseOptionChangedEventArgs(string name, object oldValue, object newValue)
        {
            Name = name;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string Name { get; }
        public object OldValue { get; }
        public object NewValue { get; }
    }

    public delegate void BaseOptionChangedEventHandler(object sender, BaseOptionChangedEventArgs e);
}
