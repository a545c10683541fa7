/*
 * Contract for an object exposing a read-only ServerStatus value.
 */
using BranoMex.Entities;

namespace BranoMex.Contracts.Server.Services
{
    public interface IServerStatus
    {
        ServerStatus ServerStatus {get;}
    }    
}
