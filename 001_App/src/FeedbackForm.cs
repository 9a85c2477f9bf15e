/*
 * Collects a client name, email, sites text and an optional script path, and posts them with
 * diagnostic files to a fixed endpoint. Validation runs first, and the first failed field stops
 * the submit. Then the inputs are locked and a multipart body is built. It holds the text fields,
 * a timer-resolution range, any log files found on disk, the constructor's config JSON and the
 * chosen script. The request is sent with the static ApiKey in the Authorization header. The
 * status strip shows either the HTTP status code or a report id read from the JSON reply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;

internal sealed partial class FeedbackForm : Form
{
	/// <summary>
	/// Static, so one key is shared by every instance; it must be set to non-blank text before
	/// Submit is pressed.
	/// </summary>
	public static string ApiKey;

	/// <summary>
	/// Resolved once when the type is first used, so every submission targets the same URL.
	/// </summary>
	private static readonly string EndpointUrl = ResourceStrings3.clav(678702061);

	/// <summary>
	/// Set only by the two-argument constructor; when null or blank, no config part is uploaded.
	/// </summary>
	private readonly string configJson;

	private Label emailLabel;

	private TextBox emailTextBox;

	private Label sitesLabel;

	private TextBox sitesTextBox;

	private Label infoLabel;

	private Button submitButton;

	private Label clientNameLabel;

	private TextBox clientNameTextBox;

	private Label headerLabel;

	private StatusStrip statusStrip;

	private ToolStripStatusLabel statusLabel;

	private TextBox scriptPathTextBox;

	private Label scriptPathLabel;

	private Button browseButton;

	private IContainer components = null;

	/// <summary>
	/// This constructor leaves configJson null and the script path empty, so only logs and the
	/// typed fields are sent.
	/// </summary>
	public FeedbackForm()
	{
		this.InitializeComponent();
		base.Icon = IconFactory.avik(new IconSource(ResourceStrings3.clav(1218495415), ResourceStrings3.clav(265632481)), new int[0]);
	}

	/// <summary>
	/// a becomes the uploaded config JSON and b pre-fills the script path; InitializeComponent must
	/// run first because it creates the text box.
	/// </summary>
	public FeedbackForm(string a, string b)
	{
		this.InitializeComponent();
		base.Icon = IconFactory.avik(new IconSource(ResourceStrings3.clav(2002752347), ResourceStrings3.clav(344429689)), new int[0]);
		this.configJson = a;
		this.scriptPathTextBox.Text = b;
	}

	protected override void Dispose(bool a)
	{
		if (a && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(a);
	}

	/// <summary>
	/// Checks run in this order: API key, client name, email, sites. Each failure shows a message,
	/// focuses the field where there is one, and returns before any control is disabled.
	/// </summary>
	private async void SubmitButton_Click(object sender, EventArgs e)
	{
		if (string.IsNullOrWhiteSpace(FeedbackForm.ApiKey))
		{
			MessageBox.Show(ResourceStrings3.clav(188561821), ResourceStrings3.clav(690128095), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		if (string.IsNullOrWhiteSpace(this.clientNameTextBox.Text))
		{
			MessageBox.Show(ResourceStrings3.clav(677332131), ResourceStrings3.clav(1839716814), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.clientNameTextBox.Focus();
			return;
		}
		// DataAnnotations' email check is a loose format test and does not confirm the address
		// exists.
		if (!new EmailAddressAttribute().IsValid(this.emailTextBox.Text))
		{
			MessageBox.Show(ResourceStrings3.clav(874764460), ResourceStrings3.clav(1568667515), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.emailTextBox.Focus();
			return;
		}
		if (string.IsNullOrWhiteSpace(this.sitesTextBox.Text))
		{
			MessageBox.Show(ResourceStrings3.clav(902918276), ResourceStrings3.clav(195469231), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			this.sitesTextBox.Focus();
			return;
		}
		// Locking every input stops a second click from starting another upload while the awaited
		// request is pending.
		this.clientNameTextBox.Enabled = false;
		this.emailTextBox.Enabled = false;
		this.sitesTextBox.Enabled = false;
		this.scriptPathTextBox.Enabled = false;
		this.browseButton.Enabled = false;
		this.submitButton.Enabled = false;
		this.statusLabel.Text = ResourceStrings3.clav(2089895998) ?? string.Empty;
		// Disposing this content at the end of the block also disposes each added StreamContent
		// and so closes the file and memory streams opened below.
		using (MultipartFormDataContent content = new MultipartFormDataContent())
		{
			content.Add(new StringContent(this.clientNameTextBox.Text), ResourceStrings3.clav(727944284));
			content.Add(new StringContent(this.emailTextBox.Text), ResourceStrings3.clav(1241998321));
			// Minimum and maximum timer resolution are joined by a separator string into one
			// field.
			content.Add(new StringContent(TimerResolution.GetMinimum() + ResourceStrings3.clav(1058761720) + TimerResolution.GetMaximum()), ResourceStrings3.clav(1365466886));
			content.Add(new StringContent(this.sitesTextBox.Text), ResourceStrings3.clav(1260589429));
			// Each log file is attached only if it exists, under its own field name and file name;
			// missing files are skipped without notice.
			string strLogFilePath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(2118330842), ResourceStrings3.clav(2112195185));
			if (File.Exists(strLogFilePath))
			{
				FileStream fsLogFile = File.OpenRead(strLogFilePath);
				content.Add(new StreamContent(fsLogFile), ResourceStrings3.clav(316947369), ResourceStrings3.clav(830366209));
			}
			string strLogFileCsPath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(240424079), ResourceStrings3.clav(652044017));
			if (File.Exists(strLogFileCsPath))
			{
				FileStream fsLogFile2 = File.OpenRead(strLogFileCsPath);
				content.Add(new StreamContent(fsLogFile2), ResourceStrings3.clav(1042070380), ResourceStrings3.clav(211523523));
			}
			string strLogFileBcPath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(345494119), ResourceStrings3.clav(722044954));
			if (File.Exists(strLogFileBcPath))
			{
				FileStream fsLogFile3 = File.OpenRead(strLogFileBcPath);
				content.Add(new StreamContent(fsLogFile3), ResourceStrings3.clav(1650885138), ResourceStrings3.clav(204701011));
			}
			string strLogFileBsPath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(581077597), ResourceStrings3.clav(1530912552), ResourceStrings3.clav(1178118587));
			if (File.Exists(strLogFileBsPath))
			{
				FileStream fsLogFile4 = File.OpenRead(strLogFileBsPath);
				content.Add(new StreamContent(fsLogFile4), ResourceStrings3.clav(1130005552), ResourceStrings3.clav(773325826));
			}
			string strLogFileBuPath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(1370710300), ResourceStrings3.clav(502056974));
			if (File.Exists(strLogFileBuPath))
			{
				FileStream fsLogFile5 = File.OpenRead(strLogFileBuPath);
				content.Add(new StreamContent(fsLogFile5), ResourceStrings3.clav(1005040245), ResourceStrings3.clav(1814251468));
			}
			string strLogFileLtmPath = Path.Combine(AppPaths2.DocumentsRoot, ResourceStrings3.clav(1638868563), ResourceStrings3.clav(505211672), ResourceStrings3.clav(1012501209));
			if (File.Exists(strLogFileLtmPath))
			{
				FileStream fsLogFile6 = File.OpenRead(strLogFileLtmPath);
				content.Add(new StreamContent(fsLogFile6), ResourceStrings3.clav(1453592590), ResourceStrings3.clav(6594468));
			}
			// File.Exists returns false for a directory, so this part is added only when the path
			// names a file.
			if (File.Exists(StoragePaths2.LogFolder))
			{
				FileStream fsLogFile7 = File.OpenRead(StoragePaths2.LogFolder);
				content.Add(new StreamContent(fsLogFile7), ResourceStrings3.clav(1655553754), ResourceStrings3.clav(370282387));
			}
			// The config text is sent from memory as UTF-8 bytes, so nothing is written to disk.
			if (!string.IsNullOrWhiteSpace(this.configJson))
			{
				byte[] bytConfFileBuffer = Encoding.UTF8.GetBytes(this.configJson);
				MemoryStream msConfFile = new MemoryStream(bytConfFileBuffer);
				content.Add(new StreamContent(msConfFile), ResourceStrings3.clav(2088676969), ResourceStrings3.clav(1393062287));
			}
			// An empty or missing path makes File.Exists return false, so no script part is sent;
			// otherwise the part keeps the file's own name.
			if (File.Exists(this.scriptPathTextBox.Text))
			{
				FileStream fsScriptFile = File.OpenRead(this.scriptPathTextBox.Text);
				content.Add(new StreamContent(fsScriptFile), ResourceStrings3.clav(559734930), Path.GetFileName(this.scriptPathTextBox.Text));
			}
			using (HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, new Uri(FeedbackForm.EndpointUrl)))
			{
				// The credential is the Base64 of the key's UTF-8 bytes, for example key "abc"
				// becomes "YWJj".
				byte[] bytKeyBuffer = Encoding.UTF8.GetBytes(FeedbackForm.ApiKey);
				string strKeyBuffer = Convert.ToBase64String(bytKeyBuffer);
				request.Headers.Authorization = new AuthenticationHeaderValue(ResourceStrings3.clav(935961630), strKeyBuffer);
				request.Content = content;
				this.statusLabel.Text = ResourceStrings3.clav(157262445) ?? string.Empty;
				// A new client is created for each submission and disposed when the block ends.
				using (HttpClient client = new HttpClient())
				{
					try
					{
						// Without ConfigureAwait(false) the continuation resumes on the UI thread,
						// so the label can be set directly afterwards.
						HttpResponseMessage response = await client.SendAsync(request);
						if (!response.IsSuccessStatusCode)
						{
							// On a non-success status only the code is shown and the inputs stay
							// disabled.
							this.statusLabel.Text = $"{ResourceStrings3.clav(459600269)}{response.StatusCode}";
						}
						else
						{
							string strResponseContent = await response.Content.ReadAsStringAsync();
							// The reply must be a top-level JSON object; the id is read as Int64
							// and stays 0 if absent or not an integer.
							Dictionary<string, JsonElement> dicResponse = JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(strResponseContent);
							long longReportId = 0L;
							if (dicResponse.ContainsKey(ResourceStrings3.clav(2046872187)))
							{
								dicResponse[StringResolver2.tec(-1667191480)].TryGetInt64(out longReportId);
							}
							this.statusLabel.Text = $"{ResourceStrings3.clav(1961119843)}{longReportId}";
						}
					}
					catch (Exception ex)
					{
						// Any network, parsing or lookup exception shows its message and unlocks
						// every input so the user can retry.
						this.statusLabel.Text = ex.Message;
						this.clientNameTextBox.Enabled = true;
						this.emailTextBox.Enabled = true;
						this.sitesTextBox.Enabled = true;
						this.scriptPathTextBox.Enabled = true;
						this.browseButton.Enabled = true;
						this.submitButton.Enabled = true;
					}
				}
			}
		}
	}
}
