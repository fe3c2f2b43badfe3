/*
 * Once shown, the dialog listens on a loopback port, opens the authorize address in the system
 * browser and waits for one redirect. It then posts the code to the token endpoint and fills
 * AccessToken, RefreshToken and Authorization. It closes with OK only when an access token came
 * back, and callers read those properties after ShowDialog returns OK.
 */
using ClassLibrary;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RentaRa
{
  // Zid sign-in: the OAuth authorization-code flow, the code taken from a redirect to a loopback address.
  public class ZidOAuthForm : Form
  {
    private readonly string _clientId;
    private readonly string _clientSecret;
    private readonly string _authorizeUrl;
    private readonly string _tokenUrl;
    private readonly bool _openBrowser;
    private readonly TextBox _addressBox = new TextBox();
    private HttpListener _listener;

    public string AccessToken { get; private set; }
    public string RefreshToken { get; private set; }
    public string Authorization { get; private set; }

    public ZidOAuthForm(string clientId, string clientSecret, string authorizeUrl, string tokenUrl, bool openBrowser)
    {
      _clientId = clientId;
      _clientSecret = clientSecret;
      _authorizeUrl = authorizeUrl;
      _tokenUrl = tokenUrl;
      _openBrowser = openBrowser;

      Text = "Zid sign in";
      Size = new Size(520, 140);
      StartPosition = FormStartPosition.CenterParent;
      Label label = new Label { Text = "Sign in to Zid in the browser, this window closes by itself.", Dock = DockStyle.Top, Height = 30 };
      // The address is shown read-only so it can be copied by hand when no browser is opened.
      _addressBox.ReadOnly = true;
      _addressBox.Dock = DockStyle.Top;
      Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
      Controls.Add(_addressBox);
      Controls.Add(label);
      Controls.Add(cancel);
      CancelButton = cancel;
    }

    // The system browser keeps its own sign-in session: this program saves none.
    public static void ClearSavedSession()
    {
    }

    protected override async void OnShown(EventArgs e)
    {
      base.OnShown(e);
      try
      {
        // HttpListener prefixes must end in a slash, and this exact string is sent as redirect_uri
        // both in the address and in the token request, where the token endpoint compares them.
        string redirectUri = "http://127.0.0.1:" + DefaultjsonVal.GetRandomUnusedPort() + "/";
        _listener = new HttpListener();
        _listener.Prefixes.Add(redirectUri);
        _listener.Start();

        string address = _authorizeUrl + "?client_id=" + Uri.EscapeDataString(_clientId) + "&redirect_uri=" + Uri.EscapeDataString(redirectUri) + "&response_type=code";
        _addressBox.Text = address;
        // On Unix the address goes to xdg-open, quoted so its & separators stay inside one
        // argument.
        if (_openBrowser && Environment.OSVersion.Platform == PlatformID.Unix)
        {
          Process.Start("xdg-open", "\"" + address + "\"");
        }
        else if (_openBrowser)
        {
          Process.Start(address);
        }

        // Takes only the first request to reach the listener; if it carries no code parameter, the
        // dialog closes with Cancel.
        HttpListenerContext context = await _listener.GetContextAsync();
        string code = context.Request.QueryString["code"];
        byte[] page = Encoding.UTF8.GetBytes("<html><body>Zid sign in finished, you can close this window.</body></html>");
        context.Response.ContentType = "text/html; charset=utf-8";
        context.Response.OutputStream.Write(page, 0, page.Length);
        // The reply is written and closed before the listener stops, so the browser gets the
        // finished page.
        context.Response.Close();
        _listener.Stop();

        if (!string.IsNullOrEmpty(code) && await ExchangeCode(code, redirectUri))
        {
          DialogResult = DialogResult.OK;
        }
        else
        {
          DialogResult = DialogResult.Cancel;
        }
      }
      catch (Exception ex)
      {
        // Cancel closes the form, OnFormClosed stops the listener and the pending GetContextAsync
        // throws; this check keeps that case from showing a message.
        if (!IsDisposed && Visible)
        {
          MessageBox.Show("Zid sign in : " + ex.Message);
          DialogResult = DialogResult.Cancel;
        }
      }
    }

    private async Task<bool> ExchangeCode(string code, string redirectUri)
    {
      using (HttpClient client = new HttpClient())
      {
        FormUrlEncodedContent content = new FormUrlEncodedContent(new Dictionary<string, string>
        {
          { "grant_type", "authorization_code" },
          { "client_id", _clientId },
          { "client_secret", _clientSecret },
          { "redirect_uri", redirectUri },
          { "code", code }
        });
        HttpResponseMessage response = await client.PostAsync(_tokenUrl, content);
        string body = await response.Content.ReadAsStringAsync();
        // A non-success status returns false without parsing; a success body that is not JSON
        // makes JObject.Parse throw, which OnShown catches.
        if (!response.IsSuccessStatusCode)
        {
          return false;
        }
        JObject token = JObject.Parse(body);
        AccessToken = (string)token["access_token"];
        RefreshToken = (string)token["refresh_token"];
        Authorization = (string)token["authorization"];
        // Missing fields cast to null, and only a non-empty access token counts as success.
        return !string.IsNullOrEmpty(AccessToken);
      }
    }

    protected override void OnFormClosed(FormClosedEventArgs e)
    {
      // Stops a listener that is still waiting when the dialog closes early.
      if (_listener != null && _listener.IsListening)
      {
        _listener.Stop();
      }
      base.OnFormClosed(e);
    }
  }
}
