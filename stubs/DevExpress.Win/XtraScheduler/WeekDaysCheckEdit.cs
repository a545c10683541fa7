// Stand-in for DevExpress.XtraScheduler.WeekDays, FirstDayOfWeek and UI.WeekDaysCheckEdit (DevExpress is
// served by no registry): a row of seven day check boxes, starting at FirstDayOfWeek, whose checked
// days are the WeekDays flags.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraScheduler
{
    [Flags]
    public enum WeekDays
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
    }

    /// <summary>The day the week starts on; System takes the current culture's.</summary>
    public enum FirstDayOfWeek { System, Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
}

namespace DevExpress.XtraScheduler.UI
{
    public class WeekDaysCheckEdit : Control, ISupportInitialize
    {
        readonly CheckBox[] boxes = new CheckBox[7];
        FirstDayOfWeek firstDayOfWeek;

        public WeekDaysCheckEdit()
        {
            for (int day = 0; day < 7; day++)
            {
                boxes[day] = new CheckBox { AutoSize = true, Tag = (DayOfWeek)day, Text = CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)day) };
                Controls.Add(boxes[day]);
            }
            Appearance.Changed += (sender, e) => ApplyAppearance();
            ArrangeBoxes();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public FirstDayOfWeek FirstDayOfWeek
        {
            get => firstDayOfWeek;
            set
            {
                firstDayOfWeek = value;
                ArrangeBoxes();
            }
        }

        public WeekDays WeekDays
        {
            get
            {
                WeekDays days = 0;
                for (int day = 0; day < 7; day++)
                    if (boxes[day].Checked) days |= (WeekDays)(1 << day);
                return days;
            }
            set
            {
                for (int day = 0; day < 7; day++) boxes[day].Checked = (value & (WeekDays)(1 << day)) != 0;
            }
        }

        DayOfWeek FirstDay => firstDayOfWeek == FirstDayOfWeek.System ? CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek : (DayOfWeek)(firstDayOfWeek - 1);

        void ApplyAppearance()
        {
            foreach (var box in boxes) box.Font = Appearance.Font;
            ArrangeBoxes();
        }

        /// <summary>Four boxes on the first line and three on the second, from the first day of the week.</summary>
        void ArrangeBoxes()
        {
            int width = Math.Max(1, Width / 4), height = Math.Max(boxes[0].PreferredSize.Height, 1);
            for (int i = 0; i < 7; i++)
            {
                var box = boxes[((int)FirstDay + i) % 7];
                box.Location = new System.Drawing.Point(i % 4 * width, i / 4 * (height + 2));
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ArrangeBoxes();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => ArrangeBoxes();
    }
}
