/*
 * Applies the ASCII text restriction to the inner textBox of a WaterMarkTextBox by attaching its
 * own AsciiTextboxBehavior instance on attach and detaching it on detach.
 */
using Microsoft.Xaml.Behaviors;

using LorbeDor.Common.UserControls;

namespace LorbeDor.Common.Behavior
{
    public class AsciiWatermarkTextboxBehavior : Behavior<WaterMarkTextBox>
    {
        private AsciiTextboxBehavior _AsciiTextboxBehavior { get; } = new AsciiTextboxBehavior();

        protected override void OnAttached()
        {
            base.OnAttached();
            _AsciiTextboxBehavior.Attach(this.AssociatedObject.textBox);
        }

        protected override void OnDetaching()
        {
            _AsciiTextboxBehavior.Detach();
            base.OnDetaching();
        }
    }
}
