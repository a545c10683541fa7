// Stand-in for DevExpress.Mvvm.BindableBase and ViewModelBase (DevExpress is served by no
// registry): properties kept by name, read with GetProperty(() => P) and written with
// SetProperty(() => P, value), which raises PropertyChanged only when the value really changes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace DevExpress.Mvvm
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        protected T GetProperty<T>(Expression<Func<T>> expression)
        {
            return _values.TryGetValue(GetPropertyName(expression), out var value) ? (T)value : default(T);
        }

        /// <summary>
        /// Stores the value, raises PropertyChanged, then runs changedCallback; does nothing and
        /// returns false when the value equals the current one.
        /// </summary>
        protected bool SetProperty<T>(Expression<Func<T>> expression, T value, Action changedCallback = null)
        {
            if (EqualityComparer<T>.Default.Equals(GetProperty(expression), value))
            {
                return false;
            }
            var propertyName = GetPropertyName(expression);
            _values[propertyName] = value;
            RaisePropertyChanged(propertyName);
            changedCallback?.Invoke();
            return true;
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertiesChanged(params string[] propertyNames)
        {
            foreach (var propertyName in propertyNames)
            {
                RaisePropertyChanged(propertyName);
            }
        }

        private static string GetPropertyName<T>(Expression<Func<T>> expression)
        {
            return ((MemberExpression)expression.Body).Member.Name;
        }
    }

    public abstract class ViewModelBase : BindableBase
    {
    }
}
