/*
 * Builds the list of discovered network computers that can still be added. It fetches every
 * discovered computer and the antimalware properties of all known computers from the server. It
 * then leaves out each discovered computer that matches a known one by host name and domain,
 * ignoring case, and whose connection status is Online. Any exception is logged, and whatever was
 * collected up to then is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FenlaVio.Context;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using FenlaVio.Localization;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public class SearchService : ISearchService
    {
        private readonly IGuiContext _context;

        public SearchService(IGuiContext context)
        {
            _context = context;
        }
        public List<Computer> CollectNetworkComputers()
        {
            var itemsSource = new List<Computer>();
            try
            {
                var foundComputers = _context.Proxy.Executor.Execute(service => service.GetNetworkComputers());
                var computersAntimalwarePropertiesesOnNetwork = _context.Proxy.Executor.Execute(a => a.GetAntimalwarePropertiesAllComputers());

                foreach (var foundComputer in foundComputers)
                {
                    // Host "PC1" in domain "OFFICE" matches a known entry named "pc1" in "office",
                    // because both comparisons ignore case.
                    var nativeComputerItem = computersAntimalwarePropertiesesOnNetwork
                            .FirstOrDefault(entry => entry.Name.EqualsInvariantCultureIgnoreCase(foundComputer.HostName) &&
                                                     entry.Domain.EqualsInvariantCultureIgnoreCase(foundComputer.Domain));
                    // Computers with no matching entry, or with a match whose status is anything
                    // but Online, stay in the list.
                    if (nativeComputerItem != null && nativeComputerItem.Connection == ConnectionStatus.Online)
                    {
                        continue;
                    }

                    itemsSource.Add(foundComputer);
                    _context.Tools.LogDebug("[Wizard package service, Computers]: Add discovered computer " + foundComputer.HostName);
                }
            }
            catch (Exception e)
            {
                // If either server call fails, the list is still empty, so an empty list is
                // returned rather than an error.
                _context.Tools.LogException(e);
            }

            return itemsSource;
        }
    }
}
