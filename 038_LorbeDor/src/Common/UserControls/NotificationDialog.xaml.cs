/*
 * Defines two notification kinds, a normal message or an error.
 */
using System.Windows;
using System.Windows.Threading;

namespace LorbeDor.Common.UserControls
{
    public enum NotificationType
    {
        Normal,
        Error,
    }
}
