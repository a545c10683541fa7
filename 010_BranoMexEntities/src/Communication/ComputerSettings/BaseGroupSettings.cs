using System;
using System.ComponentModel;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Contains configuration settings for group
    /// </summary>
    [Serializable]
    public abstract class BaseGroupSettings
    {
        /// <summary>
        /// The flag is hidden from property grids, and subclasses set it to true whenever a
        /// property changes.
        /// </summary>
        [Browsable(false)]
        public virtual bool IsChanged { get; set; }
    }
}
