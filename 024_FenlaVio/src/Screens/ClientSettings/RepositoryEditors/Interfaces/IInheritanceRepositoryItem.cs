namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces
{
    /// <summary>
    /// A repository item that shows whether its row's value is inherited or set on the group.
    /// </summary>
    public interface IInheritanceRepositoryItem
    {
        void IsInherited(bool isInherited);
    }
}
