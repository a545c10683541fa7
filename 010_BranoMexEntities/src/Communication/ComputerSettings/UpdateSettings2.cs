/*
 * Combines the update options with an automatic-update schedule, keeping each value in a nullable
 * field whose property setter stores it and sets IsChanged to true. The schedule is held in hidden
 * properties: RunAtType, RunAtTime, the interval hour and minute, and interval start and end. The
 * visible Frequency property turns these into one line of text and parses that text back into
 * them. Its getter also fills missing schedule values with defaults through those setters, so
 * merely reading Frequency can mark the object changed. Frequency carries XmlIgnore, so XML
 * serialization writes the schedule properties themselves rather than the text.
 */
using System;
using System.Collections.Generic;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class UpdateSettings2 : BaseGroupSettings
    {
        #region Fields

        // update task fields
        private bool? _enableAutomaticUpdates;

        /// <summary>
        /// Schedule state: per the Frequency getter, RunAtType 0 means once a day at RunAtTime, and
        /// any other non-null value means a repeat every IntervalHour/IntervalMin between
        /// IntervalStart and IntervalEnd; only the time of day of each DateTime is shown.
        /// </summary>
        private int? _runAtType;
        private DateTime? _runAtTime;
        private int? _intervalHour;
        private int? _intervalMin;
        private DateTime? _intervalStart;
        private DateTime? _intervalEnd;

        // other fields
        private int? _updateFeedType;
        /// <summary>
        /// Same option fields as the EAM-specific UpdateSettings class, kept here beside the
        /// schedule.
        /// </summary>
        private int? _simultaneousDownload;
        private bool? _disableUpdateGameMode;
        private bool? _useProxy;
        private bool? _authentication;
        private string _server;
        private int? _port;
        private string _username;
        private string _password;
        private bool? _useUserProxy;
        private bool? _authProxyReq;
        private string _serverProxy;
        private int? _portProxy;
        private string _usernameProxy;
        private string _passwordProxy;

        #endregion

        /// <summary>
        /// SlaveProperties names Frequency as a string, so renaming Frequency needs this attribute
        /// updated as well.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdates")]
        [DescriptionLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdatesDescription")]        
        [SlaveProperties("Frequency")]
        public bool? EnableAutomaticUpdates
        {
            get { return _enableAutomaticUpdates; }
            set
            {
                _enableAutomaticUpdates = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Text view of the schedule; nothing is stored under this name, it is built from and
        /// written into the schedule properties.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.AutomaticUpdatesSettings), "Frequency")]
        [DescriptionLocalized(typeof(Localization.AutomaticUpdatesSettings), "FrequencyDescription")]
        [EditorControl(EditorType.TextBox)]
        [XmlIgnore]
        public string Frequency
        {
            get
            {
                string result = null;

                // A null RunAtType means no schedule, and the getter returns null.
                if (RunAtType != null)
                {
                    if (RunAtType == 0)
                    {
                        // A once-a-day schedule with no time defaults to midnight
                        // (DateTime.MinValue), written back through the setter.
                        if (RunAtTime == null)
                        {
                            RunAtTime = DateTime.MinValue;
                        }
                        // Example: RunAtTime 14:30 gives "Once a day at 2:30 PM" under an en-US
                        // culture; ToShortTimeString follows the current culture, which the
                        // setter's parsing must also read.
                        result = string.Format("Once a day at {0}", RunAtTime.Value.ToShortTimeString());
                    }
                    else
                    {
                        // Any RunAtType other than 0 is handled as an interval; missing bounds
                        // default to 00:00 and 12:00 on DateTime.MinValue.
                        if (IntervalStart == null)
                        {
                            IntervalStart = DateTime.MinValue;
                        }
                        if (IntervalEnd == null)
                        {
                            IntervalEnd = DateTime.MinValue.AddHours(12);
                        }

                        var interval = string.Empty;

                        // Lifted comparison: a null IntervalHour or IntervalMin is not greater
                        // than 0, so it adds nothing, the same as zero.
                        if (IntervalHour > 0)
                        {
                            interval += string.Format("{0}h", IntervalHour);
                        }

                        if (IntervalMin > 0)
                        {
                            interval += string.Format("{0}m", IntervalMin);
                        }

                        // With neither part positive the interval falls back to 30 minutes, stored
                        // into IntervalMin.
                        if (string.IsNullOrEmpty(interval))
                        {
                            IntervalMin = 30;
                            interval += string.Format("{0}m", IntervalMin);
                        }

                        // Example: hour 1, minute 30, from 08:00 to 18:00 gives "Every 1h30m
                        // between 8:00 AM and 6:00 PM" in en-US.
                        result = string.Format("Every {0} between {1} and {2}", interval, IntervalStart.Value.ToShortTimeString(), IntervalEnd.Value.ToShortTimeString());
                    }
                }
                return result;
            }
            set
            {
                // Null clears only RunAtType, which the getter reads as no schedule; the other
                // schedule values keep their old contents.
                if (value == null)
                {
                    RunAtType = null;
                    return;
                }

                // Split on spaces with empty entries dropped; the parsing below depends on the
                // word positions the getter writes.
                var values = new List<string>(value.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));

                // StartsWith is case-sensitive here, and any text not starting with "Every" is
                // parsed as the once-a-day form.
                if (value.StartsWith("Every"))
                {
                    RunAtType = 1;
                    // Trace for "Every 1h30m between 8:00 AM and 6:00 PM": the tokens are Every,
                    // 1h30m, between, 8:00, AM, and, 6:00, PM; the first token with a colon is
                    // 8:00 at index 3, and since the next token is AM rather than "and", it
                    // becomes "8:00 AM".
                    string timeStart = values.FirstOrDefault(entry => entry.Contains(":"));
                    int timeStartIndex = values.IndexOf(timeStart);
                    if (values[timeStartIndex + 1] != "and")
                    {
                        timeStart = timeStart + " " + values[timeStartIndex + 1];
                    }
                    // DateTime.Parse reads the current culture and throws FormatException on text
                    // it cannot read; a time-only string takes today's date.
                    IntervalStart = DateTime.Parse(timeStart);

                    // The last colon token, 6:00, is not the final token, so the final token PM is
                    // appended; a 24-hour time such as 18:00 is last and used alone.
                    string timeEnd = values.LastOrDefault(entry => entry.Contains(":"));
                    if (values.IndexOf(timeEnd) != values.Count - 1)
                    {
                        timeEnd = timeEnd + " " + values.Last();
                    }
                    IntervalEnd = DateTime.Parse(timeEnd);

                    // values[1] is the interval token, such as 1h30m, 2h or 45m.
                    string range = values[1];
                    if (range.Contains("h"))
                    {
                        // For 1h30m the text before 'h' is 1, so IntervalHour becomes 1; a token
                        // without 'h' sets 0.
                        string hours = range.Substring(0, range.IndexOf('h'));
                        IntervalHour = Int32.Parse(hours);
                    }
                    else
                    {
                        IntervalHour = 0;
                    }

                    if (range.Contains("m"))
                    {
                        int startIndex = 0;
                        if (range.Contains("h"))
                        {
                            startIndex = range.IndexOf('h') + 1;
                        }
                        // Minutes run from just after 'h' (or from the start) up to the trailing
                        // 'm': for 1h30m startIndex is 2 and length 5-2-1 = 2 gives 30; for 45m it
                        // is 0 and 2, giving 45.
                        string minutes = range.Substring(startIndex, range.Length - startIndex - 1);
                        IntervalMin = Int32.Parse(minutes);
                    }
                    else
                    {
                        IntervalMin = 0;
                    }
                }
                else
                {
                    // Once-a-day text such as "Once a day at 2:30 PM" yields 2:30, and PM is
                    // appended because it is not the last token.
                    RunAtType = 0;
                    string timeRun = values.FirstOrDefault(entry => entry.Contains(":"));
                    if (values.IndexOf(timeRun) != values.Count - 1)
                    {
                        timeRun = timeRun + " " + values.Last();
                    }

                    RunAtTime = DateTime.Parse(timeRun);
                }

                // Set here as well, though each schedule setter above has already set it.
                IsChanged = true;
            }
        }

        /// <summary>
        /// Hidden schedule values; Frequency is the visible way to edit them.
        /// </summary>
        [Browsable(false)]
        public int? RunAtType
        {
            get { return _runAtType; }
            set
            {
                _runAtType = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public DateTime? RunAtTime
        {
            get { return _runAtTime; }
            set
            {
                _runAtTime = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public int? IntervalHour
        {
            get { return _intervalHour; }
            set
            {
                _intervalHour = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public int? IntervalMin
        {
            get { return _intervalMin; }
            set
            {
                _intervalMin = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public DateTime? IntervalStart
        {
            get { return _intervalStart; }
            set
            {
                _intervalStart = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public DateTime? IntervalEnd
        {
            get { return _intervalEnd; }
            set
            {
                _intervalEnd = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// From here on the properties repeat the option set of the EAM-specific update class, with
        /// the same resource keys and attributes.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "DisableUpdateGameMode")]
        [DescriptionLocalized(typeof(UpdateSettings), "DisableUpdateGameModeDescription")]
        public bool? DisableUpdateGameMode
        {
            get { return _disableUpdateGameMode; }
            set
            {
                _disableUpdateGameMode = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "SimultaneousDownload")]
        [DescriptionLocalized(typeof(UpdateSettings), "SimultaneousDownloadDescription")]
        [DigitsOnlyRule]
        public int? SimultaneousDownload
        {
            get { return _simultaneousDownload; }
            set
            {
                _simultaneousDownload = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "UpdateFeedType")]
        [DescriptionLocalized(typeof(UpdateSettings), "UpdateFeedTypeDescription")]
        [EditorControl(EditorType.ComboBoxRadioButtonHVList)]
        public int? UpdateFeedType
        {
            get { return _updateFeedType; }
            set
            {
                _updateFeedType = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "UseUpdateProxy")]
        [DescriptionLocalized(typeof(UpdateSettings), "UseUpdateProxyDescription")]
        public bool? UseProxy
        {
            get { return _useProxy; }
            set
            {
                _useProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Browsable(false) hides these connection values from the property grid; they remain
        /// public for other code.
        /// </summary>
        [Browsable(false)]
        public bool? Authentication
        {
            get { return _authentication; }
            set
            {
                _authentication = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public int? Port
        {
            get { return _port; }
            set
            {
                _port = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Server
        {
            get { return _server; }
            set
            {
                _server = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "UseSystemProxy")]
        [DescriptionLocalized(typeof(UpdateSettings), "UseSystemProxyDescription")]
        public bool? UseUserProxy
        {
            get { return _useUserProxy; }
            set
            {
                _useUserProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyServer")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyServerDescription")]
        public string ProxyServer
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyPort")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyPortDescription")]
        [DigitsOnlyRule]
        public int? ProxyPort
        {
            get { return _portProxy; }
            set
            {
                _portProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// SlaveProperties refers to ProxyUsername and ProxyPassword by name, so both strings must
        /// follow any rename.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyAuthRequired")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyAuthRequiredDescription")]
        [SlaveProperties("ProxyUsername", "ProxyPassword")]
        public bool? ProxyAuthRequired
        {
            get { return _authProxyReq; }
            set
            {
                _authProxyReq = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyUsername")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyUsernameDescription")]
        public string ProxyUsername
        {
            get { return _usernameProxy; }
            set
            {
                _usernameProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyPassword")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyPasswordDescription")]
        public string ProxyPassword
        {
            get { return _passwordProxy; }
            set
            {
                _passwordProxy = value;
                IsChanged = true;
            }
        }
    }
}
