/*
 * Holds the two localized texts a local file sync reports, one for a copied file and one for equal
 * files, set once in the constructor.
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Tasks
{
    public sealed class LocalFileSyncTaskLocalizationProvider
    {
        public readonly LocalString FileCopied;
        public readonly LocalString FilesAreEqual;

        public LocalFileSyncTaskLocalizationProvider(LocalString fileCopied,
                                                     LocalString filesAreEqual)
        {
            FileCopied = fileCopied;
            FilesAreEqual = filesAreEqual;
        }
    }
}
