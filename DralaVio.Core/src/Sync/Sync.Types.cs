/*
 * Nested types for the partial Sync class: a progress callback signature, per-upload counters, and
 * an upload outcome ordered from failure to success.
 */
using System;
using DralaVio.Access.Net;


namespace DralaVio.Core.Sync
{
	public partial class Sync : IErrorCallback
	{
		public delegate void OnSyncUpdateHandler(object sender, int progress, String category, String message, bool isError);

		public struct UploadResult
		{
			public bool IsPartialUpload;
			public uint RequestedUploadCount;
			public uint SuccessfulUploadCount;
			public uint PartialUploadCount;
			public uint FailedUploadCount;
		}

		public enum UploadState
		{
			/// <summary>
			/// The numeric values rise with the degree of success.
			/// </summary>
			Failed = 0,
			Partial = 1,
			Success = 2
		}
	}
}
