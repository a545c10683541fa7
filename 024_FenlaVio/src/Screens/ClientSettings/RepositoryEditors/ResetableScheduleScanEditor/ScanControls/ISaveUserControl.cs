namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    /// <summary>
    /// A user control shown in an OK/Cancel dialog; Save stores its edits and returns false when
    /// they are not valid and the dialog should stay open.
    /// </summary>
    public interface ISaveUserControl
    {
        bool Save();
    }
}
