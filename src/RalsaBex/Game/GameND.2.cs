/*
 * Fills the screen's draw and result labels from a web service, posts tickets, and prints a
 * receipt for a ticket's lines. All five methods follow the same path. Each checks the shared
 * Static_RuntimeVariable.Common_Request for an auth token and retailer ID, then POSTs JSON with a
 * new short-lived HttpClient built from the Static_ServiceVariable settings. A response counts as
 * success only when the status code is 200 and the deserialized body has Status true. On success
 * the UI is updated through Invoke or a receipt is printed. Most failures show ErrorMsgBox and
 * then close and dispose the form, so nothing should touch the form after such a call.
 */
using BarcodeLib;
using RalsaBex.Forms;
using RalsaBex.Receipt;
using RalsaBex.Static;
using Models;
using Newtonsoft.Json;
using System.Diagnostics;
using System.Net.Http.Headers;
using System.Text;
using Communication = Common.Communication;

namespace RalsaBex.Game;

public partial class GameND : Form
{
    public async Task GetRecentResultList()
    {
        // When the token is null or empty, or RetailerID is null, the method returns at once and
        // sends nothing.
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            // The request body is the shared Common_Request serialized with Newtonsoft defaults,
            // so any change to that object changes every call that sends it.
            StringContent __content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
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
                var response = await client.PostAsync(urlString, __content);
                // Only exactly 200 counts as success; for example, 201 or 204 goes to the error
                // branch below.
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    var _returnData = await response.Content.ReadAsStringAsync();
                    var ReturnData = JsonConvert.DeserializeObject<DrawTimeList_Response>(_returnData);

                    // A body that deserializes to null and a body with Status false both lead to
                    // the error box.
                    if (ReturnData != null && ReturnData.Status)
                    {
                        // set related info
                        
                        this.Invoke((Action)(() =>
                        {
                            // 1. Labels
                            if (this.lblDrawDate != null)
                                this.lblDrawDate.Text = ReturnData.DrawData?.Date;

                            // If DrawData is null, the whole ?. chain gives null and the label
                            // gets null text rather than throwing.
                            if (this.lblDrawNo != null)
                                this.lblDrawNo.Text = ReturnData.DrawData?.DrawID.ToString();

                            // The chained assignment gives RJ1 to both lblRewardNo and
                            // lblRewardNo1.
                            this.lblRewardNo.Text = this.lblRewardNo1.Text = ReturnData.DrawData?.WinningData?.RJ1;
                            this.lblRewardNo2.Text = ReturnData.DrawData?.WinningData?.RJ2;
                            this.lblRewardNo3.Text = ReturnData.DrawData?.WinningData?.RJ3;

                            // These three result labels are also written by GetRecentResult, so
                            // whichever call finishes last sets what they show.
                            this.lblRewardNoResult .Text = ReturnData.DrawData?.WinningData?.RJ1;
                            this.lblRewardNoResult2.Text = ReturnData.DrawData?.WinningData?.RJ2;
                            this.lblRewardNoResult3.Text = ReturnData.DrawData?.WinningData?.RJ3;
                        }));
                    }
                    else
                    {
                        // The status code here is always 200, so the box shows "OK" even though
                        // the failure came from the body.
                        ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                        _error.ShowDialog(this);
                        // After Close and Dispose, later Invoke calls or label updates on this
                        // form would hit a disposed control.
                        this.Close();
                        this.Dispose();

                        _error = null;
                    }
                }
                else
                {
                    ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                    _error.ShowDialog(this);
                    this.Close();
                    this.Dispose();

                    _error = null;
                }
            }
        }
    }

    /// <summary>
    /// The Boolean fills the URL template through String.Format, where it becomes "True" or
    /// "False"; for example, a {0} placeholder with FirstTimeRun true gives "True".
    /// </summary>
    public async Task GetGameDetails(Boolean FirstTimeRun = false)
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent __content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
            String urlString = String.Format(Static_ServiceVariable.ServiceURL_GetGameDetails, FirstTimeRun);

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                // Unlike GetRecentResultList, network and timeout exceptions are caught here and
                // shown in a plain MessageBox, and the form stays open.
                try
                {
                    var response = await client.PostAsync(urlString, __content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var _returnData = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<GetGameDetails_Response>(_returnData);

                        // On success nothing from GetGameDetails_Response is applied; the Invoke
                        // only makes a round trip to the UI thread.
                        if (ReturnData != null && ReturnData.Status)
                        {
                            // set related info

                            this.Invoke((Action)(() =>
                            {
                            }));
                        }
                        else
                        {
                            // Service refusal and non-200 status both close the form, the same as
                            // in GetRecentResultList.
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();

                            _error = null;
                        }
                    }
                    else
                    {
                        ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                        _error.ShowDialog(this);
                        this.Close();
                        this.Dispose();

                        _error = null;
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
    }

    /// <summary>
    /// Fills the separate result-panel labels with the latest draw; it is private, so only this
    /// form calls it.
    /// </summary>
    private async Task GetRecentResult()
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent __content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");                
            String urlString = Static_ServiceVariable.ServiceURL_GetRecentResult;

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                try
                {
                    var response = await client.PostAsync(urlString, __content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var _returnData = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<GetRecentResult_Response>(_returnData);

                        if (ReturnData != null && ReturnData.Status)
                        {
                            // display related info

                            this.Invoke((Action)(() =>
                            {
                                // DrawID.ToString() runs only when DrawData is non-null; otherwise
                                // the label gets null.
                                this.lblDrawDateResult.Text = ReturnData.DrawData?.Date;
                                this.lblDrawNoResult.Text = ReturnData.DrawData?.DrawID.ToString();

                                this.lblRewardNoResult .Text = ReturnData.DrawData?.WinningData?.RJ1;
                                this.lblRewardNoResult2.Text = ReturnData.DrawData?.WinningData?.RJ2;
                                this.lblRewardNoResult3.Text = ReturnData.DrawData?.WinningData?.RJ3;
                            }));
                        }
                        else
                        {
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();

                            _error = null;
                        }
                    }
                    else
                    {
                        ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                        _error.ShowDialog(this);
                        this.Close();
                        this.Dispose();

                        _error = null;
                    }
                }
                catch (Exception EX)
                {
                    // Exceptions are shown without a debug trace, and the form stays open.
                    MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    /// <summary>
    /// Sends ticketData as the body instead of Common_Request; the shared request is only used for
    /// the token and retailer check above.
    /// </summary>
    public async Task TicketPostAsync(TicketPost_Request ticketData)
    {
        if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
        {
            StringContent __content = new StringContent(JsonConvert.SerializeObject(ticketData), Encoding.UTF8, "application/json");
            String urlString = Static_ServiceVariable.ServiceURL_TicketPost;

            using (HttpClient client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                try
                {
                    var response = await client.PostAsync(urlString, __content);
                    if (response.StatusCode == System.Net.HttpStatusCode.OK)
                    {
                        var _returnData = await response.Content.ReadAsStringAsync();
                        var ReturnData = JsonConvert.DeserializeObject<Models.TicketPost_Response>(_returnData);

                        // On success nothing from TicketPost_Response is applied here; a caller
                        // that needs the ticket's lines must call RetailerTicketListAsync on its
                        // own.
                        if (ReturnData != null && ReturnData.Status)
                        {
                            // set related info

                            this.Invoke((Action)(() =>
                            {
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
                        ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                        _error.ShowDialog(this);
                        this.Close();
                        this.Dispose();

                        _error = null;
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

    /// <summary>
    /// The outer try catches exceptions thrown before the HTTP call, such as from serializing or
    /// formatting the URL. The inner try handles the request itself.
    /// </summary>
    public async Task RetailerTicketListAsync(int TicketID)
    {
        try
        {
            if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
            {
                StringContent __content = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                // TicketID goes into the URL template, so a template with {0} and TicketID 42
                // gives a path ending in 42; the body is still the shared Common_Request.
                String urlString = String.Format(Static_ServiceVariable.ServiceURL_GetRetailerTicketDetail, TicketID);
                Models.RetailerTicketList_Response ReturnData;

                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                    try
                    {                        
                        var response = await client.PostAsync(urlString, __content);
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            var _returnData = await response.Content.ReadAsStringAsync();
                            ReturnData = JsonConvert.DeserializeObject<Models.RetailerTicketList_Response>(_returnData);

                            // The receipt is printed only for a 200 response whose body has Status
                            // true.
                            if (ReturnData != null && ReturnData.Status)
                            {
                                // prepare print data
                                List<Receipt_TicketList> TicketList = new List<Receipt_TicketList>();

                                // A null TicketlData list is skipped, so PrintReceipt still runs,
                                // with an empty list.
                                if (ReturnData.TicketlData != null)
                                    foreach (var _item in ReturnData.TicketlData)
                                    {
                                        // Each bet line becomes one receipt row. BetAmount is
                                        // first formatted with four decimals, so 2.5 becomes
                                        // "2.5000" (with the current culture's decimal separator)
                                        // before FormatNumberInString reshapes it. BetNumber is
                                        // passed as its plain ToString text.
                                        TicketList.Add(new Receipt_TicketList
                                        {
                                            Number = AppStaticCommon.FormatNumbericPrintingNumber(_item.BetNumber.ToString()),
                                            Price = AppStaticCommon.FormatNumberInString(_item.BetAmount.ToString("F4")),
                                            NumberType = _item.SBetType
                                        });
                                    }

                                // PrintReceipt is called directly, not through Invoke, on whatever
                                // thread the await resumed on.
                                PrintReceipt(TicketList);
                            }
                            else
                            {
                                // This uses the same ticket-post error prefix as TicketPostAsync,
                                // followed by the service message when the body is non-null.
                                MessageBox.Show(Static_FixedVariable.Message_TicketPostError + ReturnData?.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // A non-200 status closes and disposes the form, so no receipt is
                            // printed.
                            ErrorMsgBox _error = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            _error.ShowDialog(this);
                            this.Close();
                            this.Dispose();

                            _error = null;
                        }
                    }
                    catch (Exception EX)
                    {
                        // Timeouts and connection failures end here; the form stays open and
                        // nothing is printed.
                        MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        catch (Exception EX)
        {
            // Catches anything thrown before the HttpClient block, including from the guard or
            // from String.Format on a bad template.
            MessageBox.Show(EX.Message, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
