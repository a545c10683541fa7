using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GarnoTro.Commands
{
    /// <summary>
    /// One NAME=value of the command line, or a value stored by CONFIG in the tool's configuration
    /// file.
    /// </summary>
    internal sealed class CommandArgument : IArgument
    {
        public CommandArgument(ArgumentName name, string value, bool fromConfig)
        {
            Name = name;
            Value = value;
            FromConfig = fromConfig;
        }

        public ArgumentName Name { get; }

        public string Value { get; }

        public bool FromConfig { get; }

        /// <summary>
        /// The argument name as it is written on the command line: upper case.
        /// </summary>
        public static string GetName(ArgumentName name) => name.ToString().ToUpperInvariant();

        /// <summary>
        /// Argument names are matched by name, ignoring case; numbers are not names.
        /// </summary>
        public static bool TryParseName(string text, out ArgumentName name)
        {
            foreach (ArgumentName value in Enum.GetValues(typeof(ArgumentName)))
            {
                if (string.Equals(value.ToString(), text?.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    name = value;
                    return true;
                }
            }

            name = default(ArgumentName);
            return false;
        }
    }

    /// <summary>
    /// The arguments of the running command, one per name; the indexer gives null for an argument
    /// that was not given.
    /// </summary>
    internal sealed class Arguments : IEnumerable<IArgument>
    {
        private readonly Dictionary<ArgumentName, IArgument> _arguments = new Dictionary<ArgumentName, IArgument>();

        public IArgument this[ArgumentName name]
        {
            get
            {
                IArgument argument;
                return _arguments.TryGetValue(name, out argument) ? argument : null;
            }
        }

        public bool Contains(ArgumentName name) => _arguments.ContainsKey(name);

        public void Add(IArgument argument)
        {
            _arguments[argument.Name] = argument;
        }

        /// <summary>
        /// Sets the argument as if it had been given on the command line.
        /// </summary>
        public void SetArgument(ArgumentName name, string value)
        {
            _arguments[name] = new CommandArgument(name, value, false);
        }

        public IEnumerator<IArgument> GetEnumerator() => _arguments.Values.OrderBy(a => a.Name).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
