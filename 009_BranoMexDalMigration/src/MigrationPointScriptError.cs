/*
 * Exception for a failed migration script. Its message carries the SQL text that was sent, and its
 * inner exception is the original database error.
 */
using System;
using System.Text;

namespace BranoMex.Dal.Migration
{
    public sealed class MigrationPointScriptError : Exception
    {
        public MigrationPointScriptError(StringBuilder script, Exception exception)
            : base(BuildMessage(script), exception)
        {
        }

        /// <summary>
        /// The message is a header line, a blank line, then the script.
        /// </summary>
        private static string BuildMessage(StringBuilder script)
        {
            var stringBuilder =
                new StringBuilder().AppendLine("Migration point script error")
                                   .AppendLine()
                                   .Append(script)
                                   .AppendLine();
            return stringBuilder.ToString();
        }
    }
}
