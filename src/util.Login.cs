/*
 * Logs a user in by posting login and password as JSON to the API's auth route, then returns true,
 * returns false or throws depending on the response. When a successful response flags two-factor
 * authentication, it loops: it shows a PIN dialog and posts the PIN with the temporary token to
 * the tfa-authenticate route, until a response is accepted or the dialog is cancelled. Either way,
 * the final response goes to ProcessLoginResponse, whose result is returned. Transport failures
 * and API errors whose code lacks 2003 become exceptions, while 2003 yields false or another PIN
 * attempt.
 */
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq.Expressions;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TalmeVel
{
    public partial class util
    {
        internal static async System.Threading.Tasks.Task<bool> TryLogin(string login, string password = null)
        {
            // InitClient is called before the client field is used by SendAsync below.
            InitClient();

            // With no password given, the login doubles as the password, so TryLogin("demo") posts
            // login "demo" and password "demo".
            if (password == null)
            {
                password = login;
            }

            // Assigning members on the dynamic JObject adds JSON properties, giving a body of the
            // form {"login":...,"password":...}.
            dynamic content = new JObject();
            content.login = login;
            content.password = password;
            var request = new HttpRequestMessage(HttpMethod.Post, ApiBaseUrl + "auth");
            request.Content = new StringContent(content.ToString(), Encoding.UTF8, "application/json");
            HttpResponseMessage httpResponse;
            try
            {
                httpResponse = await client.SendAsync(request);
            }
            catch (System.Net.Http.HttpRequestException e)
            {
                // Stays empty when the request exception has no inner exception, so the message
                // still formats.
                var inner = string.Empty;
                if (e.InnerException != null)
                {
                    inner = e.InnerException.Message;
                }
                throw new Exception($"Authentication error, route: AUTH{Environment.NewLine}Error:{e.Message}{Environment.NewLine}Inner error:{inner}");
            }
            ApiResponse response = new ApiResponse
            {
                HttpResponse = httpResponse,
                ObjectResponse = util.Parse(await httpResponse.Content.ReadAsStringAsync())
            };
            if (httpResponse.IsSuccessStatusCode)
            {
                //if tfa required, get the pin and re-authenticate, store tempToken and return

                if (response.ObjectResponse["data"]["tfa"].Value<bool>())
                {
                    // The same temporary token is sent with every PIN attempt in the loop below.
                    var tokenTemp = response.ObjectResponse["data"]["tt"].Value<string>();
                    do
                    {
                        tfa tfaWindow = new tfa();

                        // Cancelling is the only way out of the loop other than success or a
                        // rethrown exception.
                        if (tfaWindow.ShowDialog() == DialogResult.Cancel)
                            return false;

                        var pin = tfaWindow.TFAPin;
                        dynamic contentTFA = new JObject();
                        contentTFA.pin = pin;
                        contentTFA.tempToken = tokenTemp;
                        try
                        {
                            var tfaResponse = await TryPostAsync("auth/tfa-authenticate", contentTFA.ToString(Formatting.None));

                            // A false result here, or an exception whose message contains 2003,
                            // shows the PIN dialog again.
                            if (ProcessLoginResponse(tfaResponse))
                                return true;
                            else
                                continue;
                        }
                        catch (Exception e)
                        {
                            if (e.Message.Contains("2003"))
                            {
                                //tfa pin incorrect
                                continue;
                            }

                            // Any other failure propagates to the caller.
                            throw;
                        }

                    } while (true);
                }

                return ProcessLoginResponse(response);
            }
            else if (response.ObjectResponse != null && response.ObjectResponse.ContainsKey("error"))
            {
                var code = response.ObjectResponse["error"]["code"].Value<string>();

                // The check uses Contains, so any code text that includes 2003 counts as a login
                // error.
                if (code.Contains("2003"))
                {
                    //login error
                    return false;
                }
                string apiMessage = response.ObjectResponse["error"]["message"].Value<string>();
                throw new Exception($"Code: {code} - {apiMessage}");
            }
            else
            {
                // A failed status with no error object returns false rather than throwing.
                return false;
            }
        }


    }
}
