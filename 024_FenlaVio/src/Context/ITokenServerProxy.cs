using System.Collections.Generic;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Context
{
    /// <summary>
    ///     This service gives access to the <see cref="PackageToken" />.
    /// </summary>
    public interface ITokenServerProxy
    {
        /// <summary>
        /// Tokens are invalidated per computer, and GetComputer maps a token back to its computer.
        /// </summary>
        void InvalidateToken(Computer computer);
        List<PackageToken> GetTokens();
        Computer GetComputer(PackageToken token);
    }
}
