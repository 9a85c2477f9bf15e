// Stand-in for the outside sign-in service (the account service the upload screen signs in
// with). Plain: nobody is signed in, every token request answers "no token" and the sign-in
// window never opens. It contacts nothing.
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

internal static class MsalAuthService
{
	internal sealed class SignInState
	{
		internal bool IsSignedIn()
		{
			return false;
		}
	}

	private const string NoService = "No sign-in service in this build.";

	private static readonly SignInState state = new SignInState();

	/// <summary>
	/// Item1 is the access token for the scope (always null here), Item2 the reason.
	/// </summary>
	internal static Task<Tuple<string, string>> GetCredentialsAsync(string scope, bool interactive)
	{
		return Task.FromResult(new Tuple<string, string>(null, NoService));
	}

	internal static SignInState GetState()
	{
		return state;
	}

	/// <summary>
	/// Item1 tells whether the sign-in went through (never here), Item2 the reason.
	/// </summary>
	internal static Task<Tuple<bool, string>> SignInAsync(IWin32Window owner)
	{
		return Task.FromResult(new Tuple<bool, string>(false, NoService));
	}
}
