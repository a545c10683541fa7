/*
 * Edits an update-frequency setting held as localized text, choosing either a repeat interval
 * inside a daily time window or one time per day. SetUpdateSettings splits such text into tokens
 * and loads the editors from them, and GetUpdateSettings builds the text back from the editors.
 * Both get localized words from the IGuiContext service in the default DevExpress service
 * container. The two mode check edits share radio group 2, and each one's CheckedChanged handler
 * calls UpdateControlEnables so the editors of the chosen mode are enabled. The constructor runs
 * InitializeComponent before LoadLanguage because LoadLanguage writes into the controls it
 * creates.
 */
using DevExpress.XtraEditors;
using FenlaVio.Context;
using FenlaVio.Localization;
using System;
using System.Collections.Generic;
using System.Linq;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableUpdateEditor
{
    public partial class UpdateSettingsControl : XtraUserControl
    {
        public UpdateSettingsControl()
        {
            InitializeComponent();
            LoadLanguage();
        }

        private void LoadLanguage()
        {
            // Replaces the designer's fixed English captions; the Every and And strings set here
            // are the same ones SetUpdateSettings later matches in parsed text.
            IGuiContext o_GuiContext = DevExpress.Mvvm.ServiceContainer.Default.GetService<IGuiContext>();
            lbIntervalEnds.Text = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.And);
            chbRunAtTime.Properties.Caption = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.OnceADay);
            lbIntervalBegin.Text = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.Between);
            chbRunAtInterval.Properties.Caption = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.Every);
            lbMin.Text = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.Min);
            lbHour.Text = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.Hour);
        }

        private void chbRunAtInterval_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlEnables();
        }

        public void SetUpdateSettings(string updateFrequency)
        {
            // Splitting with RemoveEmptyEntries keeps repeated spaces from creating empty tokens;
            // later steps depend on token positions and on time tokens containing ':'.
            List<string> o_FrequencyEntries = new List<string>(updateFrequency.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries));
            IGuiContext o_GuiContext = DevExpress.Mvvm.ServiceContainer.Default.GetService<IGuiContext>();
            var s_Every = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.Every);
            // Text that starts with the localized Every word is parsed as interval mode; any other
            // text is parsed as once-a-day.
            if (updateFrequency.StartsWith(s_Every))
            {
                chbRunAtInterval.Checked = true;
                // The begin time is the first token containing ':'. If the token after it is not
                // the localized And word, it is joined as a suffix, so tokens "8:00", "AM", "and"
                // would give "8:00 AM".
                string s_IntervalBegin = o_FrequencyEntries.FirstOrDefault(entry => entry.Contains(":"));
                int i_IndexIntervalBegin = o_FrequencyEntries.IndexOf(s_IntervalBegin);
                string s_amPm = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.And);
                if (o_FrequencyEntries[i_IndexIntervalBegin + 1] != s_amPm)
                {
                    s_IntervalBegin = string.Format("{0} {1}", s_IntervalBegin, o_FrequencyEntries[i_IndexIntervalBegin + 1]);
                }
                teRunAtIntervalBegin.EditValue = DateTime.Parse(s_IntervalBegin);

                // The end time is the last token containing ':'. If it is not the final token, the
                // final token is joined to it, so "6:00", "PM" would give "6:00 PM".
                string s_IntervalEnd = o_FrequencyEntries.LastOrDefault(entry => entry.Contains(":"));
                if (!(o_FrequencyEntries.LastIndexOf(s_IntervalEnd) == o_FrequencyEntries.Count - 1))
                {
                    s_IntervalEnd = string.Format("{0} {1}", s_IntervalEnd, o_FrequencyEntries.Last());
                }
                teRunAtIntervalEnd.EditValue = DateTime.Parse(s_IntervalEnd);

                // Token 1 is read as the interval. Hours are the digits before 'h' and minutes the
                // digits after 'h', or from the start, up to the last character: "1h" gives 1 and
                // 0, and "45m" gives 0 and 45.
                string s_Interval = o_FrequencyEntries[1];
                if (s_Interval.Contains("h"))
                {
                    string s_Val = s_Interval.Substring(0, s_Interval.IndexOf('h'));
                    teRunAtInrevalHour.EditValue = int.Parse(s_Val);
                }
                else
                {
                    teRunAtInrevalHour.EditValue = 0;
                }

                if (s_Interval.Contains("m"))
                {
                    int i_Begin = 0;
                    if (s_Interval.Contains("h"))
                    {
                        i_Begin = s_Interval.IndexOf('h') + 1;
                    }
                    // Length - i_Begin - 1 drops the trailing character. For "2h30m", i_Begin is 2
                    // and the length is 5, so Substring(2, 2) yields "30".
                    string s_Val = s_Interval.Substring(i_Begin, s_Interval.Length - i_Begin - 1);
                    teRunAtInrevalMinutes.EditValue = int.Parse(s_Val);
                }
                else
                {
                    teRunAtInrevalMinutes.EditValue = 0;
                }
            }
            else
            {
                chbRunAtTime.Checked = true;
                // Once-a-day text takes the first token containing ':' and adds the final token
                // when that is a separate suffix, so "7:00", "AM" gives "7:00 AM".
                string s_RunAtTime = o_FrequencyEntries.FirstOrDefault(entry => entry.Contains(":"));
                if (!(o_FrequencyEntries.IndexOf(s_RunAtTime) == o_FrequencyEntries.Count - 1))
                {
                    s_RunAtTime = string.Format("{0} {1}", s_RunAtTime, o_FrequencyEntries.Last());
                }
                teRunAtTime.EditValue = DateTime.Parse(s_RunAtTime);
            }
        }

        public string GetUpdateSettings()
        {
            string s_Fequency;
            IGuiContext o_GuiContext = DevExpress.Mvvm.ServiceContainer.Default.GetService<IGuiContext>();
            // The OnceADayF and EveryF keys are format strings and differ from the plain words
            // used for parsing. Times are written with ToShortTimeString.
            var s_OnceADay = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.OnceADayF);
            if (chbRunAtTime.Checked)
            {
                s_Fequency = string.Format(s_OnceADay, ((DateTime)teRunAtTime.EditValue).ToShortTimeString());
            }
            else
            {
                string s_Interval = string.Empty;

                // Zero parts are left out: 2 h and 0 min give "2h", 0 h and 15 min give "15m", and
                // 2 h and 15 min give "2h15m".
                if (Convert.ToDecimal(teRunAtInrevalHour.EditValue) > 0)
                {
                    s_Interval += string.Format("{0}h", teRunAtInrevalHour.EditValue);
                }
                if (Convert.ToDecimal(teRunAtInrevalMinutes.EditValue) > 0)
                {
                    s_Interval += string.Format("{0}m", teRunAtInrevalMinutes.EditValue);
                }
                // When both parts are zero, the minutes editor is set to 30 and "30m" is used, so
                // the interval text is never empty.
                if (string.IsNullOrEmpty(s_Interval))
                {
                    teRunAtInrevalMinutes.EditValue = 30;
                    s_Interval += string.Format("{0}m", 30);
                }
                var s_Every = o_GuiContext.Tools.GetString(FenlaVio.Localization.UpdateSettingsControl.EveryF);
                // EveryF gets the interval as argument 0, the begin time as argument 1 and the end
                // time as argument 2.
                s_Fequency = string.Format(s_Every, s_Interval, ((DateTime)teRunAtIntervalBegin.EditValue).ToShortTimeString(), ((DateTime)teRunAtIntervalEnd.EditValue).ToShortTimeString());
            }
            return s_Fequency;
        }

        private void UpdateControlEnables()
        {
            // The two checks are independent ifs, and the mode check edits stay enabled in both.
            // If neither check edit is checked, no Enabled value changes.
            if (chbRunAtTime.Checked)
            {
                chbRunAtTime.Enabled = true;
                teRunAtTime.Enabled = true;
                chbRunAtInterval.Enabled = true;

                teRunAtInrevalHour.Enabled = false;
                teRunAtInrevalMinutes.Enabled = false;
                teRunAtIntervalBegin.Enabled = false;
                teRunAtIntervalEnd.Enabled = false;
            }
            if (chbRunAtInterval.Checked)
            {
                teRunAtInrevalHour.Enabled = true;
                teRunAtInrevalMinutes.Enabled = true;
                teRunAtIntervalBegin.Enabled = true;
                teRunAtIntervalEnd.Enabled = true;

                chbRunAtTime.Enabled = true;
                teRunAtTime.Enabled = false;
                chbRunAtInterval.Enabled = true;
            }
        }

        private void chbRunAtTime_CheckedChanged(object sender, EventArgs e)
        {
            UpdateControlEnables();
        }
    }
}
