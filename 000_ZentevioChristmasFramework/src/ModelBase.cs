using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Zentevio.Christmas.Framework
{
    /// <summary>
    /// Bindable base of the models: a setter names its property as a lambda, m => m.Name, and the
    /// change notice carries that property's name.
    /// </summary>
    public abstract class ModelBase<T> : INotifyPropertyChanged where T : ModelBase<T>
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged<TProperty>(Expression<Func<T, TProperty>> property)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(((MemberExpression)property.Body).Member.Name));
            }
        }
    }
}
