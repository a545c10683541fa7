/*
 * Plain in-process interface, with no WCF attributes, for loading application and per-user
 * configuration and saving them back. SaveApplicationConfiguration takes no argument, so what it
 * writes comes from state inside the implementation, while SaveApplicationConfigurationChanges is
 * handed the changes.
 */
using System.Net.Mail;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Contracts
{
    public interface IConfigurationProvider2
    {
        Configuration<ApplicationConfigEntry> GetApplicationConfiguration();

        Configuration<EnterpriseUserConfigEntry> GetUserConfiguration(EnterpriseUser enterpriseUser);

        MailAddress[] GetMailAddressForAllEnterpriseUsers();

        void SaveApplicationConfiguration();

        void SaveUserConfiguration(EnterpriseUser enterpriseUser);

        void SaveApplicationConfigurationChanges(Configuration<ApplicationConfigEntry> changeConfiguration);
    }
}
