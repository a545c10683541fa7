namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces
{
    /// <summary>
    /// A repository item whose row keeps its look while it is being edited.
    /// </summary>
    public interface IFocusFreezable
    {
    }
}
