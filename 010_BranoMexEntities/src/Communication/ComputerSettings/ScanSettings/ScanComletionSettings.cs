/*
 * Holds what a scan does when it finishes, an infection action code and a shutdown switch, and
 * converts them to and from an OnScanCompletionMode value. Each setter sets the inherited
 * IsChanged flag.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
    [Serializable]
    public class ScanComletionSettings : BaseGroupSettings
    {
        /// <summary>
        /// Defaults to RemoveInfections, which GetScanComletionSettings maps to
        /// QuarantineDetections.
        /// </summary>
        private int _infectionScanAction = (int)ScanInfectionActionType.RemoveInfections;
        private bool _shutDownComputer;

        public int InfectionAction
        {
            get { return _infectionScanAction; }
            set
            {
                _infectionScanAction = value;
                IsChanged = true;
            }
        }

        public bool ShutdownComputer
        {
            get { return _shutDownComputer; }
            set
            {
                _shutDownComputer = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Example: InfectionAction 1 with ShutdownComputer true gives QuarantineDetections |
        /// ComputerShutdown; any code other than 0 or 1, including 2, falls back to ReportOnly.
        /// </summary>
        public OnScanCompletionMode GetScanComletionSettings()
        {
            var retValue = OnScanCompletionMode.ReportOnly;

            switch (InfectionAction)
            {
                case (int) ScanInfectionActionType.ReportOnly:
                    retValue = OnScanCompletionMode.ReportOnly;
                    break;
                case (int) ScanInfectionActionType.RemoveInfections:
                    retValue = OnScanCompletionMode.QuarantineDetections;
                    break;
            }

            if (ShutdownComputer)
            {
                retValue |= OnScanCompletionMode.ComputerShutdown;
            }
                

            return retValue;
        }

        /// <summary>
        /// ReportOnly is tested before QuarantineDetections, and if neither flag is found
        /// InfectionAction keeps its old value; ShutdownComputer is always rewritten, so every call
        /// raises IsChanged.
        /// </summary>
        public void SetScanCompletionSettings(OnScanCompletionMode onScanCompletionMode)
        {
            if (onScanCompletionMode.HasFlag(OnScanCompletionMode.ReportOnly))
            {
                InfectionAction = (int) ScanInfectionActionType.ReportOnly;
            }
            else if (onScanCompletionMode.HasFlag(OnScanCompletionMode.QuarantineDetections))
            {
                InfectionAction = (int) ScanInfectionActionType.RemoveInfections;
            }

            ShutdownComputer = onScanCompletionMode.HasFlag(OnScanCompletionMode.ComputerShutdown);
        }
    }
}
