using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using Export = GarnoTro.Localization.ExportComputersCommand;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Writes every computer the server knows, with its anti-malware properties, to TARGETFILE as
    /// CSV: a header line with the column names of the localization, then one line per computer.
    /// </summary>
    internal sealed class ExportComputersCommand : BaseCommand
    {
        private const string Separator = ",";

        public ExportComputersCommand(CommandContext context)
            : base(context)
        {
        }

        protected override void OnExecute()
        {
            var targetFile = Arguments[ArgumentName.TargetFile]?.Value;
            if (string.IsNullOrWhiteSpace(targetFile))
            {
                throw new CommandException(Export.TargetFileNotSpecified);
            }

            var executor = CmdContext.Proxy.Executor;
            // A null reply counts as empty, so the file still gets its header line.
            var computers = executor.Execute(s => s.GetComputers(null)) ?? new List<Computer>();
            var properties = executor.Execute(s => s.GetAntimalwarePropertiesAllComputers()) ?? new List<AntimalwareProperties>();
            var localizer = new GeneralLocalizer(CmdContext.Tools);

            var columns = new[]
            {
                Export.Id, Export.Name, Export.Ip, Export.Domain, Export.IsDomain, Export.OperationSystem, Export.ConnectionStatus,
                Export.LastConnected, Export.Version, Export.License, Export.Protection, Export.SurfProtection, Export.FileGuard,
                Export.BehaviorBlocker, Export.LastUpdate, Export.LastScan, Export.LastMalwareDetection, Export.MemberOfGroup,
                Export.LastUser, Export.LastUserGroup, Export.StatusText, Export.Issues, Export.Edited, Export.LastMonthFindings
            };

            // Any existing file is overwritten. Encoding.UTF8 writes a byte order mark first.
            using (var writer = new StreamWriter(targetFile, false, Encoding.UTF8))
            {
                writer.WriteLine(Line(columns.Select(c => GetString(c))));
                // Rows go out in computer id order. A computer without properties still gets a
                // row; its property columns are empty and its dates read "never".
                foreach (var computer in computers.OrderBy(c => c.ComputerId))
                {
                    var p = properties.FirstOrDefault(e => e.ComputerId == computer.ComputerId);
                    // The values must stay in the same order as the columns array.
                    writer.WriteLine(Line(new[]
                    {
                        computer.ComputerId.ToString(),
                        computer.HostName,
                        p?.IP ?? computer.IP,
                        computer.Domain,
                        computer.IsDomain.ToString(),
                        p?.OperationSystem,
                        GetConnectionStatus(p?.Connection),
                        GetDate(p?.LastConnected),
                        p?.Version,
                        p?.License ?? computer.License,
                        localizer.GetTableString(p?.Protection),
                        localizer.GetTableString(p?.SurfProtection),
                        localizer.GetTableString(p?.FileGuard),
                        localizer.GetTableString(p?.BehaviorBlocker),
                        GetDate(p?.LastUpdate),
                        GetDate(p?.LastScan),
                        GetDate(p?.LastMalwareDetection),
                        p?.MemberOfGroup,
                        p?.LastUser,
                        p?.LastUserGroup,
                        p?.StatusText,
                        p?.Issues == null ? string.Empty : localizer.GetLocalizedString(p.Issues.Value),
                        p?.SettingsChanged.ToString(),
                        p?.InfectionsLastMonth.ToString()
                    }));
                }
            }
        }

        private string GetString(LocalString text) => CmdContext.Tools.GetString(text);

        /// <summary>
        /// HostNotFound and IpConnectionFailure both show as Error. A null or unlisted status gives
        /// an empty cell.
        /// </summary>
        private string GetConnectionStatus(ConnectionStatus? status)
        {
            switch (status)
            {
                case ConnectionStatus.Connected:
                    return GetString(Export.Connected);
                case ConnectionStatus.Online:
                    return GetString(Export.Online);
                case ConnectionStatus.Offline:
                    return GetString(Export.Offline);
                case ConnectionStatus.HostNotFound:
                case ConnectionStatus.IpConnectionFailure:
                    return GetString(Export.Error);
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Null and DateTime.MinValue both mean the event never happened. Dates are written in the
        /// tools' culture.
        /// </summary>
        private string GetDate(DateTime? date) =>
            date == null || date.Value == DateTime.MinValue
                ? GetString(Export.NeverStatus)
                : date.Value.ToString(CmdContext.Tools.Culture);

        /// <summary>
        /// A value holding the separator, a quote or a line break is quoted, its quotes doubled.
        /// </summary>
        private static string Line(IEnumerable<string> values) =>
            string.Join(Separator, values.Select(v =>
                v == null ? string.Empty
                : v.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + v.Replace("\"", "\"\"") + "\"" : v));
    }
}
