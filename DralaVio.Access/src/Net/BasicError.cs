using System;
using System.Runtime.Serialization;

namespace DralaVio.Access.Net
{
	/// <summary>
	/// Error details the remote service returns in the body of a failed call.
	/// </summary>
	[DataContract]
	public class BasicError
	{
		/// <summary>
		/// Service error code, for example 3100 when a property attribute is not found.
		/// </summary>
		[DataMember]
		public int Code { get; set; }

		/// <summary>
		/// Error text, shown to the user.
		/// </summary>
		[DataMember]
		public String Message { get; set; }
	}
}
