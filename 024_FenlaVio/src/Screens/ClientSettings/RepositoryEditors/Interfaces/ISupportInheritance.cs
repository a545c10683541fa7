namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces
{
    /// <summary>
    /// A settings grid whose rows inherit their values from the parent group; the reset button of
    /// a row's editor resets the active row to the inherited value.
    /// </summary>
    public interface ISupportInheritance
    {
        void ResetActiveSettings();
    }
}
