using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Interop {
    /// <summary>List of possible malware events.</summary>
    [DataContract]
    public enum MalwareEvent {
        ///<summary>No event associated.</summary>
        [EnumMember] None,
        ///<summary>Allowed by user.</summary>
        [EnumMember] Allowed,
        ///<summary>Blocked by user.</summary>
        [EnumMember] Blocked,
        ///<summary>Allowed by existing rule.</summary>
        [EnumMember] AllowedByRule,
        ///<summary>Quarantined by engine.</summary>
        [EnumMember] Quarantined,
        ///<summary>Deleted by engine.</summary>
        [EnumMember] Deleted,
        ///<summary>Host has been excluded from protection by user.</summary>
        [EnumMember] ExcludedFromProtection
    }
    /// <summary>List of possible risk levels.</summary>
    [DataContract]
    [Serializable]
    public enum Risk {
        ///<summary>Low risk level.</summary>
        [EnumMember, XmlEnum("0")] Low = 0,
        ///<summary>Medium risk level.</summary>
        [EnumMember, XmlEnum("1")] Medium = 1,
        ///<summary>High risk level.</summary>
        [EnumMember, XmlEnum("2")] High = 2,
        ///<summary>Unknown risk level.</summary>
        [EnumMember, XmlEnum("9")] Unknown = 9,
        ///<summary>Hidden.</summary>
        [EnumMember, XmlEnum("20")] Hidden = 20,
        ///<summary>Signed.</summary>
        [EnumMember, XmlEnum("21")] Signed = 21,
        ///<summary>Not categorized.</summary>
        [EnumMember, XmlEnum("22")] NotCategorized = 22,
        ///<summary>Identified virus.</summary>
        [EnumMember, XmlEnum("23")] IdentifiedVirus = 23
    }

    /// <summary>List of available BehaviorBlocker types.</summary>
    [DataContract, Flags]
    public enum BehaviorBlockerType : int {
        /// <summary>Protects against worms.</summary>
        [EnumMember] Worm = 0,
        /// <summary>Protects against dialers.</summary>
        /// <remarks>A dialer is a program that can make a computer dial automatically
        /// over a modem or other voice communication device to a preset number
        ///</remarks>
        [EnumMember] Dialer = 1,
        /// <summary>Protects against backdoors.</summary>
        /// <remarks>A backdoor is a method of bypassing normal authentication procedures.
        /// Once a system has been compromised, one or more previously unknown backdoors may be left in place.
        /// Backdoors may also be planted by other means.
        ///</remarks>
        [EnumMember] Backdoor = 2,
        /// <summary>Protects against hijackers.</summary>
        /// <remarks>In computing jargon, hijackers are applications that lure Internet subscribers
        /// into certain 'bad' Web sites in order to generate revenue for their admin's.
        /// They use various techniques, such as manipulation of the Domain Name Server (DNS)
        /// or creation of registry keys, in order to accomplish their mission.
        ///</remarks>
        [EnumMember] Hijacker = 3,
        /// <summary>Protects against process injection.</summary>
        /// <remarks>A malicious program can inject its own code into other, regular processes,
        /// forcing them to make malicious actions.
        ///</remarks>
        [EnumMember] Inject = 4,
        /// <summary>Protects against downloaders.</summary>
        /// <remarks>Downloaders are programs that download and install additional software on the affected
        /// machine. The purpose of downloaders or dropper applications is to infect a computer with promoters
        /// of paid advertising and possibly spyware.
        ///</remarks>
        [EnumMember] Downloader = 5,
        /// <summary>Protects against spyware.</summary>
        /// <remarks>Spyware is computer software that is installed surreptitiously on a personal
        /// computer to intercept or take partial control over the user's interaction with the computer,
        /// without the user's informed consent.
        ///</remarks>
        [EnumMember] Spyware = 6,
        /// <summary>Protects against maliciuos services and service modifications.</summary>
        [EnumMember] Service = 7,
        /// <summary>Protects against keyloggers.</summary>
        /// <remarks>An old spying method that involves the use of special software (keyloggers) that records
        /// every keystroke made on your computer. The keylogger sends the collected information to the
        /// person who applies the spying method.
        ///</remarks>
        [EnumMember] Keylogger = 8,
        /// <summary>Controls startup programs.</summary>
        /// <remarks>As opposed to other behavioural blockers, the Startup Control doesn't detect actual
        /// malware breeches but suspicious events that may be associated with various types of malicious programs.
        /// Also it is a very helpful tool in adjusting the amount of applications that start with the operating
        /// system whether they are malicious or not.
        ///</remarks>
        [EnumMember] Startup = 9,
        /// <summary>Protects agains silent install of applications.</summary>
        [EnumMember] HiddenInstall = 10,
        /// <summary>Protects against viruses.</summary>
        /// <remarks>These behaviors includes embedding themselves into running processes and accessing
        /// important services in a suspicious manner.
        /// A computer virus is a computer program that can copy itself and infect a computer without permission
        /// or knowledge of the user. Once the virus has run, the affected machine may become slow or sluggish,
        /// crash for no reason, or exhibit unusual behavior. A virus can spread from one computer to another,
        /// leaving infections as it travels.
        ///</remarks>
        [EnumMember] Virus = 11,
        /// <summary>Protects the host file from alteration.</summary>
        ///<remarks>A hosts file is a plain text file that associates IP addresses with hostnames,
        ///one line per IP address. For example, www.example.com Is located at the IP address 203.0.113.10.
        ///In addition to hostnames, other identification strings can be associated with each address.
        ///</remarks>
        [EnumMember] Hosts = 12,
        /// <summary>Protects against rootkits.</summary>
        /// <remarks>A rootkit is a piece of software that enables continued privileged access to a computer while actively hiding its presence from administrators by subverting standard operating system functionality or other applications. The term is a portmanteau of "root" (the traditional name of the privileged account on Unix operating systems) and "kit" (which refers to the software components that implement the tool)
        ///</remarks>
        [EnumMember] Rootkit = 13,
        /// <summary>Protects against browser configuration: Regedit based or user profile based.</summary>
        [EnumMember] BrowserSettings = 14,
        /// <summary>Protects against debugging of protection related processes.</summary>
        /// <remarks>A debugger or debugging tool is a computer program that is used to test and debug other programs.</remarks>
        [EnumMember] Debbuger = 15,
        /// <summary>Protects against re-mote control software.</summary>
        [EnumMember] RemoteControl = 16,
        /// <summary>Protects against direct disk access.</summary>
        [EnumMember] DirectDiskAccess = 17,
        /// <summary>Protects against operating system configuration changes.</summary>
        /// <remarks> Protection against HKCU and HKLM key changes like windows active desctopo,
        /// services configuration settings and administrative user proterties</remarks>
        [EnumMember] SystemPolices = 18,
        /// <summary> Protect against processes that have code performing exploitations</summary>
        [EnumMember] Exploit = 19,
        /// <summary>Protection against CryptoMalware It detects any process in the system which act like a ransomware</summary>
        [EnumMember] CryptoMalware = 20,
        /// <summary>
        /// This value stands apart from the contiguous 0 to 20 range, so code that sizes arrays or
        /// loops by the highest ordinal must not assume the members are dense. Because of
        /// [EnumMember], the data contract serializer writes the member name, so renaming any
        /// member breaks exchange with peers built from the older name.
        /// </summary>
        [EnumMember] HardeningFirewall = 100
    }

    /// <summary>List of possible block level.</summary>
    [DataContract,Flags]
    public enum BlockedHostType : int {
        /// <summary>
        /// MalwareHost is 0, which makes it the value of any unset field of this type. Values from
        /// 1 to 4 count upward, one per kind.
        /// </summary>
        [EnumMember] MalwareHost = 0,
        [EnumMember] PhishingHost = 1,
        [EnumMember] PupHost = 2,
        [EnumMember] PrivacyRisks = 3,
        [EnumMember] UserOwn = 4,
    }

    /// <summary>
    /// Only members marked [EnumMember] take part in data contract serialization. Sending a numeric
    /// value that matches none of them fails, so new states need the attribute as well.
    /// </summary>
    [DataContract]
    public enum ServiceStatus {
        /// <summary>
        /// The values 1 to 7 match the Win32 service state codes, so a state read from the service
        /// control manager can be cast straight to this type. Zero is not a member, so
        /// default(ServiceStatus) has no name and the data contract serializer rejects it.
        /// </summary>
        [EnumMember] Stopped = 0x00000001,
        [EnumMember] StartPending = 0x00000002,
        [EnumMember] StopPending = 0x00000003,
        [EnumMember] Running = 0x00000004,
        [EnumMember] ContinuePending = 0x00000005,
        [EnumMember] PausePending = 0x00000006,
        [EnumMember] Paused = 0x00000007
    }

    /// <summary>
    /// [Flags] combines the category bits with the heuristic bit. A heuristic privacy-risk finding
    /// is 1 | (1 &lt;&lt; 31), which is -2147483647.
    /// </summary>
    [DataContract]
    [Flags]
    public enum InfectionType7 : int {
        /// <summary>
        /// Zero means no bit is set, so HasFlag(InfectionMalware) returns true for every value. A
        /// check for plain malware has to compare for equality with zero.
        /// </summary>
        [EnumMember] InfectionMalware = 0,
        [EnumMember] InfectionPrivacyRisk = 1 << 0,
        [EnumMember] InfectionPotentiallyUnwantedProgram = 1 << 1,
        [EnumMember] InfectionPotentiallyUnwantedModification = 1 << 2,
        /// <summary>
        /// 1 &lt;&lt; 31 sets the sign bit of the int, so this member equals -2147483648 and any
        /// combination that includes it is negative. Code that compares these values with &lt; 0 or
        /// stores them as unsigned must allow for that.
        /// </summary>
        [EnumMember] InfectionHeuristic = 1 << 31,
    }

    /// <summary>
    /// Both sides must agree on these two numbers when they exchange the removal choice.
    /// </summary>
    [DataContract]
    public enum InfectionRemoval : int {
        /// <summary>
        /// Zero is the default, so a removal field that was never assigned means Delete, not
        /// Quarantine.
        /// </summary>
        [EnumMember] Delete = 0,
        [EnumMember] Quarantine = 1,
    }

    /// <summary>
    /// The numbers are fixed explicitly, so members can be reordered in the source without changing
    /// the values that are exchanged.
    /// </summary>
    [DataContract]
    public enum ObjectType : int {
        /// <summary>
        /// OBJECT_UNSPECIFIED is 0 so that an unset field deserializes to it and not to a real
        /// object kind.
        /// </summary>
        [EnumMember] OBJECT_UNSPECIFIED = 0,
        [EnumMember] OBJECT_FILE = 1,
        [EnumMember] OBJECT_PROCESS = 2,
        [EnumMember] OBJECT_BOOT_RECORD = 3,
        [EnumMember] OBJECT_COOKIE = 4,
        [EnumMember] OBJECT_TRACE_FILE = 5,
        [EnumMember] OBJECT_TRACE_FOLDER = 6,
        [EnumMember] OBJECT_TRACE_REGISTRY = 7,
    }

    /// <summary>
    /// The low bits describe what a rule does, and higher bits such as EXECUTE_ALWAYS modify it.
    /// Test each flag with a bitwise AND, because a stored rule usually carries more than one bit.
    /// </summary>
    [Flags]
    public enum EventTypes : int {
        /// <summary>
        /// This enum has no [DataContract], so it travels as a plain int. Each member is one bit,
        /// and a rule stores several together. For example, IDS_DENY | IDS_ALWAYS is 0x12.
        /// </summary>
        IDS_UNDEFINED                       = 0x00000000, // 0000 0000 0000 0000
        IDS_EXCLUDE                         = 0x00000001, // 0000 0000 0000 0001
        IDS_DENY                            = 0x00000002, // 0000 0000 0000 0010
        IDS_QUARANTINE                      = 0x00000004, // 0000 0000 0000 0100
        IDS_APPLICATION                     = 0x00000008, // 0000 0000 0000 1000
        IDS_ALWAYS                          = 0x00000010, // 0000 0000 0001 0000
        IDS_RULE                            = 0x00000020, // 0000 0000 0010 0000
        IDS_REDUCTION                       = 0x00000040, // 0000 0000 0100 0000
        IDS_UPDATE_RULE                     = 0x00000080, // 0000 0000 1000 0000
        IDS_REMOVE_RULE                     = 0x00000100, // 0000 0001 0000 0000
        IDS_BLOCK                           = 0x00000200, // 0000 0010 0000 0000
        IDS_COMMUNITY                       = 0x00000400, // 0000 0100 0000 0000
        IDS_BBDEFAULT                       = 0x00000800, // 0000 1000 0000 0000
        /// <summary>
        /// EXECUTE_ALWAYS is 0x1000, bit 12, the highest bit in use, so values above 0x1FFF carry
        /// bits that no member defines.
        /// </summary>
        EXECUTE_ALWAYS                      = 0x00001000, // 0001 0000 0000 0000
    }

    /// <summary>
    /// The values follow the Windows shell special-folder ids, so they can be passed as they are to
    /// the folder lookup functions. The numbers skipped in the sequence, such as 0x0F and 0x32 to
    /// 0x34, are not members and would fail data contract serialization.
    /// </summary>
    [DataContract]
    public enum CSIDL : uint
    {
        [EnumMember]
        CSIDL_DESKTOP = 0x00,

        [EnumMember]
        CSIDL_INTERNET = 0x01,

        [EnumMember]
        CSIDL_PROGRAMS = 0x02,

        [EnumMember]
        CSIDL_CONTROLS = 0x03,

        [EnumMember]
        CSIDL_PRINTERS = 0x04,

        [EnumMember]
        CSIDL_PERSONAL = 0x05,

        [EnumMember]
        CSIDL_FAVORITES = 0x06,

        [EnumMember]
        CSIDL_STARTUP = 0x07,

        [EnumMember]
        CSIDL_RECENT = 0x08,

        [EnumMember]
        CSIDL_SENDTO = 0x09,

        [EnumMember]
        CSIDL_BITBUCKET = 0x0A,

        [EnumMember]
        CSIDL_STARTMENU = 0x0B,

        [EnumMember]
        CSIDL_MYDOCUMENTS = 0x0C,

        [EnumMember]
        CSIDL_MYMUSIC = 0x0D,

        [EnumMember]
        CSIDL_MYVIDEO = 0x0E,

        [EnumMember]
        CSIDL_DESKTOPDIRECTORY = 0x10,

        [EnumMember]
        CSIDL_DRIVES = 0x11,

        [EnumMember]
        CSIDL_NETWORK = 0x12,

        [EnumMember]
        CSIDL_NETHOOD = 0x13,

        [EnumMember]
        CSIDL_FONTS = 0x14,

        [EnumMember]
        CSIDL_TEMPLATES = 0x15,

        [EnumMember]
        CSIDL_COMMON_STARTMENU = 0x16,

        [EnumMember]
        CSIDL_COMMON_PROGRAMS = 0X17,

        [EnumMember]
        CSIDL_COMMON_STARTUP = 0x18,

        [EnumMember]
        CSIDL_COMMON_DESKTOPDIRECTORY = 0x19,

        [EnumMember]
        CSIDL_APPDATA = 0x1A,

        [EnumMember]
        CSIDL_PRINTHOOD = 0x1B,

        [EnumMember]
        CSIDL_LOCAL_APPDATA = 0x1C,

        [EnumMember]
        CSIDL_ALTSTARTUP = 0x1D,

        [EnumMember]
        CSIDL_COMMON_ALTSTARTUP = 0x1E,

        [EnumMember]
        CSIDL_COMMON_FAVORITES = 0x1F,

        [EnumMember]
        CSIDL_INTERNET_CACHE = 0x20,

        [EnumMember]
        CSIDL_COOKIES = 0x21,

        [EnumMember]
        CSIDL_HISTORY = 0x22,

        [EnumMember]
        CSIDL_COMMON_APPDATA = 0x23,

        [EnumMember]
        CSIDL_WINDOWS = 0x24,

        [EnumMember]
        CSIDL_SYSTEM = 0x25,

        [EnumMember]
        CSIDL_PROGRAM_FILES = 0x26,

        [EnumMember]
        CSIDL_MYPICTURES = 0x27,

        [EnumMember]
        CSIDL_PROFILE = 0x28,

        [EnumMember]
        CSIDL_SYSTEMX86 = 0x29,

        [EnumMember]
        CSIDL_PROGRAM_FILESX86 = 0x2A,

        [EnumMember]
        CSIDL_PROGRAM_FILES_COMMON = 0x2B,

        [EnumMember]
        CSIDL_PROGRAM_FILES_COMMONX86 = 0x2C,

        [EnumMember]
        CSIDL_COMMON_TEMPLATES = 0x2D,

        [EnumMember]
        CSIDL_COMMON_DOCUMENTS = 0x2E,

        [EnumMember]
        CSIDL_COMMON_ADMINTOOLS = 0x2F,

        [EnumMember]
        CSIDL_ADMINTOOLS = 0x30,

        [EnumMember]
        CSIDL_CONNECTIONS = 0x31,

        [EnumMember]
        CSIDL_COMMON_MUSIC = 0x35,

        [EnumMember]
        CSIDL_COMMON_PICTURES = 0x36,

        [EnumMember]
        CSIDL_COMMON_VIDEO = 0x37,

        [EnumMember]
        CSIDL_CDBURN_AREA = 0x3B,

        /// <summary>
        /// This id lies far above the rest of the sequence, so it cannot be found by walking the
        /// ids in order.
        /// </summary>
        [EnumMember]
        CSIDL_DRIVERS = 0xFFF9
    }

    /// <summary>
    /// The underlying type is stated as int so that the value matches the width the other
    /// components exchange.
    /// </summary>
    [DataContract]
    public enum ErrorCode : int {
        /// <summary>
        /// MESSAGE_ERROR_ENCRYPTED takes the implicit value 1. Adding a member before it would
        /// shift that number for every peer that exchanges the raw value.
        /// </summary>
        [EnumMember] MESSAGE_ERROR_READ_ERROR = 0,
        [EnumMember] MESSAGE_ERROR_ENCRYPTED,
    }

    [DataContract]
    public enum MessageReason {
        /// <summary>
        /// The reasons after this one take the implicit values 1 and 2 in declaration order, so new
        /// reasons belong at the end. The value 0 marks a message whose reason was never set.
        /// </summary>
        [EnumMember] MESSAGE_INVALID = 0,
        [EnumMember] MESSAGE_REASON_SCAN_JOB_FINISHED,
        [EnumMember] MESSAGE_REASON_ERROR,
    }
}
