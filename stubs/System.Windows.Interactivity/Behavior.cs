// Stand-in for System.Windows.Interactivity's Behavior<T> (Blend SDK; no package served here): the same
// behavior as the Microsoft.Xaml.Behaviors stand-in (AssociatedObject, OnAttached, OnDetaching), under
// the older namespace that 026_TwDsUi's TextBoxNumericBehavior derives from.
namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : Microsoft.Xaml.Behaviors.Behavior<T> where T : DependencyObject
    {
    }
}
