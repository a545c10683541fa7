/*
 * Holds one grid row: entry type and item, separate Scanner, FileGuard and BehaviorBlock flags, a
 * nullable Remove flag, and IsManaged. All are plain settable properties with no logic.
 */
namespace FenlaVio.Screens.ClientSettings
{
    using BranoMex.Entities.Communication.ComputerSettings;

    public class WhiteGridEntry : IManaged
    {
        #region Public Properties

        public WhiteEntryType EntryType { get; set; }
        public string EntryItem { get; set; }
        public bool Scanner { get; set; }
        public bool FileGuard { get; set; }
        public bool BehaviorBlock { get; set; }
        public bool? Remove { get; set; }
        public bool IsManaged { get; set; }
        #endregion
    }
}
