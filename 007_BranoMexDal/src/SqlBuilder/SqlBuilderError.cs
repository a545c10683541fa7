/*
 * Holds one error message; DataMember on the private field lets serialization include it.
 */
using System.Runtime.Serialization;

namespace BranoMex.Dal.SqlBuilder
{
	[DataContract]
	internal sealed class SqlBuilderError
	{
		[DataMember]
		private readonly string _message;

		public SqlBuilderError(string message)
		{
			_message = message;
		}

		public string Message
		{
			get { return _message; }
		}
	}
}
