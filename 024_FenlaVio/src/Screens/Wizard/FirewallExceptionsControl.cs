/*
 * Wizard screen that offers firewall exceptions for four ports and for Windows file and print
 * sharing. LoadData ticks every checkbox, and LoadLanguage fills the captions and help-icon
 * tooltip titles from localized strings, some formatted with GuiContext.LORDEMEXName or EAMName.
 * Complete turns the ticked port boxes into FirewallPortExceptionEntry objects and sends them in
 * one call through GuiContext.Proxy.Executor, then makes a separate call for file sharing. Any
 * exception is logged and not rethrown. The Next button only runs the action handed to the
 * constructor, and CanBeShowed defers to FirewallUtility.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Firewall;
using FenlaVio.Screens.Common;

namespace FenlaVio.Screens.Wizard
{
    public partial class FirewallExceptionsControl : Screen
    {
                
        /// <summary>
        /// nextStepAction is stored as given and invoked on every Next click, so passing null would
        /// make that click throw NullReferenceException.
        /// </summary>
        public FirewallExceptionsControl(ScreenController controller, Action nextStepAction)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            // _nextStepAction is readonly, so the constructor is the only place it can be
            // assigned.
            _nextStepAction = nextStepAction;
        }

        /// <summary>
        /// Sets all five checkboxes to ticked each time it runs, replacing any earlier unticked
        /// choice with the default of adding every exception.
        /// </summary>
        protected override void LoadData()
        {
            cheManagementPort.Checked = true;
            cheStreamingPort.Checked = true;
            cheCommandPort.Checked = true;
            cheProxyPort.Checked = true;
            cheEnableFileSharing.Checked = true;
        }

        protected override void LoadLanguage()
        {
            lcFirewallExceptionsHeader.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.Header);
            // The four port labels share one PortHeader string; the checkbox captions below are
            // what tell the rows apart.
            lciManagementPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.PortHeader);
            lciStreamingPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.PortHeader);
            lciCommandPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.PortHeader);
            lciProxyPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.PortHeader);
            
            cheManagementPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.ManagementPort);
            cheStreamingPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.StreamingPort);
            cheCommandPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.CommandPort);
            cheProxyPort.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.ProxyPort);
            cheEnableFileSharing.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.EnableFileSharing);

            
            // Tooltip titles are attached to the help picture boxes, not to the checkboxes. The
            // format arguments differ per string: the command tooltip takes EAMName and
            // LORDEMEXName, and the proxy tooltip takes only EAMName.
            ttController.SetTitle(pbManagement, GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.ManagementPortTooltip, GuiContext.LORDEMEXName));
            ttController.SetTitle(pbStreaming, GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.StreamingPortTooltip, GuiContext.LORDEMEXName));
            ttController.SetTitle(pbCommand, GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.CommandPortTooltip, GuiContext.EAMName, GuiContext.LORDEMEXName));
            ttController.SetTitle(pbProxy, GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.ProxyPortTooltip, GuiContext.EAMName));
            // The file-sharing help title reuses the EnableFileSharing caption string rather than
            // a separate tooltip string.
            ttController.SetTitle(pbHelp, GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.EnableFileSharing));

            gcFirewallExceptions.Text = GuiContext.Tools.GetString(Localization.FirewallExceptionsControl.Language);
            sbNext.Text = GuiContext.Tools.GetString(Localization.Common.NextCaption);
        }


        public void Complete()
        {
            try
            {
                // Collects one entry per ticked port box. The three server rules share the same
                // executable path and program name, and differ only in title, description and
                // port.
                List<FirewallPortExceptionEntry> firewalExceptions = new List<FirewallPortExceptionEntry>();
                // The program paths are built from the folder of the entry assembly, so
                // LORDEMEXServer.exe and LORDEMEXUpdateProxy.exe are looked for beside the running GUI.
                string appPath = Assembly.GetEntryAssembly().Location;
                string dir = Path.GetDirectoryName(appPath);


                if (cheManagementPort.Checked)
                {
                    // Port numbers come from ApplicationInfo, not from the read-only text boxes
                    // shown in the layout.
                    firewalExceptions.Add(new FirewallPortExceptionEntry(
                        string.Format("{0} Server Management Rule", GuiContext.LORDEMEXName),
                        string.Format("Allows connections to {0} Server for management", GuiContext.LORDEMEXName),
                        Path.Combine(dir, "LORDEMEXServer.exe"),
                        "LORDEMEXServer",
                        ApplicationInfo.ManagementPort));
                }
                if (cheStreamingPort.Checked)
                {
                    firewalExceptions.Add(new FirewallPortExceptionEntry(
                        string.Format("{0} Server Streaming Rule", GuiContext.LORDEMEXName),
                        string.Format("Allows connections to {0} Server for streaming", GuiContext.LORDEMEXName),
                        Path.Combine(dir, "LORDEMEXServer.exe"),
                        "LORDEMEXServer",
                        ApplicationInfo.StreamingPort));
                }
                if (cheCommandPort.Checked)
                {
                    firewalExceptions.Add(new FirewallPortExceptionEntry(
                        string.Format("{0} Server Command Rule", GuiContext.LORDEMEXName),
                        string.Format("Allows Anti-Malware connections to {0} Server", GuiContext.LORDEMEXName),
                        Path.Combine(dir, "LORDEMEXServer.exe"),
                        "LORDEMEXServer",
                        ApplicationInfo.CommandPort));
                }
                // This rule targets the update proxy program rather than the server, and its name
                // does not include LORDEMEXName.
                if (cheProxyPort.Checked)
                {
                    firewalExceptions.Add(new FirewallPortExceptionEntry(
                        "Anti-Malware Update Proxy Rule",
                        "Allows Update Proxy to cache Anti-Malware updates to reduce download traffic in multi client environments",
                        Path.Combine(dir, "LORDEMEXUpdateProxy.exe"),
                        "LORDEMEXUpdateProxy",
                        ApplicationInfo.ProxyPort));
                }
                // When no port box is ticked the list is empty, and no port-exception call is
                // made.
                if (firewalExceptions.Any())
                {
                    GuiContext.Proxy.Executor.Execute(s => s.AddFirewallPortExceptions(firewalExceptions));
                }

                // This call sits in the same try block, so if the port-exception call throws, it
                // is skipped. The argument -28502 is passed as is.
                if (cheEnableFileSharing.Checked)
                {
                    GuiContext.Proxy.Executor.Execute(s => s.EnablePredefinedRules(-28502));
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged; Complete returns normally, so its caller cannot tell
                // that a rule failed.
                GuiContext.Tools.LogException(ex);
            }
        }
        
        public bool CanBeShowed()
        {
            // Decides whether the wizard offers this screen; the result comes entirely from
            // FirewallUtility.
            return FirewallUtility.IsFirewallExceptionAddable();
        }


        private void sbNext_Click(object sender, EventArgs e)
        {
            // Only invokes the stored action; Complete is not called here.
            _nextStepAction.Invoke();
        }

    }


}
