using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using Xunit;

namespace Ralnetro.Tests.Entities
{
    public class ConfigurationTests
    {
        /// <summary>
        /// Builds an entry as it is loaded from the database. The preset supplies EntryTypeId and
        /// Name, and the id and value are the stored ones.
        /// </summary>
        private static ApplicationConfigEntry Stored(long id, ApplicationConfigEntry preset, string value)
        {
            return new ApplicationConfigEntry
            {
                ApplicationConfigEntryId = id, EntryTypeId = preset.EntryTypeId, Name = preset.Name, EntryValue = value
            };
        }

        private static Configuration<ApplicationConfigEntry> Load()
        {
            return new Configuration<ApplicationConfigEntry>(new[]
            {
                Stored(1, ApplicationConfigEntry.Smtp.Port, "25"),
                Stored(2, ApplicationConfigEntry.Smtp.ServerAddress, "mail.example.org")
            });
        }

        /// <summary>
        /// The console changes its copy, sends it over WCF, and the server merges the changes
        /// into its cached copy, saves GetModifiedList and then rejects the changes.
        /// </summary>
        [Fact]
        public void ChangedEntryTravelsToTheServerAndIsClearedAfterSave()
        {
            var client = Load();
            Assert.Equal("25", client[ApplicationConfigEntry.Smtp.Port].Value);

            // Assigning the value an entry already has does not mark the configuration modified.
            client[ApplicationConfigEntry.Smtp.ServerAddress].Value = "mail.example.org";
            Assert.False(client.IsModified);
            // Entries can also be looked up by a name string.
            client["smtp.port"].Value = "587";
            Assert.True(client.IsModified);

            // The DataContractSerializer round trip takes the place of the WCF transfer. The
            // change must survive it for Merge to see it.
            var serializer = new DataContractSerializer(typeof(Configuration<ApplicationConfigEntry>));
            Configuration<ApplicationConfigEntry> received;
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, client);
                stream.Position = 0;
                received = (Configuration<ApplicationConfigEntry>)serializer.ReadObject(stream);
            }

            // The server's copy is loaded fresh, so Port is still "25" there until the merge.
            var server = Load();
            server.Merge(received);

            var modified = server.GetModifiedList();
            // Only the changed entry is listed. ServerAddress was set to its own value and stays
            // out of the list.
            Assert.Equal(ApplicationConfigEntry.Smtp.Port.EntryTypeId, Assert.Single(modified).EntryTypeId);
            Assert.Equal("587", modified.Single().EntryValue);

            // RejectChanges after the save clears the modified state but keeps the merged value
            // "587".
            server.RejectChanges();
            Assert.False(server.IsModified);
            Assert.Empty(server.GetModifiedList());
            Assert.Equal("587", server[ApplicationConfigEntry.Smtp.Port].Value);
        }

        [Fact]
        public void UnknownNameIsNotFound()
        {
            Assert.Null(Load()["Smtp.Missing"]);
        }
    }
}
