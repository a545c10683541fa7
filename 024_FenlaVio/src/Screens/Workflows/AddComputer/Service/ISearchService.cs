using System.Collections.Generic;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    /// <summary>
    /// Finds the computers the add-computer wizard offers.
    /// </summary>
    public interface ISearchService
    {
        List<Computer> CollectNetworkComputers();
    }
}
