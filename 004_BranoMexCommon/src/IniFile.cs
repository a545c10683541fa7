using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using BranoMex.Common.Collections;

namespace BranoMex.Common
{
    /// <summary>
    /// An ini file: [Section] lines, each followed by key=value lines; ';' and '#' start comments.
    /// A new line inside a value is kept on disk as "[eol]".
    /// </summary>
    public sealed class IniFile
    {
        private const string NewLine = "[eol]";

        /// <summary>
        /// Each read returns a new instance with no path, so Save on it writes nothing.
        /// </summary>
        public static IniFile EmptyFile => new IniFile();

        private readonly string _path;
        private readonly Dictionary<string, IniFileSection> _sections = new Dictionary<string, IniFileSection>(StringKeyComparer.Instance);
        /// <summary>
        /// Save writes sections in this first-seen order, since the dictionary gives no order
        /// guarantee.
        /// </summary>
        private readonly List<string> _sectionOrder = new List<string>();
        private readonly object _locker = new object();

        private IniFile()
        {
            FileIsNotLoaded = true;
        }

        public IniFile(string path)
        {
            Contract.NotNull(new { path });
            _path = path;
            // Load runs only from the constructor, before any other thread can see the instance,
            // so it takes no lock.
            Load();
        }

        public bool FileIsNotLoaded { get; private set; }

        private void Load()
        {
            if (!File.Exists(_path))
            {
                // A missing file is not an error: the instance starts empty and stays flagged
                // until Save writes it.
                FileIsNotLoaded = true;
                return;
            }

            IniFileSection section = null;
            foreach (var rawLine in File.ReadAllLines(_path, Encoding.UTF8))
            {
                var line = rawLine.Trim();
                // A comment is recognized only at the start of a trimmed line, so a ';' or '#'
                // inside a value is kept.
                if (line.Length == 0 || line[0] == ';' || line[0] == '#')
                {
                    continue;
                }

                if (line[0] == '[' && line[line.Length - 1] == ']')
                {
                    section = GetOrAddSection(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }

                var separator = line.IndexOf('=');
                // Lines before the first section, lines without '=', and lines whose key would be
                // empty are skipped.
                if (section == null || separator <= 0)
                {
                    continue;
                }

                // Only the first '=' splits the line, so "a=b=c" gives key "a" and value "b=c".
                section.SetValue(line.Substring(0, separator).Trim(), line.Substring(separator + 1).Trim().Replace(NewLine, Environment.NewLine));
            }
        }

        private IniFileSection GetOrAddSection(string name)
        {
            if (!_sections.TryGetValue(name, out var section))
            {
                section = new IniFileSection(name);
                _sections.Add(name, section);
                _sectionOrder.Add(name);
            }

            return section;
        }

        public string GetString(string section, string key)
        {
            lock (_locker)
            {
                return _sections.TryGetValue(section, out var iniSection) ? iniSection.GetValue(key, value => value) : null;
            }
        }

        public bool? GetBoolean(string section, string key)
        {
            var value = GetString(section, key);
            if (value == null) return null;
            if (bool.TryParse(value, out var result)) return result;
            // "True" or "false" in any case parse directly; otherwise any nonzero integer means
            // true. "2" gives true, and "yes" gives null.
            if (int.TryParse(value, out var number)) return number != 0;
            return null;
        }

        public long? GetLong(string section, string key)
        {
            // A missing key reaches TryParse as null, which fails, so the result is null instead
            // of an exception.
            return long.TryParse(GetString(section, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : (long?)null;
        }

        public int? GetInteger(string section, string key)
        {
            return int.TryParse(GetString(section, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var result) ? result : (int?)null;
        }

        public void SetValue(string section, string key, string value)
        {
            lock (_locker)
            {
                GetOrAddSection(section).SetValue(key, value);
            }
        }

        public string GetEncryptValue(string section, string key)
        {
            var value = GetString(section, key);
            // Empty and null values are returned as is, without a decryption attempt.
            return string.IsNullOrEmpty(value) ? value : CryptographyService.Decrypt(value);
        }

        public void SetEncryptValue(string section, string key, string value)
        {
            SetValue(section, key, string.IsNullOrEmpty(value) ? value : CryptographyService.Encrypt(value));
        }

        public void Save()
        {
            if (_path == null)
            {
                return;
            }

            var builder = new StringBuilder();
            // Text is built under the lock, but the file is written after the lock is released.
            lock (_locker)
            {
                foreach (var name in _sectionOrder)
                {
                    builder.Append('[').Append(name).AppendLine("]");
                    foreach (var pair in _sections[name].Pairs)
                    {
                        // "\r\n" must be replaced before "\n", or a CRLF would be written as
                        // "\r[eol]". On load the marker becomes Environment.NewLine.
                        var value = (pair.Value ?? string.Empty).Replace("\r\n", NewLine).Replace("\n", NewLine);
                        builder.Append(pair.Key).Append('=').AppendLine(value);
                    }

                    builder.AppendLine();
                }
            }

            var directory = Path.GetDirectoryName(_path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }

            File.WriteAllText(_path, builder.ToString(), Encoding.UTF8);
            // Only reached after a successful write; if the write throws, the flag is left as it
            // was.
            FileIsNotLoaded = false;
        }
    }
}
