// Stand-in for Livet's NotificationObject (the Livet MVVM library is not served by NuGet).
// Written from the suite's callers: the base that raises property change notifications, by name
// (026 passes it or lets the compiler fill it in) or by a property expression (026 () => Prop).
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;

namespace Livet
{
    public class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(PropertyName(propertyExpression));
        }

        /// <summary>The name of the property that the expression reads (() => Prop or () => obj.Prop).</summary>
        internal static string PropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (!(propertyExpression.Body is MemberExpression member))
            {
                throw new NotSupportedException("The expression must read a property.");
            }
            return member.Member.Name;
        }
    }
}
