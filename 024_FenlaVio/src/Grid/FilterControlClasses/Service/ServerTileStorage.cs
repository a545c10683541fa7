/*
 * Stores the user's tiles on the server as one serialized string through the proxy's service
 * calls. Loading gives null when the server holds no string, and saving sends the whole UserTiles
 * serialized.
 */
using BranoMex.Client;
using FenlaVio.Grid.FilterControlClasses.Model;

namespace FenlaVio.Grid.FilterControlClasses.Service
{
    public class ServerTileStorage : ITileStorage
    {
        private readonly Proxy _proxy;
        public ServerTileStorage(Proxy proxy)
        {
            _proxy = proxy;
        }

        public UserTiles LoadTiles()
        {
            UserTiles userTiles = null;
            var rawTiles = _proxy.Executor.Execute(service => service.GetUserRawTiles());
            // A null or empty string means nothing has been saved. The null result then leads
            // FilterTileManager to build an empty set.
            if (!string.IsNullOrEmpty(rawTiles))
            {
                userTiles = BranoMex.Common.Extensions.Serializer.Deserialize<UserTiles>(rawTiles);
            }
            return userTiles;
        }

        public void SaveTiles(UserTiles userTiles)
        {
            _proxy.Executor.Execute(service => service.SetUserRawTiles(BranoMex.Common.Extensions.Serializer.Serialize(userTiles)));
        }
    }
}
