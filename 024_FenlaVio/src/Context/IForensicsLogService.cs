using System.Collections.Generic;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Context
{
    /// <summary>
    ///     This service gives access to the <see cref="ForensicsLog" />.
    /// </summary>
    public interface IForensicsLogService
    {
        /// <summary>
        /// One call fetches logs for several computers at once.
        /// </summary>
        List<ForensicsLog> GetForensicsLogs(Computer[] computers);
    }
}
