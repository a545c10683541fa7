/*
 * Exception for a failed SQL script: its message is a fixed header, a blank line and the full
 * script text, and the underlying failure is kept as InnerException.
 */
using System;
using System.Text;

namespace BranoMex.Dal.DbVersions
{
    public sealed class MigrationPointScriptError : Exception
    {
        public MigrationPointScriptError( StringBuilder script, Exception exception )
            : base( BuildMessage( script ), exception )
        {
        }
        
        static string BuildMessage( StringBuilder script )
        {
            var buffer = new StringBuilder();
            buffer.AppendLine( "Migration point script error" );
            buffer.AppendLine();
            buffer.Append( script );
            buffer.AppendLine();

            return buffer.ToString();
        }
    
    }
}
