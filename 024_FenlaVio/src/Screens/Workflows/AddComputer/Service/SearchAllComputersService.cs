/*
 * Fetches the network computers through the context's proxy executor, copies them into a new list
 * and logs each host name at debug level. An exception from the call or from walking the result is
 * logged, not rethrown, and the entries copied before it are returned.
 */
using System;
using System.Collections.Generic;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    public class SearchAllComputersService : ISearchService
    {
        private readonly IGuiContext _context;

        public SearchAllComputersService(IGuiContext context)
        {
            _context = context;
        }

        public List<Computer> CollectNetworkComputers()
        {
            List<Computer> lstData = new List<Computer>();

            try
            {
                IEnumerable<Computer> result = _context.Proxy.Executor.Execute<List<Computer>>(service => service.GetNetworkComputers());
                foreach (Computer computer in result)
                {
                    lstData.Add(computer);
                    _context.Tools.LogDebug("[Wizard package service, Computers]: Add discovered computer " + computer.HostName);
                }

                return lstData;
            }
            catch (Exception exception)
            {
                // Because the exception is swallowed here, a failed lookup yields an empty or
                // partial list rather than an error.
                _context.Tools.LogException(exception);
            }

            return lstData;
        }
    }
}
