/*
 * Both classes add nothing beyond the generic socket and one support flag.
 */
namespace Norvirex.Platform.Win32
{
    public class BrUsbWorkflowSocket : BrUsbGenericSocket
    {
    }
    public class WorkflowInformation
    {
        public bool SupportWorkflow;
    }
}
