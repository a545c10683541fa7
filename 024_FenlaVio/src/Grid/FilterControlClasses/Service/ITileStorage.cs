/*
 * Loads and saves a user's filter tiles as one UserTiles object.
 */
using FenlaVio.Grid.FilterControlClasses.Model;

namespace FenlaVio.Grid.FilterControlClasses.Service
{
    public interface ITileStorage
    {
        UserTiles LoadTiles();
        void SaveTiles(UserTiles userTiles);
    }
}
