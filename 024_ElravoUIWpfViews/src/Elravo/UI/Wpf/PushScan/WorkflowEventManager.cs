/*
 * Runs a push-workflow request from another process through the WorkflowEventBase overrides.
 * CreateWorkflow returns either an empty workflow named Ping or the saved workflow that
 * PushWorkflowManager finds for the request's Data; that lookup throws when the service is off or
 * the name is unknown. Completion is reported back with the request ID, empty texts and a page
 * count of zero, and an error sends the generic error notice.
 */
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Core.Services;
using Elravo.UI.Shared.Wpf;

namespace Elravo.UI.Wpf.PushScan
{
    /// <summary>
    /// A push workflow requested by another process: Data names the saved workflow to run. A ping runs
    /// an empty workflow, so the requester learns that this process takes requests.
    /// </summary>
    public class WorkflowEventManager : WorkflowEventBase
    {
        public const string PingWorkflowName = "Ping";

        private readonly RequestCommand<string> request;
        /// <summary>
        /// Chosen by the caller; when true, Data is not read at all.
        /// </summary>
        private readonly bool isPing;

        public WorkflowEventManager(RequestCommand<string> request, bool isPing)
        {
            this.request = request;
            this.isPing = isPing;
        }

        protected override Workflow CreateWorkflow()
        {
            if (isPing)
            {
                return Workflow.CreateBuilder().SetName(PingWorkflowName).Build();
            }
            // Data must be the exact name of a saved workflow.
            return PushWorkflowManager.Instance.GetWorkflow(request.Data);
        }

        protected override string GetShatikuID()
        {
            return request.ID;
        }

        protected override void WorkflowStateCallback(WorkflowStateResult state)
        {
            // States other than Completed and Error send nothing back.
            switch (state.State)
            {
                case WorkflowState.Completed:
                    NotifyEvent(new PushScanState
                    {
                        ID = GetShatikuID(),
                        MessageTitle = string.Empty,
                        MessageBody = string.Empty,
                        ModelName = "",
                        PageCount = 0,
                        State = PushScanState.StateType.Completed,
                    });
                    break;
                case WorkflowState.Error:
                    NotifyGenericError();
                    break;
            }
        }

        protected override void WorkflowProgressCallback(WorkflowProgress progress)
        {
            // Logs the job index and percent; Wait blocks until the write has finished.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "Workflow progress", GetShatikuID(), progress.JobIndex, progress.Percent).Wait();
        }
    }
}
