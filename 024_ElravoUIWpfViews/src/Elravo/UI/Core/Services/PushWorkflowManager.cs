/*
 * Gives access to saved workflows only while a status flag is on, through one shared instance.
 * Initialize builds an ApplicationSettingService from the store resolved through Mvx, which
 * replaces the static ApplicationSettingService.Current, and then sets Status to Success.
 * GetWorkflow reads that Current list, so it must be called after Initialize. Terminate turns the
 * status off and removes each item that QueueManager reports as queued.
 */
using System;
using System.Linq;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Functions.WF;
using Elravo.UI.PushWorkflow;
using Google.ProtocolBuffers;
using MvvmCross.Platform;

namespace Elravo.UI.Core.Services
{
    /// <summary>
    /// Push workflows: saved workflows that another process may start by name. Enabled by Initialize
    /// (settings loaded); Terminate cancels what is still queued.
    /// </summary>
    public class PushWorkflowManager
    {
        public static PushWorkflowManager Instance { get; } = new PushWorkflowManager();

        /// <summary>
        /// Starts as ErrorServiceNotFound, so GetWorkflow throws until Initialize has run.
        /// </summary>
        public WorkflowServiceStatus Status { get; private set; } = WorkflowServiceStatus.ErrorServiceNotFound;

        public void Initialize()
        {
            // The instance is built only for its constructor, which loads the stored settings into
            // the static ApplicationSettingService.Current that GetWorkflow reads.
            new ApplicationSettingService(Mvx.Resolve<ISettingStoreToXMLService>());
            Status = WorkflowServiceStatus.Success;
        }

        public void Terminate()
        {
            // A second call, or a call made before Initialize, does nothing.
            if (Status != WorkflowServiceStatus.Success)
            {
                return;
            }
            // The status is turned off before the queue is emptied, so any GetWorkflow call from
            // this point on throws.
            Status = WorkflowServiceStatus.ErrorServiceNotFound;
            QueueManager queue = QueueManager.GetInstance();
            foreach (var item in queue.GetQueuedItemStatusList())
            {
                queue.Remove(item.RegisterID);
            }
        }

        /// <summary>The saved workflow of that name; throws when the service is off or the name is unknown.</summary>
        public Workflow GetWorkflow(string name)
        {
            if (Status != WorkflowServiceStatus.Success)
            {
                throw new InvalidOperationException("Push workflow is not enabled: " + Status);
            }
            // Names are matched exactly and case-sensitively; if two saved workflows share a name,
            // the first one is used.
            WorkflowSetting setting = ApplicationSettingService.Current.Workflows.FirstOrDefault(w => w.Name == name);
            if (setting == null)
            {
                throw new ArgumentException("No workflow named " + name + ": " + WorkflowServiceStatus.ErrorNotFoundItem);
            }
            var builder = Workflow.CreateBuilder().SetName(setting.Name);
            foreach (string jobId in setting.JobIds)
            {
                // Each job carries only its ID and empty job data; for JobIds ["a","b"] the
                // workflow gets two jobs in that order.
                builder.AddJobList(SerializedJob.CreateBuilder().SetJobId(jobId).SetJobData(ByteString.Empty).Build());
            }
            return builder.Build();
        }
    }
}
