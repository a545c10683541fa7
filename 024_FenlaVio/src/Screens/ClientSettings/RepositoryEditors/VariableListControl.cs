/*
 * Shows a read-only grid that pairs placeholder tokens such as %APPDATA% with the path each one
 * resolves to on this computer. The constructor builds the designer layout, then sets localized
 * column captions and hooks focus changes, then fills and binds the table. Focusing a row copies
 * its token into SelectedVariable, and a left double click raises DoubleClick so a host can pick
 * that token up. Values come from environment variables, Environment.GetFolderPath and, for two
 * folders, the shell API SHGetFolderPath. Every empty or null value is replaced by localized
 * "unable to resolve" text before the grid is bound.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors
{
    /// <summary>
    /// A list control for variables.
    /// </summary>
    public partial class VariableListControl : Common.Screen
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableListControl"/> class.
        /// </summary>
        /// <param name="context">The context.</param>
        public VariableListControl(Context.IGuiContext context) : base(context)
        {
            // InitializeComponent has to run first: LoadLanguage writes captions on gcVariable and
            // gcValue, and LoadData assigns gcVariables.DataSource, and these fields are null
            // until the designer code creates them.
            InitializeComponent();

            // Captions and the focus handler are set up before the data is bound, and LoadData's
            // unresolved text also depends on GuiContext being available.
            LoadLanguage();

            LoadData();
        }

        /// <summary>
        /// The variables in this grid which should be white listed. 
        /// </summary>
        private readonly ObservableCollection<Tuple<string, string>> _whiteGridEntries =
            new ObservableCollection<Tuple<string, string>>();

        /// <summary>
        /// Gets or sets the selected variable.
        /// </summary>
        public string SelectedVariable { get; set; }

        /// <summary>Loads the language.</summary>
        protected override void LoadLanguage()
        {
            base.LoadLanguage();

            gcVariable.Caption = GuiContext.Tools.GetString(Localization.VariableControl.VariableCaption);
            gcValue.Caption = GuiContext.Tools.GetString(Localization.VariableControl.ValueCaption);

            // The handler is attached here instead of in the designer code, so each call of
            // LoadLanguage adds one more subscription; because the handler only overwrites
            // SelectedVariable, repeated runs give the same result.
            dgvVariables.FocusedRowChanged += DgvVariables_FocusedRowChanged;
        }

        /// <summary>
        /// Reads the view's selected row handles rather than the focused handle from the event
        /// args, and keeps only the first selected row's token.
        /// </summary>
        private void DgvVariables_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            var rows = new List<Tuple<string, string>>();
            var selectedRows = dgvVariables.GetSelectedRows();
            // ReSharper disable once LoopCanBeConvertedToQuery
            foreach (var row in selectedRows)
            {
                // GetRow returns the bound object, and since DataSource is _whiteGridEntries each
                // row is a tuple whose Item1 is the token and whose Item2 is the resolved value.
                var variable = (Tuple<string, string>) dgvVariables.GetRow(row);
                rows.Add(variable);
            }

            var fit = rows.FirstOrDefault();

            // With no selected row fit is null and SelectedVariable keeps its previous value
            // instead of being cleared.
            if (fit != null)
            {
                SelectedVariable = fit.Item1;
            }
        }

        /// <summary>
        /// Loads the data.
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();

            // Item1 feeds the Variable column and Item2 the value column through the designer's
            // FieldNames. All values are read once, during construction, and are not refreshed
            // afterwards.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%ALLUSERSPROFILE%", Environment.GetEnvironmentVariable("ALLUSERSPROFILE")));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%APPDATA%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%CACHE%", Environment.GetFolderPath(Environment.SpecialFolder.InternetCache)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%CDBURNING%", Environment.GetFolderPath(Environment.SpecialFolder.CDBurning)));
            // CHROMEPROFILE and FIREFOXPROFILE are read as plain environment variables; when they
            // are unset the call returns null, which the final loop turns into the unresolved
            // text.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%CHROMEPROFILE%", Environment.GetEnvironmentVariable("CHROMEPROFILE")));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONAPPDATA%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONDESKTOP%", Environment.GetFolderPath(Environment.SpecialFolder.CommonDesktopDirectory)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONDOCUMENTS%", Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments)));

            // The guard matters because Path.Combine throws on null and would turn an empty string
            // into the bare "Downloads". For example, Public = C:\Users\Public gives
            // C:\Users\Public\Downloads, while an unset variable stays null and later shows as
            // unresolved.
            var downloads = Environment.GetEnvironmentVariable("Public");
            if (!string.IsNullOrEmpty(downloads))
            {
                downloads = System.IO.Path.Combine(downloads, "Downloads");
            }
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONDOWNLOADS%", downloads));

            // The common files folder is looked up through the shell API by its CSIDL rather than
            // through Environment.SpecialFolder.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONFILESDIR%",
                GetSpecialFolder(BranoMex.Interop.CSIDL.CSIDL_PROGRAM_FILES_COMMON)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONMUSIC%", Environment.GetFolderPath(Environment.SpecialFolder.CommonMusic)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONMYPICTURES%", Environment.GetFolderPath(Environment.SpecialFolder.CommonPictures)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONPROGRAMS%", Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONSTARTMENU%", Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONSTARTUP%", Environment.GetFolderPath(Environment.SpecialFolder.CommonStartup)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COMMONTEMPLATES%", Environment.GetFolderPath(Environment.SpecialFolder.CommonTemplates)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%COOKIES%", Environment.GetFolderPath(Environment.SpecialFolder.Cookies)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%DESKTOP%", Environment.GetFolderPath(Environment.SpecialFolder.Desktop)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%DOCUMENTS%", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));

            // The same pattern as the common downloads folder, applied to the user profile:
            // C:\Users\me becomes C:\Users\me\Downloads.
            var downloadsUser = Environment.GetEnvironmentVariable("UserProfile");
            if (!string.IsNullOrEmpty(downloadsUser))
            {
                downloadsUser = System.IO.Path.Combine(downloadsUser, "Downloads");
            }
            _whiteGridEntries.Add(new Tuple<string, string>(@"%DOWNLOADS%", downloadsUser));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%FAVORITES%", Environment.GetFolderPath(Environment.SpecialFolder.Favorites)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%FIREFOXPROFILE%", Environment.GetEnvironmentVariable("FIREFOXPROFILE")));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%FONTS%", Environment.GetFolderPath(Environment.SpecialFolder.Fonts)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%LOCALAPPDATA%", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)));
            // LocalLow is derived from the profile path: C:\Users\me becomes
            // C:\Users\me\AppData\LocalLow, and an unset USERPROFILE leaves the value null.
            var localLow = Environment.GetEnvironmentVariable("USERPROFILE");
            if (!string.IsNullOrEmpty(localLow))
            {
                localLow = System.IO.Path.Combine(localLow, "AppData", "LocalLow");
            }
            _whiteGridEntries.Add(new Tuple<string, string>(@"%LOCALAPPDATALOW%", localLow));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%MUSIC%", Environment.GetFolderPath(Environment.SpecialFolder.MyMusic)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%MYPICTURES%", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%MYVIDEO%", Environment.GetFolderPath(Environment.SpecialFolder.MyVideos)));
            // The network shortcuts folder is also resolved through the shell API, so off Windows
            // it ends up empty and shows as unresolved.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%NETHOOD%", GetSpecialFolder(BranoMex.Interop.CSIDL.CSIDL_NETHOOD)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%PERSONAL%", Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%PROGRAMFILESDIR%", Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%PROGRAMS%", Environment.GetFolderPath(Environment.SpecialFolder.Programs)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%PUBLIC%", Environment.GetEnvironmentVariable("PUBLIC")));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%RECENT%", Environment.GetFolderPath(Environment.SpecialFolder.Recent)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%SENDTO%", Environment.GetFolderPath(Environment.SpecialFolder.SendTo)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%STARTMENU%", Environment.GetFolderPath(Environment.SpecialFolder.StartMenu)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%STARTUP%", Environment.GetFolderPath(Environment.SpecialFolder.Startup)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%SYSDIR%", Environment.GetFolderPath(Environment.SpecialFolder.System)));
            // This keeps only the root, including its trailing separator. For example,
            // C:\Windows\system32 gives C:\. Mono off Windows has no system directory (""), which
            // stays unresolved.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%SYSTEMDRIVE%", Environment.SystemDirectory == string.Empty ? null : System.IO.Path.GetPathRoot(Environment.SystemDirectory)));
            var tasks = Environment.GetEnvironmentVariable("LocalAppData");
            if (!string.IsNullOrEmpty(tasks))
            {
                localLow = System.IO.Path.Combine(tasks, "Microsoft", "Windows", "GameExplorer");
            }
            _whiteGridEntries.Add(new Tuple<string, string>(@"%TASKS%", localLow));
            // TEMP is taken directly from the environment, so the value is whatever the process
            // inherited when it started.
            _whiteGridEntries.Add(new Tuple<string, string>(@"%TEMP%", Environment.GetEnvironmentVariable("TEMP")));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%TEMPLATES%", Environment.GetFolderPath(Environment.SpecialFolder.Templates)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%USERPROFILE%", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)));
            _whiteGridEntries.Add(new Tuple<string, string>(@"%WINDIR%", Environment.GetFolderPath(Environment.SpecialFolder.Windows)));

            // The loop goes by index because tuples are immutable, so a whole new entry has to
            // replace the old one. Changing the collection inside a foreach over it would throw
            // instead.
            for (var index = 0; index < _whiteGridEntries.Count; index++)
            {
                var whiteGridEntry = _whiteGridEntries[index];

                // Both null (unset variables) and empty strings (unknown folders, failed shell
                // calls) count as unresolved here.
                if (string.IsNullOrEmpty(whiteGridEntry.Item2))
                {
                    _whiteGridEntries[index] =
                        new Tuple<string, string>(whiteGridEntry.Item1,
                            GuiContext.Tools.GetString(Localization.VariableControl.UnableToResolveVariable));
                }
            }

            // Binding comes last, after every placeholder has been substituted, so the grid only
            // ever shows final values.
            gcVariables.DataSource = _whiteGridEntries;
        }

        /// <summary>
        /// Gets the special folder.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <returns></returns>
        private string GetSpecialFolder(BranoMex.Interop.CSIDL folder)
        {
            // The buffer is sized to MAX_PATH (260), which SHGetFolderPath expects its output
            // buffer to hold. If the call writes nothing, the empty result becomes the unresolved
            // text in LoadData, as it does where shell32 is missing (not Windows).
            var sb = new StringBuilder(260);
            // Only a missing shell32 library is caught; any other exception from the call reaches
            // the caller. The outcome is judged by what the buffer holds, not by the returned
            // status code.
            try
            {
                // The arguments pass no owner window and a null token, which selects the current
                // user, and flags 0, which asks for the folder's current path. The folder id is
                // sent as its integer CSIDL value.
                SHGetFolderPath(IntPtr.Zero, (int)folder, IntPtr.Zero, 0, sb);
            }
            catch (DllNotFoundException)
            {
            }
            return sb.ToString();
        }

        /// <summary>
        /// The special folder message of SHGetFolderPath.
        /// </summary>
        /// <param name="hwndOwner">The HWND owner.</param>
        /// <param name="nFolder">The n folder.</param>
        /// <param name="hToken">The h token.</param>
        /// <param name="dwFlags">The dw flags.</param>
        /// <param name="pszPath">The PSZ path.</param>
        /// <returns>The string value.</returns>
        [DllImport(@"shell32.dll", SetLastError = false)]
        private static extern int SHGetFolderPath(
            IntPtr hwndOwner,
            int nFolder,
            IntPtr hToken,
            uint dwFlags,
            [Out] StringBuilder pszPath);

        /// <summary>
        /// Event when the double click event was fired.
        /// </summary>
        public event EventHandler DoubleClick;

        /// <summary>
        /// Handles the RowClick event of the dgvVariables control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RowClickEventArgs"/> instance containing the event data.</param>
        private void dgvVariables_RowClick(object sender, RowClickEventArgs e)
        {
            // Only a left-button double click raises the event; single clicks and other buttons
            // are ignored. The event carries no data, so subscribers have to read SelectedVariable
            // themselves.
            if (e.Clicks == 2 && e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DoubleClick?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
