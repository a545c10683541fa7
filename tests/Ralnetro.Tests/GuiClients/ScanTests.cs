using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Scan;
using FenlaVio.Screens;
using FenlaVio.Workflow.Definitions;
using Xunit;

namespace Ralnetro.Tests.GuiClients
{
    [Collection("GuiClients")]
    public class ScanTests
    {
        private readonly GuiClientsFixture _fixture;

        public ScanTests(GuiClientsFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// The grid's Scan: ScanScreen's quick scan creates and runs the scan task and switches to the job view,
        /// whose host job ends once the client has reported the scan completed.
        /// </summary>
        [Fact]
        public void QuickScanJobEnds()
        {
            // ScanScreen, JobViewScreen and HostJobListItem are internal to the console: reached by reflection.
            var controller = _fixture.NewController();
            var workflow = (Scan)new ScanBuilder().AddComputers(new List<Computer> { _fixture.Computer }).Create(0).Build();
            var gui = typeof(ScanBuilder).Assembly;
            using (var screen = (IDisposable)Activator.CreateInstance(gui.GetType("FenlaVio.Screens.Workflows.Scan.ScanScreen"), workflow, controller))
            {
                Gui.GuiDriver.Call(screen, "RunScan", ScanPreset.Quick);
            }

            var jobView = controller.CurrentScreen;
            Assert.True(jobView != null, "no job view; the console's log ends: " + GuiLogTail());
            Assert.Equal("JobViewScreen", jobView.GetType().Name);
            var hostJob = ((IEnumerable<object>)Gui.GuiDriver.Call(jobView, "GetHostJobs", _fixture.Context))
                .Select(i => (HostJob)i.GetType().GetProperty("Job").GetValue(i)).Single(j => j.ComputerId == _fixture.Computer.ComputerId);
            // As the job view's HostJobWatcher polls it (Extensions.GetProgress).
            Func<JobResult> result = () => _fixture.Proxy.Executor.Execute(s => ((BranoMex.Contracts.ITaskService)s).GetHostJobProgress(hostJob)).Result;
            Assert.True(Gui.GuiDriver.WaitFor(() => result() != JobResult.Unknown, 60));
            Assert.Equal(JobResult.Completed, result());
            ((IDisposable)jobView).Dispose();
        }

        private static string GuiLogTail()
        {
            var log = System.IO.Path.Combine(BranoMex.Common.Paths.LogsFolder, "Ralnetro Enterprise Console GUI.log");
            var text = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log) : "(no log)";
            return text.Substring(Math.Max(0, text.Length - 3000));
        }
    }
}
