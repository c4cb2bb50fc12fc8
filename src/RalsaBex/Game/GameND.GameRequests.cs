/*
 * Fetches the screen's game details, draws and recent results from a web service and posts
 * tickets. All four methods follow the same path. Each checks the shared
 * Static_RuntimeVariable.Common_Request for an auth token and retailer ID, then POSTs JSON with a
 * new short-lived HttpClient built from the Static_ServiceVariable settings. A response counts as
 * success only when the status code is 200 and the deserialized body has Status true. On success
 * the data is returned to its handler, or a sold ticket is handed on through Invoke; a failed
 * fetch returns null. Most failures show ErrorMsgBox through Invoke, on the form's thread, and
 * then close and dispose the form, so nothing should touch the form after such a call.
 */
using RalsaBex.Forms;
using Static;
using Models;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;

namespace RalsaBex.Game;

public partial class GameND : Form
{
    public async Task<DrawTimeList_Response?> GetDrawTimeList()
    {
        // When the token is null or empty, or RetailerID is null, the method returns at once and
        // sends nothing.
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            // The request body is the shared Common_Request serialized with Newtonsoft defaults,
            // so any change to that object changes every call that sends it.
            StringContent content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
            String urlString = Static_ServiceVariable.ServiceURL_DrawTimeList;

            // A new client is made for each call and disposed when the using block ends, so no
            // headers or base address carry over between calls.
            using (HttpClient client = new HttpClient())
            {
                // Once this many seconds pass, PostAsync throws. This method has no try/catch, so
                // that exception, and any failure to connect, reaches the caller's await.
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // urlString is resolved against BaseAddress, so a relative path in the setting
                // becomes a path under ServiceBaseURL.
                var response = await client.PostAsync(urlString, content);
                // Only exactly 200 counts as success; for example, 201 or 204 goes to the error
                // branch below.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var output = await response.Content.ReadAsStringAsync();
                    var ReturnData = JsonConvert.DeserializeObject<DrawTimeList_Response>(output);

                    // A body that deserializes to null and a body with Status false both lead to
                    // the error box.
                    if (ReturnData != null && ReturnData.Status)
                    {
                        // The draws go back to LoadAllDrawFromServer.
                        return ReturnData;
                    }
                    else
                    {
                        // The status code here is always 200, so the box shows "OK" even though
                        // the failure came from the body.
                        this.Invoke((Action)(() =>
                        {
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            // After Close and Dispose, later Invoke calls or label updates on this
                            // form would hit a disposed control.
                            this.Close();
                            this.Dispose();
                        }));
                    }
                }
                else
                {
                    this.Invoke((Action)(() =>
                    {
                        ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                        _error.ShowDialog(this);
                        this.Close();
                        this.Dispose();
                    }));
                }
            }
        }
        return null;
    }

    /// <summary>
    /// The Boolean fills the URL template through String.Format, where it becomes "True" or
    /// "False"; for example, a {0} placeholder with FirstTimeRun true gives "True".
    /// </summary>
    public async Task<GetGameDetails_Response?> GetGameDetails(Boolean FirstTimeRun = false)
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
            String urlString = String.Format(Static_ServiceVariable.ServiceURL_GetGameDetails, FirstTimeRun);

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // Unlike GetDrawTimeList, network and timeout exceptions are caught here and
                // shown in a plain MessageBox, and the form stays open.
                try
                {
                    var response = await client.PostAsync(urlString, content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var output = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<GetGameDetails_Response>(output);

                        // The game details go back to LoadGameDetailsFromServer.
                        if (ReturnData != null && ReturnData.Status)
                        {
                            return ReturnData;
                        }
                        else
                        {
                            // Service refusal and non-200 status both close the form, the same as
                            // in GetDrawTimeList.
                            this.Invoke((Action)(() =>
                            {
                                ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                                _error.ShowDialog(this);
                                this.Close();
                                this.Dispose();
                            }));
                        }
                    }
                    else
                    {
                        this.Invoke((Action)(() =>
                        {
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();
                        }));
                    }
                }
                catch (Exception EX)
                {
                    // Debug.WriteLine runs only in builds that define DEBUG; the MessageBox below
                    // shows the message in every build.
                    Debug.WriteLine(EX.Message);
                    MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Fetches the latest draws' results; it is private, so only this form calls it.
    /// </summary>
    private async Task<GetRecentResult_Response?> GetRecentResult()
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");                
            String urlString = Static_ServiceVariable.ServiceURL_GetRecentResult;

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                try
                {
                    var response = await client.PostAsync(urlString, content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var output = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<GetRecentResult_Response>(output);

                        // The recent results go back to LoadOldResultFromServer.
                        if (ReturnData != null && ReturnData.Status)
                        {
                            return ReturnData;
                        }
                        else
                        {
                            this.Invoke((Action)(() =>
                            {
                                ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                                _error.ShowDialog(this);
                                this.Close();
                                this.Dispose();
                            }));
                        }
                    }
                    else
                    {
                        this.Invoke((Action)(() =>
                        {
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();
                        }));
                    }
                }
                catch (Exception EX)
                {
                    // Exceptions are shown without a debug trace, and the form stays open.
                    MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Sends ticketData as the body instead of Common_Request; the shared request is only used for
    /// the token and retailer check above.
    /// </summary>
    public async Task PostTicketToServer(TicketPost_Request ticketData)
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent content = new StringContent(JsonConvert.SerializeObject(ticketData), Encoding.UTF8, "application/json");
            String urlString = Static_ServiceVariable.ServiceURL_TicketPost;

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                try
                {
                    var response = await client.PostAsync(urlString, content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var output = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<Models.TicketPost_Response>(output);

                        // A sold ticket is handed on to HandleSoldTicket on the UI thread.
                        if (ReturnData != null && ReturnData.Status)
                        {
                            this.Invoke((Action)(() =>
                            {
                                HandleSoldTicket(ticketData, ReturnData);
                            }));
                        }
                        else
                        {
                            // A Status false reply shows the service's Message after a fixed
                            // prefix and keeps the form open. When the body deserializes to null,
                            // ?. makes only the prefix appear.
                            MessageBox.Show(Static_FixedVariable.Message_TicketPostError + ReturnData?.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Only a non-200 status closes the form in this method.
                        this.Invoke((Action)(() =>
                        {
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();
                        }));
                    }
                }
                catch (Exception EX)
                {
                    MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // The finally block clears the flag after success, service refusal, a closed
                    // form or an exception, but only inside the guarded branch. When the token
                    // check fails, the flag is left as it was.
                    this.isApiCallInProgress = false;
                }
            }
        }
    }
}
