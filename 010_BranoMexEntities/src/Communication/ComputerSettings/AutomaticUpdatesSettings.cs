/*
 * Holds the automatic-update schedule for a computer-settings group: an on/off flag, a run-at type
 * and time, and an hour/minute interval with start and end times. Every value is nullable and
 * starts as null. Each property setter stores the value and then sets the inherited IsChanged
 * flag. Because of this, any assignment marks the group as changed, even one that repeats the old
 * value or passes null. Nothing in this class clears the flag.
 */
using System;
using System.ComponentModel;
using BranoMex.Entities;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Contains automatic updates configuration settings.
    /// </summary>
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class AutomaticUpdatesSettings : BaseGroupSettings
    {
        /// <summary>
        /// These backing fields are written only by the property setters below, and each of those
        /// setters also raises IsChanged.
        /// </summary>
        private bool? _enableAutomaticUpdates;
        private int? _runAtType;
        private DateTime? _runAtTime;
        /// <summary>
        /// The interval is kept as separate hour and minute parts, and nothing here limits either
        /// part to a range or requires both to be set.
        /// </summary>
        private int? _intervalHour;
        private int? _intervalMin;
        /// <summary>
        /// Nothing here checks that IntervalStart comes before IntervalEnd.
        /// </summary>
        private DateTime? _intervalStart;
        private DateTime? _intervalEnd;

        public bool? EnableAutomaticUpdates 
        { 
            get
            {
                return _enableAutomaticUpdates;
            }
            set
            {
                _enableAutomaticUpdates = value;
                // The flag is set after the store with no comparison to the old value, so every
                // assignment counts as a change.
                IsChanged = true;
            }
        }

        public int? RunAtType 
        { 
            get
            {
                return _runAtType;
            }
            set
            {
                _runAtType = value;
                IsChanged = true;
            }
        }

        public DateTime? RunAtTime 
        { 
            get
            {
                return _runAtTime;
            }
            set
            {
                _runAtTime = value;
                IsChanged = true;
            }
        }

        public int? IntervalHour 
        { 
            get
            {
                return _intervalHour;
            }
            set
            {
                _intervalHour = value;
                IsChanged = true;
            }
        }

        public int? IntervalMin 
        { 
            get
            {
                return _intervalMin;
            }
            set
            {
                _intervalMin = value;
                IsChanged = true;
            }
        }

        public DateTime? IntervalStart 
        { 
            get
            {
                return _intervalStart;
            }
            set
            {
                _intervalStart = value;
                IsChanged = true;
            }
        }

        public DateTime? IntervalEnd 
        { 
            get
            {
                return _intervalEnd;
            }
            set
            {
                _intervalEnd = value;
                IsChanged = true;
            }
        }
    }
}
