namespace FenlaVio.Screens.Common
{
    /// <summary>
    /// A screen whose edits OkCancelDialog stores when OK is pressed.
    /// </summary>
    public interface ISaveScreen : IScreen
    {
        void Save();
    }
}
