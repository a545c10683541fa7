/*
 * Default English texts for a forensics log view: a note describing the log, five column headers,
 * a title and a loading status. Each is a static readonly LocalString in the section named after
 * the class.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class ForensicsLogControl {
        public static readonly LocalString ForensicsLogDescription = new LocalString { Key = "ForensicsLogDescription", DefaultValue = "Note: Forensics log is a one common logging database that tracks all user- or software-actions to create a complete timeline.", Section = typeof(ForensicsLogControl).Name };

        public static readonly LocalString Component = new LocalString { Key = "Component", DefaultValue = "Component", Section = typeof(ForensicsLogControl).Name };
        public static readonly LocalString Action = new LocalString { Key = "Action", DefaultValue = "Action", Section = typeof(ForensicsLogControl).Name };
        public static readonly LocalString Computer = new LocalString { Key = "Computer", DefaultValue = "Computer", Section = typeof(ForensicsLogControl).Name };
        /// <summary>
        /// The key is DateColumn rather than Date; QuarantineScreen uses the same key and default,
        /// but its different Section keeps the two entries apart.
        /// </summary>
        public static readonly LocalString DateColumn = new LocalString { Key = "DateColumn", DefaultValue = "Date", Section = typeof(ForensicsLogControl).Name };
        public static readonly LocalString Details = new LocalString { Key = "Details", DefaultValue = "Details", Section = typeof(ForensicsLogControl).Name };

        /// <summary>
        /// This is the only entry here with a {0} format item, so formatting it needs one argument
        /// for the computers part.
        /// </summary>
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "Forensics log for computers {0}", Section = typeof(ForensicsLogControl).Name };

        public static readonly LocalString LoadItemsStatus = new LocalString { Key = "LoadItemsStatus", DefaultValue = "Load forensics log...", Section = typeof(ForensicsLogControl).Name };
    }
}
