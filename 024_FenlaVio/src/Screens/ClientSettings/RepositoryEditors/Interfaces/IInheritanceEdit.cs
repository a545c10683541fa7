namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces
{
    /// <summary>
    /// An open editor that shows whether the value it edits is inherited.
    /// </summary>
    public interface IInheritanceEdit
    {
        void IsInherited(bool isInherited);
    }
}
