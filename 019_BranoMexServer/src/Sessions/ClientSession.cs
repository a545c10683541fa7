/*
 * Holds one server Session together with the time it was last accessed.
 */
#region Using Directives

using System;

using BranoMex.Contracts.Server ;

#endregion


namespace BranoMex.Server.Sessions
{
  #region Namespace Using Directives




  #endregion

  internal sealed class ClientSession
  {
    public DateTime      LastAccessTime { get ; set ; }

    public Session Session { get ; set ; }
  }
}
