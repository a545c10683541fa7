using BranoMex.Entities.Communication;
using BranoMex.Common;
using System;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.Log.Enums;
using BranoMex.Entities.Localization;
using BLToolkit.Mapping;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.Config
{
    /// <summary>
    /// Base class for key-value based config entries.
    /// </summary>
    [DataContract]
    public abstract class ConfigEntryEntity : ConfigEntity
    {
        #region --------------------------------------------------------------------- Properties ---

        /// <summary>
        /// Value <see cref="EntryValue"/>
        /// </summary>
        [DataMember]
        public string EntryValue { get; set; }

        /// <summary>
        /// Name for which value should be stored
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// Time of the last modification
        /// </summary>
        [DataMember]
        public DateTime Modified { get; set; }

        /// <summary>
        /// We select/update/delete values only by its EntryTypeId
        /// Id is a genereate key but shold also be present to amke data mapping possible
        /// </summary>
        [NonUpdatable]
        [DataMember]
        public long EntryTypeId { get; set; }

        #endregion
        
        /// <summary>
        /// Prints the entry in the form "Name&lt;TAB&gt;=&lt;TAB&gt;Value". Format argument {2} is
        /// the tab, so it appears on both sides of the equals sign.
        /// </summary>
        public override string ToString()
        {
            // A null Name or EntryValue prints as an empty string, because String.Format turns
            // null into an empty string.
            return String.Format("{0}{2}={2}{1}", Name, EntryValue, "\t");
        }

        /// <summary>
        /// Derived classes can decide, whether this method will return <code>true</code> or <code>false</code>
        /// This method is called when reading or writing a entry.
        /// If this function returns <code>true</code>, then the <code>EntryValue</code> will be encrypted / decrypted
        /// in the database handler classes.
        /// </summary>
        /// <returns><code>True</code>, when the <code>EntryValue</code> has to be encrypted / decrypted, otherwise <code>False</code></returns>
        public virtual bool IsEncrypted()
        {
            // The base class never encrypts. Subclasses choose which entries are encrypted by
            // their type id.
            return false;
        }
    }
}
