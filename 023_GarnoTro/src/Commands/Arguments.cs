using GarnoTro.Localization;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Names of the command-line arguments; Computer, LocalUser and Id are read or set by the
    /// remote commands.
    /// </summary>
    public enum ArgumentName
    {
        /// <summary>
        /// СУБД
        /// </summary>
        Server,

        /// <summary>
        /// Адрес сайта
        /// </summary>
        Client,

        /// <summary>
        /// Пароль
        /// </summary>
        Password,

        /// <summary>
        /// ИМя компьютера
        /// </summary>
        Computer,

        /// <summary>
        /// Локальная учетная запись
        /// </summary>
        LocalUser,

        /// <summary>
        /// Удаленная учетная запись
        /// </summary>
        RemoteUser,

        /// <summary>
        /// Наименование
        /// </summary>
        Name,

        /// <summary>
        /// Идентификатор
        /// </summary>
        Id,

        /// <summary>
        /// Ключ
        /// </summary>
        Key,

        /// <summary>
        /// Адрес внешний
        /// </summary>
        ExtAddress,

        /// <summary>
        /// Каталог с дистрибутивом
        /// </summary>
        Directory,

        /// <summary>
        /// Дней действия
        /// </summary>
        ValidDays,

        /// <summary>
        /// Полный пакет
        /// </summary>
        FullPackage,

        TargetFile,

        /// <summary>
        /// Файл журнала
        /// </summary>
        Log,

        /// <summary>
        /// Выводит справку по команде
        /// </summary>
        Help
    }

    /// <summary>
    /// A single parsed argument; FromConfig tells a value taken from the configuration file apart
    /// from one given on the command line.
    /// </summary>
    internal interface IArgument
    {
        /// <summary>
        /// Идентификатор
        /// </summary>
        ArgumentName Name { get; }

        /// <summary>
        /// Значение
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Взято из конфигурационного файла
        /// </summary>
        bool FromConfig { get; }
    }

    /// <summary>
    /// Describes an argument for help output and checks it before the command runs.
    /// </summary>
    internal interface IArgumentDescriptor
    {
        string GetName();
        string GetDescription();
        string GetArgumentFormat();

        /// <summary>
        /// Выполняет предварительные проверки, возможно вбросает исключения
        /// </summary>
        /// <param name="args"></param>
        void PreValidate(Arguments args);

        // ReSharper disable once UnusedMember.Global
        bool HasName(ArgumentName name);
    }
}
