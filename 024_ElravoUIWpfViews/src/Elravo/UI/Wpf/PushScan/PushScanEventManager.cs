/*
 * Runs one push-scan request as a workflow through the WorkflowEventBase overrides. CreateWorkflow
 * parses the command's option string into a PushScanCommandInfo, builds that device's default
 * push-scan settings and picks the setting for the pressed scan key. It then packs the device ID,
 * key, color tone and resolution into a single job. Progress reports count finished pages, and the
 * state callback sends back either a completion message with that count or a generic error.
 */
using System.Linq;
using Elravo.Common.Descriptor.Application;
using Elravo.Common.Descriptor.Element;
using Elravo.Common.Descriptor.Workflow;
using Elravo.Common.Log;
using Elravo.Functions.WF;
using Elravo.UI.Shared.Wpf;
using Google.ProtocolBuffers;

namespace Elravo.UI.Wpf.PushScan
{
    /// <summary>
    /// A push scan requested by the scan-button process: the command line it carries selects the device
    /// and the scan key; the workflow scans with that key's default settings.
    /// </summary>
    public class PushScanEventManager : WorkflowEventBase
    {
        public const string ScanJobId = "PushScan";

        private readonly PushScanCommand command;
        /// <summary>
        /// Set in CreateWorkflow and null before then, so the completion message reads it with null
        /// checks.
        /// </summary>
        private PushScanCommandInfo commandInfo;
        /// <summary>
        /// Goes up by one for each progress report that reaches 100 percent.
        /// </summary>
        private int pageCount;

        public PushScanEventManager(PushScanCommand command)
        {
            this.command = command;
        }

        protected override Workflow CreateWorkflow()
        {
            commandInfo = new PushScanCommandInfo(command.CommandOption);
            commandInfo.CreateDeviceDefaultPushScanSettingInfo();
            // Missing default settings and a missing entry for the event's key both end in the
            // exception below.
            ScanKeySetting keySetting = commandInfo.DeviceDefaultPushScanSettingInfo?.ScanKeySettingList.FirstOrDefault(s => s.ScanKeyType == commandInfo.Event);
            if (keySetting == null)
            {
                throw new System.ArgumentException("No push-scan setting for " + commandInfo.Event + " on " + commandInfo.DeviceInfo);
            }
            NotifyStateWait.ModelName = commandInfo.DeviceInfo.ModelName;
            // Semicolon-separated job data: device ID, the key type's enum name, tone and
            // resolution. For example, a device ID of dev1 scanning in Color at 300 dpi gives
            // "dev1;<key name>;Color;300".
            string jobData = $"{commandInfo.DeviceInfo.UniqueId};{keySetting.ScanKeyType};{keySetting.ScanParam.ColorTone};{keySetting.ScanParam.Resolution}";
            return Workflow.CreateBuilder()
                .SetName(ScanJobId)
                .AddJobList(CreateSerializedJob(ScanJobId, ByteString.CopyFromUtf8(jobData)))
                .Build();
        }

        protected override string GetShatikuID()
        {
            return command.ID;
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
                        MessageTitle = Properties.Resources.SCN_PUSH_SCAN_COMPLETED_TITLE,
                        MessageBody = string.Empty,
                        ModelName = commandInfo?.DeviceInfo?.ModelName ?? "",
                        PageCount = pageCount,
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
            // One page is counted for each report at 100 percent or more; reports of 50, 100, 40
            // and 100 give a count of 2.
            if (progress.Percent >= 100)
            {
                pageCount++;
            }
            // Wait blocks the callback until the log write has finished.
            LogOutput.GetInstance().WriteAsync(LogOutput.Event.Trace, "PushScan progress", GetShatikuID(), progress.Percent).Wait();
        }
    }
}
