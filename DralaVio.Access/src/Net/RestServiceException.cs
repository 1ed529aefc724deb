/*
 * Exception for REST service failures that can carry a BasicError payload and an HTTP status code.
 * Every constructor goes through init, so HasError always matches whether Error is non-null.
 * StatusCode is set only by the inner-plus-code constructor or by code in the same assembly.
 */
using System;

namespace DralaVio.Access.Net
{
	public class RestServiceException : Exception
	{
		public BasicError Error { get; private set; }

		public bool HasError { get; private set; }

		public System.Net.HttpStatusCode? StatusCode { get; internal set; }

		public RestServiceException()
			: base()
		{ this.init(null); }

		public RestServiceException(string message)
			: base(message)
		{ this.init(null); }

		public RestServiceException(string message, BasicError error)
			: base(message)
		{ this.init(error); }

		public RestServiceException(string message, Exception inner)
			: base(message, inner)
		{ this.init(null); }

		public RestServiceException(string message, Exception inner, System.Net.HttpStatusCode code)
			: base(message, inner)
		{ this.init(null); this.StatusCode = code; }

		public RestServiceException(string message, BasicError error, Exception inner)
			: base(message, inner)
		{ this.init(error); }

		/// <summary>
		/// Sets both properties in one place, keeping HasError true exactly when error is not null.
		/// </summary>
		private void init(BasicError error)
		{
			this.Error = error;
			this.HasError = (error != null);
		}
		
	}
}
