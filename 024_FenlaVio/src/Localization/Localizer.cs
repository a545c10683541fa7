/*
 * Declares the default English user-interface texts as static LocalString entries, grouped into
 * one static class per screen, workflow or paging control. Each entry is built with an object
 * initializer that sets a lookup Key, a fallback DefaultValue and a Section. Section comes from
 * typeof(...).Name, which gives the simple type name, such as "PageSelector", without the
 * namespace. Nothing here runs on its own: callers read fields such as ComputersScreen.Delete
 * directly, and each class's static initializer creates all of that class's entries the first time
 * the class is touched. Several Key strings, such as Delete, Edit, Clone and Name, recur in more
 * than one class, and those entries differ in Section.
 */
namespace FenlaVio.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Texts for the computers list and its groups. This includes add and delete actions, the
	/// add-computer prompt, validation and confirmation messages, and warnings about lookups and
	/// the Behaviour Blocker.
	/// </summary>
	public static class ComputersScreen
	{
		/// <summary>
		/// AddComputer and DeleteCheckedComputers are the toolbar labels. Their defaults are the
		/// bare verbs "Add" and "Delete", so they are kept apart from the other entries only by
		/// Key.
		/// </summary>
		public static readonly LocalString AddComputer = new LocalString{ Key = "AddComputer", DefaultValue = @"Add", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString DeleteCheckedComputers = new LocalString{ Key = "DeleteCheckedComputers", DefaultValue = @"Delete", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString SelectDomainComputers = new LocalString{ Key = "SelectDomainComputers", DefaultValue = @"Select network computers", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString AddDomainComputers = new LocalString{ Key = "AddDomainComputers", DefaultValue = @"Add network", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// AddComputerGroup has the same default text "Add" as AddComputer but its own Key. The two
		/// labels can therefore be given different texts under one Section without affecting each
		/// other.
		/// </summary>
		public static readonly LocalString AddComputerGroup = new LocalString{ Key = "AddComputerGroup", DefaultValue = @"Add", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString AddingNewComputer = new LocalString{ Key = "AddingNewComputer", DefaultValue = @"Adding new computer...", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// The verbatim @ string keeps each backslash in Domain\Computer and Workgroup\Computer as
		/// a literal character. A regular string would treat \C and \W as escape sequences and fail
		/// to compile.
		/// </summary>
		public static readonly LocalString AddingNewComputerTooltip = new LocalString{ Key = "AddingNewComputerTooltip", DefaultValue = @"Computer name in the format: Computer or Domain\Computer or Workgroup\Computer", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString AddingNewComputerPrompt = new LocalString{ Key = "AddingNewComputerPrompt", DefaultValue = @"Computer or Domain\Computer or Workgroup\Computer", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString AddingNewComputerDomainLabel = new LocalString{ Key = "AddingNewComputerDomainLabel", DefaultValue = @"Domain computer is specified", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// DeleteBoxQuestion and DeleteBoxTitle use the same Key and default text as the entries of
		/// the same name in ManageUsersScreen. Their Section here is "ComputersScreen", so the two
		/// pairs remain separate entries.
		/// </summary>
		public static readonly LocalString DeleteBoxQuestion = new LocalString{ Key = "DeleteBoxQuestion", DefaultValue = @"Delete selected record?", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString DeleteBoxTitle = new LocalString{ Key = "DeleteBoxTitle", DefaultValue = @"Confirm delete", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString DeleteGroupQuestion = new LocalString{ Key = "DeleteGroupQuestion", DefaultValue = @"Delete selected group?", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// ComputerNameIncorrect is the message text for a computer name that is judged invalid.
		/// The check that produces it is not in this class.
		/// </summary>
		public static readonly LocalString ComputerNameIncorrect = new LocalString{ Key = "ComputerNameIncorrect", DefaultValue = @"Computer name is not valid.", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString Details = new LocalString{ Key = "Details", DefaultValue = @"Details", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString Computers = new LocalString{ Key = "Computers", DefaultValue = @"Computers", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString GroupSettings = new LocalString{ Key = "GroupSettings", DefaultValue = @"Group settings", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString Clone = new LocalString{ Key = "Clone", DefaultValue = @"Clone", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString Edit = new LocalString{ Key = "Edit", DefaultValue = @"Edit", Section = typeof(ComputersScreen).Name};
		public static readonly LocalString Delete = new LocalString{ Key = "Delete", DefaultValue = @"Delete", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// The Key string is "WarningBBLookup", not the field name, and that Key is what the entry
		/// carries. Inside the verbatim parts, each doubled quote ("") becomes one quote character
		/// in the text. The "\r\n" in the middle is a regular string, so its escape becomes a real
		/// carriage return and line feed. The result is a two-paragraph message made by joining
		/// three constant pieces.
		/// </summary>
		public static readonly LocalString WarningLookup = new LocalString{ Key = "WarningBBLookup", DefaultValue = @"Disabling lookups may cause a higher amount of wrongly detected and quarantined programs and can not be used in combination with ""Auto resolve"" mode in Behaviour Blocker. It is strongly recommended to keep lookups enabled." + "\r\n" + @"Do you want to continue, disable lookups and change the Behaviour Blocker to ""Alert"" mode now?", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// WarningLookupAlert repeats the first sentence of WarningLookup without the Behaviour
		/// Blocker part or the closing question. It is the shorter of the two lookup warnings.
		/// </summary>
		public static readonly LocalString WarningLookupAlert = new LocalString{ Key = "WarningLookupAlert", DefaultValue = @"Disabling lookups may cause a higher amount of wrongly detected and quarantined programs. It is strongly recommended to keep lookups enabled.", Section = typeof(ComputersScreen).Name};
		/// <summary>
		/// WarningBehaviorAuto is worded as a yes/no question. Its text ties Auto resolve to
		/// Anti-Malware Network lookups being enabled.
		/// </summary>
		public static readonly LocalString WarningBehaviorAuto = new LocalString{ Key = "WarningBehaviorAuto", DefaultValue = @"Auto resolve requires Anti-Malware Network lookups to be enabled. Do you want to enable lookups now?", Section = typeof(ComputersScreen).Name};
	}

	/// <summary>
	/// Texts for the user management screen: add and delete actions, the domain-user prompt, group
	/// messages and the labels for the five access levels.
	/// </summary>
	public static class ManageUsersScreen
	{
		/// <summary>
		/// As in ComputersScreen, the verbatim strings keep the backslash in Hostname\User and
		/// Domain\User as a literal character.
		/// </summary>
		public static readonly LocalString AddingNewUserTooltip = new LocalString{ Key = "AddingNewUserTooltip", DefaultValue = @"Name of user in the format: Hostname\User (for workgroups) or Domain\User", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString AddingNewUserPrompt = new LocalString{ Key = "AddingNewUserPrompt", DefaultValue = @"Hostname\User (for workgroups) or Domain\User", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString AddingNewUserDomainLabel = new LocalString{ Key = "AddingNewUserDomainLabel", DefaultValue = @"Domain user is specified", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString AddUser = new LocalString{ Key = "AddUser", DefaultValue = @"Add", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString DeleteCheckedUsers = new LocalString{ Key = "DeleteCheckedUsers", DefaultValue = @"Delete", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// AddDomainUsers defaults to "Add domain". The matching computer entry,
		/// AddDomainComputers, defaults to "Add network".
		/// </summary>
		public static readonly LocalString AddDomainUsers = new LocalString{ Key = "AddDomainUsers", DefaultValue = @"Add domain", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString SelectDomainUserGroups = new LocalString{ Key = "SelectDomainUserGroups", DefaultValue = @"Select domain groups", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// DeleteBoxTitle, DeleteBoxQuestion, DeleteGroupQuestion, Clone, Edit and Delete repeat
		/// the Keys and defaults of ComputersScreen. Section "ManageUsersScreen" is what sets them
		/// apart.
		/// </summary>
		public static readonly LocalString DeleteBoxTitle = new LocalString{ Key = "DeleteBoxTitle", DefaultValue = @"Confirm delete", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString DeleteBoxQuestion = new LocalString{ Key = "DeleteBoxQuestion", DefaultValue = @"Delete selected record?", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString DeleteGroupQuestion = new LocalString{ Key = "DeleteGroupQuestion", DefaultValue = @"Delete selected group?", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString UserNameIncorrect = new LocalString{ Key = "UserNameIncorrect", DefaultValue = @"User name is not valid.", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString Clone = new LocalString{ Key = "Clone", DefaultValue = @"Clone", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString Edit = new LocalString{ Key = "Edit", DefaultValue = @"Edit", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString Delete = new LocalString{ Key = "Delete", DefaultValue = @"Delete", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// Add has the same default text as AddUser but a separate Key, so each label can be
		/// translated on its own.
		/// </summary>
		public static readonly LocalString Add = new LocalString{ Key = "Add", DefaultValue = @"Add", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString Users = new LocalString{ Key = "Users", DefaultValue = @"Users", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString GroupPermissions = new LocalString{ Key = "GroupPermissions", DefaultValue = @"Group permissions", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// GroupAlreadyExist is the message text for a group name that is already taken. Its
		/// default text is kept as written.
		/// </summary>
		public static readonly LocalString GroupAlreadyExist = new LocalString{ Key = "GroupAlreadyExist", DefaultValue = @"Group already exist. Choose another name.", Section = typeof(ManageUsersScreen).Name};
		/// <summary>
		/// DefaultAccess through FullAccess are the five access-level labels, listed from no
		/// special setting up to full access. Only BasicAccess and FullAccess name, in parentheses,
		/// the kind of user they are the default for.
		/// </summary>
		public static readonly LocalString DefaultAccess = new LocalString{ Key = "DefaultAccess", DefaultValue = @"Default", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString NoAccess = new LocalString{ Key = "NoAccess", DefaultValue = @"No access", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString ReadOnlyAccess = new LocalString{ Key = "ReadOnlyAccess", DefaultValue = @"Read-only access", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString BasicAccess = new LocalString{ Key = "BasicAccess", DefaultValue = @"Basic access (default for standard users)", Section = typeof(ManageUsersScreen).Name};
		public static readonly LocalString FullAccess = new LocalString{ Key = "FullAccess", DefaultValue = @"Full access (default for admins)", Section = typeof(ManageUsersScreen).Name};
	}

	/// <summary>
	/// Holds single-word labels for the kinds of entries that can appear in a list: Computer, Job,
	/// User and Group.
	/// </summary>
	public static class ListScreen
	{
		public static readonly LocalString Computer = new LocalString{ Key = "Computer", DefaultValue = @"Computer", Section = typeof(ListScreen).Name};
		public static readonly LocalString Job = new LocalString{ Key = "Job", DefaultValue = @"Job", Section = typeof(ListScreen).Name};
		public static readonly LocalString User = new LocalString{ Key = "User", DefaultValue = @"User", Section = typeof(ListScreen).Name};
		public static readonly LocalString Group = new LocalString{ Key = "Group", DefaultValue = @"Group", Section = typeof(ListScreen).Name};
	}

	/// <summary>
	/// Texts for the screen that follows a job on one computer: a title, a state line, a message
	/// column, an abort action, two progress captions and a logs label.
	/// </summary>
	public static class HostJobWatchScreen
	{
		public static readonly LocalString ComputerTitle = new LocalString{ Key = "ComputerTitle", DefaultValue = @"Computer", Section = typeof(HostJobWatchScreen).Name};
		/// <summary>
		/// ComputerState holds two composite-format placeholders. If it is passed to string.Format
		/// with "PC1" and "Running", the result is "PC1 [Running]". A translation must keep both
		/// {0} and {1} or the formatted text will lack those values.
		/// </summary>
		public static readonly LocalString ComputerState = new LocalString{ Key = "ComputerState", DefaultValue = @"{0} [{1}]", Section = typeof(HostJobWatchScreen).Name};
		public static readonly LocalString Message = new LocalString{ Key = "Message", DefaultValue = @"Message", Section = typeof(HostJobWatchScreen).Name};
		public static readonly LocalString Abort = new LocalString{ Key = "Abort", DefaultValue = @"Abort", Section = typeof(HostJobWatchScreen).Name};
		/// <summary>
		/// JobProgress and StepProgress end with a colon, so each reads as a caption for a value
		/// shown next to it.
		/// </summary>
		public static readonly LocalString JobProgress = new LocalString{ Key = "JobProgress", DefaultValue = @"Job progress:", Section = typeof(HostJobWatchScreen).Name};
		public static readonly LocalString StepProgress = new LocalString{ Key = "StepProgress", DefaultValue = @"Step progress:", Section = typeof(HostJobWatchScreen).Name};
		public static readonly LocalString Logs = new LocalString{ Key = "Logs", DefaultValue = @"Logs", Section = typeof(HostJobWatchScreen).Name};
	}

	/// <summary>
	/// Option labels for the computer settings editor. They fall into groups: levels (Default,
	/// Thorough, Paranoid), modes (Automatic, Silent), answers (Always, Ask, Never), block and
	/// quarantine actions, and six screen positions.
	/// </summary>
	public static class EditComputerSettingsScreen
	{
		/// <summary>
		/// The Key "Default" here is a different entry from ManageUsersScreen.DefaultAccess, which
		/// uses the Key "DefaultAccess", even though both show the text "Default".
		/// </summary>
		public static readonly LocalString Default = new LocalString{ Key = "Default", DefaultValue = @"Default", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Thorough = new LocalString{ Key = "Thorough", DefaultValue = @"Thorough", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Paranoid = new LocalString{ Key = "Paranoid", DefaultValue = @"Paranoid", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Automatic = new LocalString{ Key = "Automatic", DefaultValue = @"Automatic", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Silent = new LocalString{ Key = "Silent", DefaultValue = @"Silent", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Always = new LocalString{ Key = "Always", DefaultValue = @"Always", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Ask = new LocalString{ Key = "Ask", DefaultValue = @"Ask", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Never = new LocalString{ Key = "Never", DefaultValue = @"Never", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString Alert = new LocalString{ Key = "Alert", DefaultValue = @"Alert", Section = typeof(EditComputerSettingsScreen).Name};
		/// <summary>
		/// BlockQuarantineSilently and BlockQuarantineNotify default to "Quarantine ..." texts,
		/// even though their Keys begin with Block.
		/// </summary>
		public static readonly LocalString BlockQuarantineSilently = new LocalString{ Key = "BlockQuarantineSilently", DefaultValue = @"Quarantine silently", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString BlockQuarantineNotify = new LocalString{ Key = "BlockQuarantineNotify", DefaultValue = @"Quarantine with notification", Section = typeof(EditComputerSettingsScreen).Name};
		/// <summary>
		/// DontBlock, BlockAndNotify, BlockSilently and NoDetection are further block-action
		/// labels. The apostrophe in "Don't" needs no escaping inside a verbatim string.
		/// </summary>
		public static readonly LocalString DontBlock = new LocalString{ Key = "DontBlock", DefaultValue = @"Don't block", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString BlockAndNotify = new LocalString{ Key = "BlockAndNotify", DefaultValue = @"Block and notify", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString BlockSilently = new LocalString{ Key = "BlockSilently", DefaultValue = @"Block silently", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString NoDetection = new LocalString{ Key = "NoDetection", DefaultValue = @"No detection", Section = typeof(EditComputerSettingsScreen).Name};
		/// <summary>
		/// The six position labels cover the left and right edges at top, center and bottom, with
		/// no middle column.
		/// </summary>
		public static readonly LocalString LeftTop = new LocalString{ Key = "LeftTop", DefaultValue = @"Left top", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString LeftCenter = new LocalString{ Key = "LeftCenter", DefaultValue = @"Left center", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString LeftBottom = new LocalString{ Key = "LeftBottom", DefaultValue = @"Left bottom", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString RightTop = new LocalString{ Key = "RightTop", DefaultValue = @"Right top", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString RightCenter = new LocalString{ Key = "RightCenter", DefaultValue = @"Right center", Section = typeof(EditComputerSettingsScreen).Name};
		public static readonly LocalString RightBottom = new LocalString{ Key = "RightBottom", DefaultValue = @"Right bottom", Section = typeof(EditComputerSettingsScreen).Name};
	}

	/// <summary>
	/// Captions for the paging control. Unlike the screen classes above, these use plain string
	/// literals, which is safe here because none of the texts contain backslashes.
	/// </summary>
	public static class PageSelector
	{
		/// <summary>
		/// Page and PageSize defaults end with a trailing space after the colon. A translation that
		/// drops that space will run the caption into whatever text follows it.
		/// </summary>
		public static readonly LocalString Page = new LocalString {Key = "Page", DefaultValue = "Page: ", Section = typeof (PageSelector).Name};
		/// <summary>
		/// PageCount takes the total page count in {0}: formatting it with 7 gives "/ 7". After
		/// Page and a current page number, the two read together as "Page: 3/ 7".
		/// </summary>
		public static readonly LocalString PageCount = new LocalString {Key = "PageCount", DefaultValue = "/ {0}", Section = typeof (PageSelector).Name};
		public static readonly LocalString PageSize = new LocalString {Key = "PageSize", DefaultValue = "Page size: ", Section = typeof (PageSelector).Name};
		/// <summary>
		/// PageListCount places the record count at {0}: formatting it with 250 gives "Nr. of
		/// records: 250".
		/// </summary>
		public static readonly LocalString PageListCount = new LocalString { Key = "PageListCount", DefaultValue = "Nr. of records: {0}", Section = typeof(PageSelector).Name };
	}

	/// <summary>
	/// Texts for the update proxy settings screen: service actions (Start, Stop, Install, Restart),
	/// status words, and wait messages for a start or stop in progress.
	/// </summary>
	public static class A2UpdateProxySettingsScreen
	{
		public static readonly LocalString Start = new LocalString {Key = "Start", DefaultValue = "Start", Section = typeof (A2UpdateProxySettingsScreen).Name};
		public static readonly LocalString Stop = new LocalString { Key = "Stop", DefaultValue = "Stop", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString Install = new LocalString { Key = "Install", DefaultValue = "Install", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString Restart = new LocalString { Key = "Restart", DefaultValue = "Restart", Section = typeof(A2UpdateProxySettingsScreen).Name };
		/// <summary>
		/// Wait defaults to three dots rather than a word. It is a short filler that contains no
		/// letters to translate.
		/// </summary>
		public static readonly LocalString Wait = new LocalString { Key = "Wait", DefaultValue = "...", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString Optional = new LocalString { Key = "Optional", DefaultValue = "Optional", Section = typeof(A2UpdateProxySettingsScreen).Name };
		/// <summary>
		/// Running, Stopped, Updating, NotInstalled and RestartRequired are status words, separate
		/// from the action labels above.
		/// </summary>
		public static readonly LocalString Running = new LocalString { Key = "Running", DefaultValue = "Running", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString Stopped = new LocalString { Key = "Stopped", DefaultValue = "Stopped", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString Updating = new LocalString { Key = "Updating", DefaultValue = "Updating", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString NotInstalled = new LocalString { Key = "NotInstalled", DefaultValue = "Not installed", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString RestartRequired = new LocalString { Key = "RestartRequired", DefaultValue = "Restart required", Section = typeof(A2UpdateProxySettingsScreen).Name };
		/// <summary>
		/// WaitForServiceStart and WaitForServiceStop are full sentences that name the Update Proxy
		/// service, unlike the single-word labels above them.
		/// </summary>
		public static readonly LocalString WaitForServiceStart = new LocalString { Key = "WaitForServiceStart", DefaultValue = "Please wait while Update Proxy service is starting", Section = typeof(A2UpdateProxySettingsScreen).Name };
		public static readonly LocalString WaitForServiceStop = new LocalString { Key = "WaitForServiceStop", DefaultValue = "Please wait while Update Proxy service is stopping", Section = typeof(A2UpdateProxySettingsScreen).Name };
	}

	/// <summary>
	/// StartUpWorkflow, FirstRunWorkflow, DeployWorkflow and ScanWorkflow each hold one entry with
	/// the Key "Name". The only thing that sets these four entries apart is their Section, the
	/// class name, such as "ScanWorkflow".
	/// </summary>
	public static class StartUpWorkflow
	{
		/// <summary>
		/// Name here defaults to "Start up" with a space, while the class name is StartUpWorkflow.
		/// The Section is still "StartUpWorkflow".
		/// </summary>
		public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "Start up", Section = typeof(StartUpWorkflow).Name };
	}

	public static class FirstRunWorkflow
	{
		/// <summary>
		/// Same layout as StartUpWorkflow: Key "Name", with Section "FirstRunWorkflow".
		/// </summary>
		public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "First run", Section = typeof(FirstRunWorkflow).Name };
	}

	public static class DeployWorkflow
	{
		/// <summary>
		/// Same layout: Key "Name", with Section "DeployWorkflow" and default text "Deploy".
		/// </summary>
		public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "Deploy", Section = typeof(DeployWorkflow).Name };
	}

	public static class ScanWorkflow
	{
		/// <summary>
		/// Same layout: Key "Name", with Section "ScanWorkflow" and default text "Scan".
		/// </summary>
		public static readonly LocalString Name = new LocalString { Key = "Name", DefaultValue = "Scan", Section = typeof(ScanWorkflow).Name };
	}

	/// <summary>
	/// Texts for the job list view: an empty-state message and the action label for watching a job.
	/// </summary>
	public static class JobViewScreen
	{
		/// <summary>
		/// NoDataToBeDisplayed is a full sentence with no placeholder, so it reads the same
		/// whatever the list's size.
		/// </summary>
		public static readonly LocalString NoDataToBeDisplayed = new LocalString {Key = "NoDataToBeDisplayed", DefaultValue = "No data to be displayed", Section = typeof (JobViewScreen).Name};
		/// <summary>
		/// Watch is the action label for watching a job. Its Section is "JobViewScreen", not
		/// HostJobWatchScreen.
		/// </summary>
		public static readonly LocalString Watch = new LocalString { Key = "Watch", DefaultValue = "Watch", Section = typeof(JobViewScreen).Name };
	}
}
