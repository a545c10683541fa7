/*
 * Holds one whitelist grid row: the entry's type and item, three on/off flags, and a removal flag.
 */
using BranoMex.Entities.Communication.ComputerSettings;

namespace FenlaVio.Dialogs.Classes
{
    public class WhiteGridEntry
    {
        public WhiteEntryType EntryType { get; set; }
        public string EntryItem { get; set; }

        public bool Scanner { get; set; }
        public bool FileGuard { get; set; }
        public bool BehaviorBlock { get; set; }
        /// <summary>
        /// Nullable, so removal can be left unset besides true or false.
        /// </summary>
        public bool? Remove { get; set; }
    }
}
