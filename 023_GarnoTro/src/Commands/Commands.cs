/*
 * Runs one command line through a fixed pipeline: read the Log flags, answer HELP, sort the tokens
 * into command words and named arguments, pick the single command, fill the arguments it leaves
 * out from the configuration, pre-validate, log in if needed, then execute. Each Execute call
 * builds its own CommandContext with empty Arguments, so calls share only the command descriptors
 * and the tool's context. Any CommandException thrown along the way ends the run in Execute, which
 * logs it as an error; other exceptions reach the caller. _debugOutput carries the x flag from
 * ApplyLogFlags to Login.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.ServiceModel;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Entities.Errors;
using BranoMex.Log.Outputs;
using GarnoTro.Context;
using GarnoTro.Localization;

namespace GarnoTro.Commands
{
    /// <summary>
    /// Runs one command line: COMMAND NAME=value ... . The arguments are checked before anything
    /// else happens; a command that works on the server logs in first with the default login and
    /// the PASSWORD argument. A wrong command line or a failed login is logged as an error.
    /// </summary>
    internal sealed class Commands
    {
        /// <summary>
        /// Log flags when the Log argument is not given (Argument.LogDescription).
        /// </summary>
        private const string DefaultLogFlags = "vj";

        private readonly CmdContext _cmdContext;
        private readonly CommandDescriptors _descriptors;
        /// <summary>
        /// The x flag, kept so that Login can put the debug setting back after Connect changes it.
        /// </summary>
        private bool _debugOutput;

        public Commands(CmdContext context)
        {
            _cmdContext = context;
            _descriptors = new CommandDescriptors(context);
        }

        public void Execute(string[] args)
        {
            var context = new CommandContext(_cmdContext, _descriptors, new Arguments());
            try
            {
                Run(context, args);
            }
            catch (CommandException exception)
            {
                // Only CommandException is caught here; any other exception passes to the caller
                // unlogged.
                _cmdContext.Tools.LogError(exception.LocalMessage, exception.Args);
            }
        }

        private void Run(CommandContext context, string[] args)
        {
            // Blank arguments are dropped before parsing, so "" or "  " never counts as the first
            // token when choosing between UnknownCommand and UnknownArgument.
            var tokens = args.Where(a => !string.IsNullOrWhiteSpace(a)).Select(Token.Parse).ToList();

            // The Log flags first, so that everything after is reported on the outputs they ask for.
            var log = tokens.LastOrDefault(t => t.IsNamed && IsName(t.Name, ArgumentName.Log))?.Value
                      ?? ConfigCommand.GetStoredValue(ArgumentName.Log)
                      ?? DefaultLogFlags;
            // The flags are applied before the line is validated, so with v set even the error for
            // a rejected line reaches the console.
            ApplyLogFlags(context, log);

            // HELP anywhere on the line shows help (Help itself reads which).
            if (tokens.Any(t => IsName(t.Name, ArgumentName.Help)))
            {
                new Help(context).Execute();
                return;
            }

            var commandWords = new List<string>();
            var given = new List<Token>();
            // A word without "=" must name a command; a known argument name without "=" or an
            // unknown word is an error. A NAME=value token must name a known argument that has not
            // already appeared on the line.
            for (var i = 0; i < tokens.Count; i++)
            {
                var token = tokens[i];
                ArgumentName name;
                if (!token.IsNamed)
                {
                    if (_descriptors.Any(d => d.HasName(token.Name)))
                    {
                        commandWords.Add(token.Name.ToUpperInvariant());
                    }
                    else if (CommandArgument.TryParseName(token.Name, out name))
                    {
                        throw new CommandException(Command.ValueNotSpecifiedForArgument, CommandArgument.GetName(name));
                    }
                    else
                    {
                        // Only an unknown first word counts as an unknown command: for "FOO BAR",
                        // FOO gives UnknownCommand, while "CONFIG FOO" gives UnknownArgument for
                        // FOO.
                        throw new CommandException(i == 0 ? Command.UnknownCommand : Command.UnknownArgument, token.Name);
                    }
                }
                else if (!CommandArgument.TryParseName(token.Name, out name))
                {
                    throw new CommandException(Command.UnknownArgument, token.Name);
                }
                else if (given.Any(g => IsName(g.Name, name)))
                {
                    // "Log=v Log=x" fails here, so at most one Log token reaches the flag check
                    // below.
                    throw new CommandException(Command.InvalidArgument, CommandArgument.GetName(name));
                }
                else
                {
                    given.Add(token);
                }
            }

            if (commandWords.Count > 1)
            {
                // Two command words are reported together in upper case, joined with ", ", for
                // example "CONFIG, HELP".
                throw new CommandException(Command.TwoOrMoreMutuallyExclusiveArgumentsSpecified, string.Join(", ", commandWords));
            }
            if (commandWords.Count == 0)
            {
                throw new CommandException(Command.CommandNotSet);
            }

            // The word matched HasName in the loop above, so First finds that descriptor.
            var descriptor = _descriptors.First(d => d.HasName(commandWords[0]));
            foreach (var token in given)
            {
                ArgumentName name;
                // This parse cannot fail, because the loop accepted only tokens whose names parse.
                CommandArgument.TryParseName(token.Name, out name);
                // && binds before ||, so Log is rejected when its resolved flags hold any other
                // character: "Log=vq" fails on the q, while "Log=VJ" passes.
                if (!descriptor.TakesArgument(name) || name == ArgumentName.Log && log.Any(f => "vxjVXJ".IndexOf(f) < 0))
                {
                    throw new CommandException(Command.InvalidArgument, CommandArgument.GetName(name));
                }
                // false marks the value as given on the line; ConfigCommand keeps only these
                // values.
                context.Arguments.Add(new CommandArgument(name, token.Value, false));
            }

            // What CONFIG has kept fills the arguments this command takes and the line leaves out.
            foreach (var argument in descriptor.Arguments.Where(a => !context.Arguments.Contains(a.Name) && a.Name != ArgumentName.Help))
            {
                var stored = ConfigCommand.GetStoredValue(argument.Name);
                if (!string.IsNullOrEmpty(stored))
                {
                    // Stored values are marked true, so a CONFIG run does not save them again.
                    context.Arguments.Add(new CommandArgument(argument.Name, stored, true));
                }
            }

            foreach (var argument in descriptor.Arguments)
            {
                // This runs after the configuration fill, so a stored value counts as given.
                argument.PreValidate(context.Arguments);
            }

            _cmdContext.Tools.LogInfo(Command.ExecutingCommand, descriptor.Names.First());

            if (descriptor.RequiresLogin)
            {
                // Login comes only after validation, so a wrong line never reaches the server.
                Login(context);
            }

            descriptor.Create(context).Execute();
        }

        /// <summary>
        /// v attaches the console to the log, x lets debug entries through, j lets commands pass on
        /// the logs of the jobs they follow.
        /// </summary>
        private void ApplyLogFlags(CommandContext context, string flags)
        {
            // Lower-casing first makes "VJ" act the same as "vj".
            flags = flags.ToLowerInvariant();
            if (flags.IndexOf('v') >= 0)
            {
                _cmdContext.Tools.Logger.LogOutputDispatcher.AttachOutput(new ConsoleOutput());
            }
            _debugOutput = flags.IndexOf('x') >= 0;
            _cmdContext.Tools.EnableDebugOutput = _debugOutput;
            context.LogJobs = flags.IndexOf('j') >= 0;
        }

        private void Login(CommandContext context)
        {
            var tools = _cmdContext.Tools;
            // Null here means neither the line nor the configuration gave a PASSWORD.
            var password = context.Arguments[ArgumentName.Password];
            if (password == null)
            {
                throw new CommandException(Command.PasswordNotSet);
            }
            if (string.IsNullOrEmpty(password.Value))
            {
                throw new CommandException(Command.PasswordEmpty);
            }

            var identification = new IdentificationInfo
            {
                Login = BranoMex.Contracts.Constants.DefaultLogin,
                Password = new Password(password.Value)
            };

            bool connected;
            try
            {
                // Connect can also return false, which leads to AuthenticationFailed below.
                connected = _cmdContext.Proxy.Connect(identification, tools.Culture);
            }
            catch (FaultException<AuthenticationFailed> exception)
            {
                tools.LogDebug(exception);
                throw new CommandException(Command.AuthenticationFailed);
            }
            catch (FaultException<PasswordExpiredError> exception)
            {
                tools.LogDebug(exception);
                throw new CommandException(Command.PasswordExpired, tools.SkinProvider.LORDEMEXName);
            }
            catch (FaultException)
            {
                // FaultException derives from CommunicationException, so without this rethrow the
                // filter below would turn every other server fault into ServerIsNotAvailable.
                throw;
            }
            // Mono's net.tcp channel lets a refused connection out as the SocketException itself.
            catch (Exception exception) when (exception is CommunicationException || exception is TimeoutException
                                              || exception is ConnectionException || exception is SocketException)
            {
                tools.LogDebug(exception);
                throw new CommandException(Localization.Common.ServerIsNotAvailable, tools.SkinProvider.LORDEMEXName);
            }

            if (!connected)
            {
                throw new CommandException(Command.AuthenticationFailed);
            }

            // Connect takes the debug setting from the server; the x flag decides here.
            tools.EnableDebugOutput = _debugOutput;
        }

        private static bool IsName(string text, ArgumentName name)
        {
            ArgumentName parsed;
            // True only when the text parses and gives exactly this name.
            return CommandArgument.TryParseName(text, out parsed) && parsed == name;
        }

        /// <summary>
        /// NAME=value, or a word without "=" (a command, HELP, or a name missing its value).
        /// </summary>
        private sealed class Token
        {
            public string Name { get; private set; }
            public string Value { get; private set; }
            public bool IsNamed { get; private set; }

            public static Token Parse(string text)
            {
                // The split is at the first "=": "PASSWORD=a=b" gives the name PASSWORD and the
                // value "a=b". Only the name is trimmed, so spaces inside a value are kept.
                var index = text.IndexOf('=');
                return index < 0
                    ? new Token { Name = text.Trim() }
                    : new Token { Name = text.Substring(0, index).Trim(), Value = text.Substring(index + 1), IsNamed = true };
            }
        }
    }
}
