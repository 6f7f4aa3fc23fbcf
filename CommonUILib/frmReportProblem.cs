using CommonUILib.Classes;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace CommonUILib
{
	public partial class frmReportProblem : KryptonForm
	{
		/// <summary>
		/// The value is in milliseconds, as RegisterWaitForSingleObject expects, so 60000 means 60
		/// seconds.
		/// </summary>
		const int TIMEOUT_MILLISECONDS = 60000; // 60 seconds
		const int BUFFER_SIZE = 1024;

		/// <summary>
        /// Error user message.
        /// </summary>
		private string _errorUserMessage = "";
        
		/// <summary>
        /// Error submit message.
        /// </summary>
		private string _errorSubmitMessage = "";

		/// <summary>
		/// Product application name.
		/// </summary>
		private string _productAppName = "";

		/// <summary>
		/// Product application version.
		/// </summary>
		private string _productAppVersion = "";

		/// <summary>
		/// The operating system version.
		/// </summary>
		private string _osVersion = "";

		/// <summary>
		/// The run identifier.
		/// </summary>
		private int _runID;

		/// <summary>
		/// Indicates if bug reporting is Enabled.
		/// </summary>
		private bool _isBugReportingEnabled;

		public frmReportProblem()
		{
			InitializeComponent();
		}
		
		// This method loads the controls with data from the exception
		private void LoadControls()
		{
			lblErrorMessage.Text = this.ErrorUserMessage;
			// Replaces the #APP_NAME placeholder from the designer text, so it only takes effect
			// on the first load.
			lblTitleMessage.Text = lblTitleMessage.Text.Replace("#APP_NAME", this.ProductAppName);
		}
		#region EventHandlers

		/// <summary>
		/// Shared by SiteLogin and CreateNewCase and recreated before each request, so only one
		/// request may be in flight at a time.
		/// </summary>
		static ManualResetEvent allDone;

		private static void ResponseCallback(IAsyncResult ar) { }
		#region Login to Bug Site
		// Take the information from the textboxes and build
		// a login url from it, submit it and store the read response
		private string SiteLogin()
		{
			string loginToken = "";
			try
			{
				allDone = new ManualResetEvent(false);

				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ConfigurationManager.AppSettings["BugSiteUrl"] + "?cmd=logon&email=support@vendor.example&password=YOUR_PASSWORD");
				RequestState rs = new RequestState();
				rs.request = request;
				IAsyncResult result = request.BeginGetResponse(new AsyncCallback(LoginCallBack), rs);

				// If the response has not started within the timeout, TimeoutCallBack aborts the
				// request; the registration fires once and then unregisters itself.
				ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallBack), request, TIMEOUT_MILLISECONDS, true);

				// Blocks the calling UI thread until ReadCallBack signals that the whole response
				// body has been read, or a callback that the request failed; a request still
				// unanswered after the timeout is aborted.
				if (!allDone.WaitOne(TIMEOUT_MILLISECONDS))
				{
					request.Abort();
				}
				rs.response.Close();
				lblSubmitStatus.Text = "Status: Altalor Support Contacted.";
				string res = rs.requestData.ToString();
				string rgPattern =
					"<token><!\\[CDATA\\[(?<value>(.*))\\]\\]></token>";
				string[] s =
					Regex.Split(res, rgPattern, RegexOptions.IgnoreCase);
				// Regex.Split puts the captured value group at index 1, so the token is the text
				// between the CDATA markers of the first token element.
				if (s.Length > 0) loginToken = s[1];
			}
			catch (Exception ex)
			{
				string error = ex.Message;
			}
			return loginToken;
		}
		#endregion Login to Bug Site
		#region Send Error Contents
		private void CreateNewCase(string loginKey, int runID, string productName, string productVersion, string OSVersion)
		{
			try
			{
				string url = ConfigurationManager.AppSettings["BugSiteUrl"] + "?cmd=new&token=" + "#TOKEN";
				// The token is inserted as given, without escaping, while the user and product
				// values below are escaped with Uri.EscapeDataString.
				url = url.Replace("#TOKEN", loginKey);
				StringBuilder sbCommandBuilder = new StringBuilder();
				sbCommandBuilder.Append(url);
				// The run ID forms part of the case title; an unset ID becomes 0.
				sbCommandBuilder.Append("&sTitle=Error Submission from " + runID);
				sbCommandBuilder.Append("&sProject=" + Uri.EscapeDataString(productName ?? ""));
				sbCommandBuilder.Append("&sArea=Public");
				sbCommandBuilder.Append("&sVersion=" + Uri.EscapeDataString(productVersion ?? ""));
				sbCommandBuilder.Append("&sComputer=" + Uri.EscapeDataString(OSVersion ?? ""));
				sbCommandBuilder.Append("&sCustomerEmail=" + Uri.EscapeDataString(txtEmail.Text ?? ""));
				sbCommandBuilder.Append("&ixMailbox=Inbox=");
				// The case text is ErrorSubmitMessage, the one that Show details says will be sent.
				sbCommandBuilder.Append("&sEvent=" + Uri.EscapeDataString(this.ErrorSubmitMessage ?? ""));

				allDone = new ManualResetEvent(false);
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(sbCommandBuilder.ToString());
				RequestState rs = new RequestState();
				rs.request = request;
				IAsyncResult result = request.BeginGetResponse(new AsyncCallback(SubmitCallBack), rs);
				ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle, new WaitOrTimerCallback(TimeoutCallBack), request, TIMEOUT_MILLISECONDS, true);
				if (!allDone.WaitOne(TIMEOUT_MILLISECONDS))
				{
					request.Abort();
				}
				rs.response.Close();
				// The case counts as filed only once the whole answer has been read.
				lblSubmitStatus.Text = rs.readComplete ? "Status: Error submitted to Altalor Support." : "Status: Could not send the error.";
			}

			catch (System.Exception ex)
			{
				string error = ex.Message;
				lblSubmitStatus.Text = "Status: Could not send the error.";
			}
		}
		#endregion Send Error Contents
		#region Async Callback Methods
		/// <summary>
		/// state is the HttpWebRequest passed at registration; isTimedOut is false when the
		/// response arrives in time.
		/// </summary>
		private void TimeoutCallBack(object state, bool isTimedOut)
		{
			// if it has timed out, then abort the request
			if (isTimedOut)
			{
				HttpWebRequest request = (HttpWebRequest)state;
				if (request != null) request.Abort();
			}
		}

		private void LoginCallBack(IAsyncResult ar)
		{
			try
			{
				RequestState rs = (RequestState)ar.AsyncState;
				HttpWebRequest request = rs.request;
				// EndGetResponse throws a WebException on HTTP errors or after TimeoutCallBack
				// aborts the request; the waiting thread is then released with no response.
				rs.response = (HttpWebResponse)request.EndGetResponse(ar);

				Stream responseStream = rs.response.GetResponseStream();
				rs.streamResponse = responseStream;
				responseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
			}
			catch (WebException)
			{
				allDone.Set();
			}
		}

		private void SubmitCallBack(IAsyncResult ar)
		{
			try
			{
				RequestState rs = (RequestState)ar.AsyncState;
				HttpWebRequest request = rs.request;
				rs.response = (HttpWebResponse)request.EndGetResponse(ar);

				Stream responseStream = rs.response.GetResponseStream();
				rs.streamResponse = responseStream;
				responseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
			}
			catch (WebException)
			{
				allDone.Set();
			}
		}

		private void ReadCallBack(IAsyncResult ar)
		{
			try
			{
				RequestState rs = (RequestState)ar.AsyncState;
				Stream responseStream = rs.streamResponse;
				int read = responseStream.EndRead(ar);
				if (read > 0)
				{
					// Each chunk holds at most BUFFER_SIZE bytes and is decoded as ASCII on its
					// own, so a 2500-byte body arrives as 1024, 1024 and 452 bytes.
					rs.requestData.Append(Encoding.ASCII.GetString(rs.BufferRead, 0, read));
					// Chains the next read on the same buffer; the previous chunk has already been
					// appended, so reusing the buffer is safe.
					responseStream.BeginRead(rs.BufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
					return;
				}
				else
				{
					string requestData;
					if (rs.requestData.Length > 1)
					{
						requestData = rs.requestData.ToString();
					}
					rs.readComplete = true;
					responseStream.Close();
				}
			}
			catch (Exception)
			{
				// A failed or aborted read releases the waiting thread with readComplete unset.
			}
			// Reached after the stream reports zero bytes or fails, which releases the thread
			// waiting in SiteLogin or CreateNewCase.
			allDone.Set();
		}
		#endregion Async Callback Methods
		
		private void LoginCompleteCallBack(IAsyncResult ar)
		{
			lblSubmitStatus.Text = "Status: Contacted Altalor Support.";
		}


		private void SendCaseProgressCallBack(object sender, AsyncCompletedEventArgs e)
		{
			lblSubmitStatus.Text = "Status: Sending error contents.";
		}

		private void SendCaseCompleteCallBack()
		{
			lblSubmitStatus.Text = "Status: Error contents sent successfully.";
			btnSubmitError.Enabled = false;
		}

		#endregion EventHandlers

		private void frmReportProblem_Load(object sender, EventArgs e)
		{
			LoadControls();
		}

		private void btnSubmitError_Click(object sender, EventArgs e)
		{
			lblSubmitStatus.Visible	= true;
			lblSubmitStatus.Text	= "Status: Contacting Altalor Support.";
			// The requests below block this thread until they finish; without the window's
			// synchronization context, Mono's HttpWebRequest does not wait for this thread.
			SynchronizationContext uiContext = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(null);
			string authKey			= SiteLogin();
			// An empty key means the login failed or no token was found, so no case is filed.
			if ( authKey.Length > 0 ) 
			{
				CreateNewCase( authKey, _runID, this._productAppName, this._productAppVersion, this._osVersion );
			}
			else
			{
				lblSubmitStatus.Text = "Status: Could not send the error.";
			}
			SynchronizationContext.SetSynchronizationContext(uiContext);
		
			// Disabled whatever the outcome, so each dialog submits at most once.
			btnSubmitError.Enabled = false;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Hides the window first so it disappears before the FormClosing handler runs.
			this.Hide();
			this.Close();
		}

		private void lnkHideDetails_LinkClicked(object sender, EventArgs e)
		{
			pnlDetails.Hide();
		}

		private void lnkShowDetails_LinkClicked(object sender, EventArgs e)
		{
			// Rebuilt on every click, so the preview shows the current e-mail text.
			lblErrorToSubmit.Text = "Error Information that will be submitted:\r\n";
			lblErrorToSubmit.Text += this.ErrorSubmitMessage + "\r\n\r\n";
			lblErrorToSubmit.Text += "Error Submission from Anonymous ID: " + this._runID + "\r\n";
			lblErrorToSubmit.Text += "Product: " + this.ProductAppName + "\r\n";
			lblErrorToSubmit.Text += "Version: " + this.ProductAppVersion + "\r\n";
			lblErrorToSubmit.Text += "Operating System: " + this.OSVersion + "\r\n";
			lblErrorToSubmit.Text += "User Email: " + txtEmail.Text + "\r\n";
			pnlDetails.Show();
		}
		/// <summary>
		/// Runs on every close, so the caller reads IsBugReportingEnabled after the dialog closes;
		/// a checked box turns reporting off.
		/// </summary>
		private void frmReportProblem_FormClosing(object sender, FormClosingEventArgs e)
		{
			// set the IsBugReportingEnabled flag appropriately.
			IsBugReportingEnabled = !chkHideScreen.Checked;
		}
		#region "Properties"
		/// <summary>
		/// Gets or sets the errorUserMessage.
		/// </summary>
		/// <value>The errorUserMessage.</value>
		public string ErrorUserMessage
		{
			get { return this._errorUserMessage; }
			set { this._errorUserMessage = value; }
		}

		/// <summary>
		/// Gets or sets the error submit message.
		/// </summary>
		/// <value>The error submit message.</value>
		public string ErrorSubmitMessage
		{
			get { return this._errorSubmitMessage; }
			set { this._errorSubmitMessage = value; }
		}

		/// <summary>
		/// Gets or sets the run identifier.
		/// </summary>
		/// <value>The run identifier.</value>
		public int RunID
		{
			get { return this._runID; }
			set { this._runID = value; }
		}

		/// <summary>
		/// Gets or sets the error submission product.
		/// </summary>
		/// <value>The error submission product.</value>
		public string ProductAppName
		{
			get { return this._productAppName; }
			set { this._productAppName = value; }
		}

		/// <summary>
		/// Gets or sets the error submission product app version.
		/// </summary>
		/// <value>The error submission product app version.</value>
		public string ProductAppVersion
		{
			get { return this._productAppVersion; }
			set { this._productAppVersion = value; }
		}

		/// <summary>
		/// Gets or sets the user OS version.
		/// </summary>
		/// <value>The user OS version.</value>
		public string OSVersion
		{
			get { return this._osVersion; }
			set { this._osVersion = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether this instance is bug reporting enabled.
		/// </summary>
		/// <value><c>true</c> if this instance is bug reporting enabled; otherwise, <c>false</c>.</value>
		public bool IsBugReportingEnabled
		{
			get { return this._isBugReportingEnabled; }
			set { this._isBugReportingEnabled = value; }
		}
		#endregion "Properties"
	}
}
