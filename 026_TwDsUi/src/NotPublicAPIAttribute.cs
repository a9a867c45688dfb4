using System;

namespace TwDsUi
{
    /// <summary>
    /// Marks a view-model member that serves a function the public driver does not expose.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
    public sealed class NotPublicAPIAttribute : Attribute
    {
    }
}
