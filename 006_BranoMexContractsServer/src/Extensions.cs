/*
 * Server-side helpers. GetOrAddReportComputer finds or inserts the reporting row for a computer
 * and fills in its IP from EAMInfo when it can. Four one-line lookups follow a HostJob to its Job,
 * Task and Operation, or to its Computer, through the system database. SaveConfiguration encrypts
 * flagged config entries, writes each one with caller-built condition and setter expressions, then
 * decrypts them again, so the caller's list ends in plain form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using BranoMex.Common.Extensions;
using BranoMex.Common.Security;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using MigraDocCore.DocumentObjectModel;

namespace BranoMex.Contracts.Server
{
    public static class Extensions
    {
        /// <summary>
        /// Shared by Encrypt and Decrypt; created once for the class and used for every flagged
        /// entry.
        /// </summary>
        private static readonly RijndaelEnhanced converter = new RijndaelEnhanced("<ENCRYPTION_PASSPHRASE>");

        public const string TCP_ADDRESS = "tcpAddress";
        public const string TCP_PORT = "tcpPort";
        public const string HTTPS_ADDRESS = "httpAddress";
        public const string HTTPS_PORT = "httpPort";
        private const string SALT = "<ENCRYPTION_SALT>";

        public static ReportComputer GetOrAddReportComputer(this IDbManager dbManager, Computer computer, IApplicationTools tools = null)
        {
            ReportComputer reportComputer;
            try
            {
                // Read first so that both the insert branch and the refill branch can use its IP.
                var eamInfo = dbManager.FirstOrDefault<EAMInfo>(entry => entry.ComputerId == computer.ComputerId);
                // A missing EAM record (or one without an address) is allowed; the IP then stays
                // empty (the column is NOT NULL) and may be filled on a later call.
                reportComputer = dbManager.FirstOrDefault<ReportComputer>(entry => entry.HostName == computer.HostName && entry.Domain == computer.Domain);
                // Reporting rows are matched by HostName plus Domain, not by ComputerId.
                if (reportComputer == null)
                {
                    var ip = eamInfo?.IP ?? string.Empty;
                    var reportComputerId = dbManager.AddItemWithIdentity(() => new ReportComputer
                    {
                        HostName     = computer.HostName,
                        Domain       = computer.Domain,
                        IsDomain     = computer.IsDomain,
                        DateAddedUtc = DateTime.UtcNow,
                        IP = ip
                    });

                    // Re-read by the new identity so the caller gets the stored row rather than
                    // the object built for the insert.
                    reportComputer = dbManager.FirstOrDefault<ReportComputer>(entry => entry.ReportComputerId == reportComputerId);
                }
                else if (string.IsNullOrEmpty(reportComputer.IP))
                {
                    // An empty stored IP is refilled only when EAMInfo now has one. The update
                    // goes to the database, while the returned reportComputer is the instance read
                    // above.
                    if(!string.IsNullOrEmpty(eamInfo?.IP))
                        dbManager.UpdateItem<ReportComputer>(rc => rc.ReportComputerId == reportComputer.ReportComputerId,
                            rc => new ReportComputer
                            {
                                IP = eamInfo.IP
                            });
                }
            }
            catch (Exception exception)
            {
                // Logs only when tools was given, then rethrows with the original stack.
                tools?.LogException(exception);
                throw;
            }

            return reportComputer;
        }

        /// <summary>
        /// The lookups chain as hostJob.GetJob(env).GetTask(env).GetOperation(env). Each returns
        /// null when no row matches, and the next step would then read an Id from null.
        /// </summary>
        public static Operation GetOperation(this Task task, IServerEnvironment environment) => environment.DalService.SystemDbExecutor.Execute(r => r.FirstOrDefault<Operation>(o => o.OperationId == task.OperationId));

        public static Task GetTask(this Job job, IServerEnvironment environment) => environment.DalService.SystemDbExecutor.Execute(r => r.FirstOrDefault<Task>(t => t.TaskId == job.TaskId));

        public static Job GetJob(this HostJob hostJob, IServerEnvironment environment) => environment.DalService.SystemDbExecutor.Execute(r => r.FirstOrDefault<Job>(j => j.JobId == hostJob.JobId));

        public static Computer GetComputer(this HostJob hostJob, IServerEnvironment environment) => environment.DalService.SystemDbExecutor.Execute(r => r.FirstOrDefault<Computer>(c => c.ComputerId == hostJob.ComputerId));

        public static StringBuilder SaveConfiguration<TEntity>(this IDbManager dbManager, List<TEntity> modifiedItems, Func<TEntity, Expression<Func<TEntity, bool>>> condition, Func<TEntity, Expression<Func<TEntity, TEntity>>> setter)
            where TEntity : ConfigEntryEntity, new()
        {
            // encrypting password
            Encrypt(modifiedItems);

            var sb = new StringBuilder();
            int modifiedRecord = 0;
            foreach (var configItem in modifiedItems)
            {
                // The timestamp is set before setter(configItem) is built, so a setter that copies
                // Modified writes the new time.
                configItem.Modified = DateTime.Now;
                // The counts from UpdateItem add up: three entries that each match one row report
                // "Updated: 3 rows".
                modifiedRecord += dbManager.UpdateItem(condition(configItem), setter(configItem));
                // Runs before Decrypt, so flagged entries are listed in their encrypted form.
                sb.AppendLine(configItem.ToString());
            }
            sb.AppendFormattedLine("Updated: {0} rows", modifiedRecord);

            // decrypting passwords
            Decrypt(modifiedItems);

            return sb;
        }

        public static void Decrypt<TEntity>(IEnumerable<TEntity> configEntities)
            where TEntity : ConfigEntryEntity
        {
            foreach (var configEntry in configEntities.Where(r => r.IsEncrypted()))
            {
                // Strips SALT.Length trailing characters, which undoes the SALT that Encrypt
                // appends before encrypting.
                configEntry.EntryValue = converter.Decrypt(configEntry.EntryValue).RemoveLast(SALT.Length);
            }
        }

        private static void Encrypt<TEntity>(IEnumerable<TEntity> configEntities)
            where TEntity : ConfigEntryEntity
        {
            foreach (var configEntry in configEntities.Where(r => r.IsEncrypted()))
            {
                // Only entries whose IsEncrypted() is true change; all others are written
                // unchanged.
                configEntry.EntryValue = converter.Encrypt(configEntry.EntryValue + SALT);
            }
        }

        /// <summary>
        /// MigraDoc's constructor takes alpha first, then red, green and blue.
        /// </summary>
        public static Color ToMigraDocColor(this System.Drawing.Color color) => new Color(color.A, color.R, color.G, color.B);
    }
}
