// Stand-in for the outside upload server's requests (register an upload, start its session, poll
// its state, release it). Plain: each request keeps what it is given and answers "no upload
// server in this build" without sending anything. It contacts nothing.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// The bearer token a request carries.
/// </summary>
internal sealed class UploadCredentials
{
	internal string BearerToken;

	internal void SetBearerToken(string token)
	{
		BearerToken = token;
	}
}

/// <summary>
/// A request's answer: success with a value, or an error message.
/// </summary>
internal sealed class UploadResult<T>
{
	internal readonly T Value;

	private readonly string error;

	internal UploadResult(T value, string error)
	{
		Value = value;
		this.error = error;
	}

	internal bool IsSuccess()
	{
		return error == null;
	}

	internal string GetErrorMessage()
	{
		return error;
	}
}

/// <summary>
/// The server's answer to a registration or a state poll: the upload's id, where to send the
/// content and where to fetch the result, and the processing state.
/// </summary>
internal struct UploadStatus
{
	public Guid Id;

	public string UploadSasUri;

	public string DownloadSasUri;

	public int WorkState;
}

internal abstract class UploadRequest
{
	internal const string NoServer = "No upload server in this build.";

	internal readonly UploadCredentials Credentials = new UploadCredentials();

	protected readonly string host;

	protected readonly IProgress<Tuple<int, string>> progress;

	protected UploadRequest(string host, IProgress<Tuple<int, string>> progress)
	{
		this.host = host;
		this.progress = progress;
	}

	internal Task<UploadResult<UploadStatus>> ExecuteAsync(CancellationToken cancellation)
	{
		return Task.FromResult(new UploadResult<UploadStatus>(default(UploadStatus), NoServer));
	}
}

/// <summary>
/// Registers an upload: name, length, MD5, optional metadata and kind, in that order.
/// </summary>
internal sealed class EncryptedStageTask : UploadRequest
{
	internal readonly List<object> Parameters = new List<object>();

	internal EncryptedStageTask(string host, IProgress<Tuple<int, string>> progress) : base(host, progress)
	{
	}

	internal void AddParameter(string value)
	{
		Parameters.Add(value);
	}

	internal void AddParameter(int value)
	{
		Parameters.Add(value);
	}

	internal void AddParameter(byte value)
	{
		Parameters.Add(value);
	}

	internal void AddParameter(byte[] value)
	{
		Parameters.Add(value);
	}

	internal void AddMetadata(byte[] metadata)
	{
		Parameters.Add(metadata);
	}
}

/// <summary>
/// Starts processing an uploaded content.
/// </summary>
internal sealed class StateSnapshot : UploadRequest
{
	internal Guid SessionId;

	internal StateSnapshot(string host, IProgress<Tuple<int, string>> progress) : base(host, progress)
	{
	}

	internal void SetSessionId(Guid id)
	{
		SessionId = id;
	}
}

/// <summary>
/// Polls an upload's processing state.
/// </summary>
internal sealed class ProgressRunner : UploadRequest
{
	internal Guid BlobId;

	internal ProgressRunner(string host, IProgress<Tuple<int, string>> progress) : base(host, progress)
	{
	}

	internal void SetBlobId(Guid id)
	{
		BlobId = id;
	}
}

/// <summary>
/// Releases an upload on the server.
/// </summary>
internal sealed class ProgressRefInvoker : UploadRequest
{
	internal Guid SessionId;

	internal ProgressRefInvoker(string host, IProgress<Tuple<int, string>> progress) : base(host, progress)
	{
	}

	internal void SetSessionId(Guid id)
	{
		SessionId = id;
	}
}
