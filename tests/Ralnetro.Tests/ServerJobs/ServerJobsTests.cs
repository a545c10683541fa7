/*
 * Drives the started server's background jobs through the probe of the shared ServerJobsFixture.
 * The jobs are the infection alert mail to a local SMTP sink, the quarantine report filter, the
 * scheduled backup and its expiry sweep, the licence check that cannot reach the licence server,
 * and the new-version check against a local HTTP feed. Tests tag their data with Unique() values
 * so that runs don't collide. They undo their changes in finally blocks and wait by polling the
 * probe's log, configuration or backup list, each bounded by Wait.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using BranoMex.Entities;
using Xunit;

namespace Ralnetro.Tests.ServerJobs
{
    /// <summary>
    /// The server's own background jobs, run by the started server (ServerJobsFixture) against
    /// local stand-ins: an SMTP listener for the mails, an HTTP listener for the version feed.
    /// Every test puts back the configuration it changed.
    /// </summary>
    [Collection(ServerJobsCollection.Name)]
    public class ServerJobsTests
    {
        /// <summary>
        /// Upper bound for each poll below, so a job that never runs fails the test instead of
        /// hanging it.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(30);

        private readonly ServerJobsProbe _probe;

        public ServerJobsTests(ServerJobsFixture fixture)
        {
            _probe = fixture.Probe;
        }

        /// <summary>
        /// Eight upper-case hex characters from a fresh GUID, such as "3F9A0C1B", used to keep
        /// hosts, threats, keys and addresses distinct.
        /// </summary>
        private static string Unique() => Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        /// <summary>
        /// Sets the entries for the test and returns an action that puts the old values back.
        /// </summary>
        private Action SetConfig(params (string Name, string Value)[] entries)
        {
            // Every old value is read before any new one is written.
            var old = entries.Select(e => (e.Name, Value: _probe.GetConfig(e.Name))).ToList();
            foreach (var entry in entries)
            {
                _probe.SetConfig(entry.Name, entry.Value);
            }
            // The returned action writes the saved values back; callers run it in finally after
            // deleting their own data.
            return () => old.ForEach(e => _probe.SetConfig(e.Name, e.Value));
        }

        [Fact]
        public void InfectionReportedByAClientSendsTheInfectionAlertMail()
        {
            var host = "JOBS-" + Unique();
            var threat = "Trojan.Test." + Unique();
            var recipient = $"alerts-{Unique().ToLowerInvariant()}@jobs.test";

            using (var smtp = new SmtpSink())
            {
                // Points the server's mail settings at the sink's own port on the loopback
                // address, without authentication.
                var restore = SetConfig(
                    ("Smtp.ServerAddress", "127.0.0.1"),
                    ("Smtp.Port", smtp.Port.ToString(CultureInfo.InvariantCulture)),
                    ("Smtp.RequireAuthentication", "False"),
                    ("Smtp.TlsMode", "3"),
                    ("Smtp.FromEmailAddress", "server@jobs.test"));
                // Subscribed only after the mail settings are in place; the id lets finally delete
                // this subscription alone.
                var notificationId = _probe.AddImmediateInfectionAlert(recipient);
                try
                {
                    // The probe adds the computer if it is missing and runs AddInfectionCommand,
                    // which triggers the immediate alert.
                    _probe.ReportInfection("WORKGROUP", host, "anna", threat, @"C:\Users\anna\Downloads\setup.exe");

                    // Returns null when no mail for this recipient arrives within Wait, so the
                    // next line fails the test.
                    var mail = smtp.WaitForMail(recipient, Wait);
                    Assert.NotNull(mail);
                    // Handles both CRLF and LF line endings; Single requires exactly one Subject
                    // header.
                    var subject = mail.Data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None).Single(l => l.StartsWith("Subject:"));
                    Assert.Contains(host, subject);
                    Assert.Contains(threat, subject);
                    Assert.Contains(@"Location: C:\Users\anna\Downloads\setup.exe", mail.Data);
                    Assert.Contains("User: anna", mail.Data);
                }
                finally
                {
                    _probe.DeleteNotification(notificationId);
                    _probe.DeleteComputer("WORKGROUP", host);
                    restore();
                }
            }
        }

        [Fact]
        public void QuarantineReportListsTheQuarantinedInfectionsOnly()
        {
            var host = "JOBS-" + Unique();
            var quarantined = "Trojan.Quarantined." + Unique();
            var found = "Trojan.Found." + Unique();
            try
            {
                _probe.ReportInfection("WORKGROUP", host, "anna", quarantined, @"C:\Users\anna\q.exe");
                // Same host, but not quarantined, so this one must stay out of the report.
                _probe.ReportInfection("WORKGROUP", host, "anna", found, @"C:\Users\anna\f.exe", false);

                // An hour either side of now, because ReportInfection stamps FoundTime with
                // DateTime.Now.
                var names = _probe.GetQuarantineReportNames(DateTime.Now.AddHours(-1), DateTime.Now.AddHours(1));

                Assert.Contains(quarantined, names);
                Assert.DoesNotContain(found, names);
            }
            finally
            {
                _probe.DeleteComputer("WORKGROUP", host);
            }
        }

        /// <summary>
        /// Parses the probe's "time|file" strings; RoundtripKind keeps the DateTimeKind that the
        /// "o" format recorded.
        /// </summary>
        private static (DateTime Time, string File)[] Backups(ServerJobsProbe probe) => probe.GetBackups()
            .Select(b => b.Split('|'))
            .Select(b => (DateTime.Parse(b[0], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind), b[1]))
            .ToArray();

        /// <summary>
        /// Writes a copy of <paramref name="file"/> as a backup taken at <paramref name="time"/>
        /// (its backup.info and its name), as an archive left from that day would be.
        /// </summary>
        private static string WriteBackupCopy(string file, DateTime time)
        {
            // Same folder and the same naming as real archives, so the backup list picks the copy
            // up; File.Copy throws if that name already exists.
            var copy = Path.Combine(Path.GetDirectoryName(file), time.ToString(BackupInfo.DateTimeFormat) + ".zip");
            File.Copy(file, copy);
            using (var archive = ZipFile.Open(copy, ZipArchiveMode.Update))
            {
                var entry = archive.GetEntry(BackupInfo.BackupInfoFileName);
                XDocument info;
                using (var stream = entry.Open())
                {
                    info = XDocument.Load(stream);
                }
                // Only backup.info's Time changes; deleting and recreating the entry replaces its
                // whole content rather than writing over the old bytes.
                info.Root.Element("Time").Value = time.ToString("o", CultureInfo.InvariantCulture);
                entry.Delete();
                using (var stream = archive.CreateEntry(BackupInfo.BackupInfoFileName).Open())
                {
                    info.Save(stream);
                }
            }
            return copy;
        }

        [Fact]
        public void BackupRunsOnItsScheduleAndTheExpirySweepRemovesAnOldOne()
        {
            // Backups that existed before the test are excluded from every lookup below and left
            // alone by the cleanup.
            var before = Backups(_probe).Select(b => b.File).ToList();
            // 0.0001 days: a backup every 8.64 seconds.
            var restore = SetConfig(("System.DbBackupInterval", "0.0001"));
            string old = null;
            try
            {
                // A backup now, so the restarted schedule is not overdue and runs one interval
                // after it. Archives are named by the second: one second on, it is not the start-up
                // backup's archive.
                System.Threading.Thread.Sleep(1000);
                _probe.BackupNow();
                // The latest backup that was not there before is the one just requested.
                var requested = Backups(_probe).Where(b => !before.Contains(b.File)).OrderBy(b => b.Time).Last();
                Assert.True(File.Exists(requested.File));
                // Taken before the restart, so a completion logged earlier can't satisfy
                // WaitForLog.
                var mark = _probe.LogCount;
                _probe.RestartBackupService();

                // This server's own scheduled run (other servers may share the backup folder).
                Assert.True(_probe.WaitForLog("DB backup completed", mark, Wait) >= 0, "no scheduled backup ran");
                // The log line can come before the archive is listed, so this polls for a new
                // backup later than the requested one.
                var end = DateTime.UtcNow + Wait;
                (DateTime Time, string File) scheduled = default;
                // scheduled stays the default tuple, with File null, until a match is found.
                while (DateTime.UtcNow < end && scheduled.File == null)
                {
                    System.Threading.Thread.Sleep(500);
                    scheduled = Backups(_probe).Where(b => !before.Contains(b.File) && b.Time > requested.Time).OrderBy(b => b.Time).FirstOrDefault();
                }
                Assert.NotNull(scheduled.File);
                Assert.True(File.Exists(scheduled.File));
                using (var archive = ZipFile.OpenRead(scheduled.File))
                {
                    // Exact entry list, sorted ordinally, so any missing or extra file fails.
                    Assert.Equal(new[] { "backup.info", "pelvevoConfig.db3", "pelvevoLogs.db3", "pelvevoSystem.db3" },
                        archive.Entries.Select(e => e.FullName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                }

                // An archive older than KeepDbBackupDays goes at the daily expiry sweep; the new
                // ones stay.
                var keepDays = int.Parse(_probe.GetConfig("System.KeepDbBackupDays"), CultureInfo.InvariantCulture);
                // Dated five days past the limit: with KeepDbBackupDays of 7, for example, the
                // copy claims to be 12 days old.
                old = WriteBackupCopy(requested.File, DateTime.Now.AddDays(-keepDays - 5));
                Assert.Contains(old, Backups(_probe).Select(b => b.File));

                _probe.RunBackupExpiry();

                Assert.False(File.Exists(old));
                Assert.True(File.Exists(requested.File));
                Assert.True(File.Exists(scheduled.File));
            }
            finally
            {
                // Restore first, then restart the service so the schedule reads the old interval
                // again before the made backups are removed.
                restore();
                _probe.RestartBackupService();
                if (old != null && File.Exists(old))
                {
                    File.Delete(old);
                }
                // Removes through the service every backup this test added, the scheduled runs
                // included.
                foreach (var made in Backups(_probe).Where(b => !before.Contains(b.File)))
                {
                    _probe.RemoveBackup(made.File);
                }
            }
        }

        [Fact]
        public void LicenceCheckThatCannotReachTheLicenceServerLeavesTheLicenceUnchanged()
        {
            // A key such as "JOBS-1A2B3C4D-5E6F7A8B", unique to this run.
            var key = "JOBS-" + Unique() + "-" + Unique();
            // Marked before AddLicense because the licence queue may log the check at once.
            var from = _probe.LogCount;
            _probe.AddLicense(key);
            try
            {
                var added = _probe.DescribeLicense(key);
                // A new key is stored with Unknown status, type EBS, DateTime.MinValue dates in
                // "s" format and zero seats.
                Assert.Equal("Unknown|EBS|0001-01-01T00:00:00|0|0|0001-01-01T00:00:00", added);

                // The licence queue takes the new key at once and asks the vendor's licence server.
                var asked = _probe.WaitForLog("update license: " + key, from, Wait);
                Assert.True(asked >= 0, "the licence queue did not check the new key");
                var finished = _probe.WaitForLog("license update finished", asked, Wait);
                // Requiring more than asked + 1 means at least one message, the failure, came
                // between the request and the finish.
                Assert.True(finished > asked + 1, "the check should have failed (its error logged) before it finished");

                // The failed check must have left every stored field as it was added.
                Assert.Equal(added, _probe.DescribeLicense(key));
            }
            finally
            {
                _probe.DeleteLicense(key);
            }
        }

        [Fact]
        public void NewerVersionFromALocalFeedIsReported()
        {
            // The feed's format: yyMMdd-hhmmss.
            const string newer = "300101-101500";
            using (var feed = new TextHttpServer(newer))
            {
                // The timestamp entry is set to its own current value so that restore writes it
                // back after the check overwrites it.
                var restore = SetConfig(
                    ("System.UpdateVersionUrl", $"http://127.0.0.1:{feed.Port}/enterprise/version/"),
                    ("System.EnterpriseVersionAvailableTimestamp", _probe.GetConfig("System.EnterpriseVersionAvailableTimestamp")));
                try
                {
                    _probe.RestartVersionCheck();

                    var end = DateTime.UtcNow + Wait;
                    // The service writes the feed's value into this entry once it finds a newer
                    // version.
                    while (DateTime.UtcNow < end && _probe.GetConfig("System.EnterpriseVersionAvailableTimestamp") != newer)
                    {
                        System.Threading.Thread.Sleep(200);
                    }

                    Assert.Equal(newer, _probe.GetConfig("System.EnterpriseVersionAvailableTimestamp"));
                    // Checks the request line the feed recorded, proving the server used the
                    // configured URL.
                    Assert.Contains("GET /enterprise/version/ HTTP/1.1", feed.Requests);
                }
                finally
                {
                    restore();
                    // Restarting after the restore makes the loop read the original
                    // UpdateVersionUrl again.
                    _probe.RestartVersionCheck();
                }
            }
        }
    }
}
