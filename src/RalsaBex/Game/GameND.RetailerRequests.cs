/*
 * Runs the retailer's ticket lookups and sign-out against the back-end service from this form,
 * using the shared session request object as the JSON body of every POST. The ticket lookup makes
 * two calls in order: the summary call fills TicketData, and the TicketID of its first list entry
 * then builds the details path, and both answers are printed again as a duplicate. Each call
 * makes its own HttpClient with the configured timeout, base address and JSON Accept header. Any non-OK status shows ErrorMsgBox modally, then closes
 * and disposes the form. Every request clears isApiCallInProgress in its finally block, whatever
 * the outcome.
 */
using System.Windows.Forms;
using Static;
using Newtonsoft.Json;
using System.Text;
using Models;
using RalsaBex.Forms;
using System;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;

namespace RalsaBex.Game
{
    public partial class GameND : Form
    {
        private async Task ReprintLastTicket(int TicketID)
        {
            try
            {
                Models.RetailerTicketList_Response TicketData;
                // Both a non-empty AuthToken and a non-null RetailerID are required; without them
                // no request is sent and the method returns without showing anything.
                if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
                {
                    // Starts as an empty response object, so TicketData is only replaced when the
                    // summary call returns OK with Status true.
                    TicketData = new Models.RetailerTicketList_Response();
                    // The session object is serialized once here, and the same content is posted
                    // to both the summary and the details endpoints.
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                    // TicketID fills the template's {0} placeholder, so a TicketID of 42 turns {0}
                    // into 42 in the relative path.
                    string path = string.Format(Static_ServiceVariable.ServiceURL_RetailerTicketInfoByID, TicketID.ToString());
                    using (HttpClient httpClient = new HttpClient())
                    {
                        // ServiceRequestTimeout is read as seconds, and a request that runs longer
                        // raises an exception, which the catch below shows as a message box.
                        httpClient.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                        // The relative path built above is resolved against this base address when
                        // the POST is sent.
                        httpClient.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                        try
                        {
                            //Make the API call...
                            HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(path, stringContent);

                            //Success...
                            if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                            {
                                //Extract return data...
                                string strData = await httpResponseMessage.Content.ReadAsStringAsync();
                                // The body becomes a ticket list response, and the details call
                                // below reads its datalist.
                                Models.RetailerTicketList_Response? retData = JsonConvert.DeserializeObject<Models.RetailerTicketList_Response>(strData);
                                // Both a parsed object and a true Status are needed to accept the
                                // result, so an HTTP 200 can still be treated as a failure.
                                if (retData != null && retData.Status)
                                {
                                    TicketData = retData;
                                }
                                else
                                {
                                    // When the body does not parse, retData is null and the box
                                    // opens with no text.
                                    MessageBox.Show(retData?.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else //Failure...
                            {
                                // Only status 200 counts as success, so any other code, including
                                // other 2xx codes, lands here, and the code name becomes the
                                // dialog's detail text.
                                this.Invoke(new Action(() =>
                                {
                                    ErrorMsgBox frmError = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, httpResponseMessage.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                                    // ShowDialog blocks until the user dismisses the error, and only
                                    // then is the form closed and disposed.
                                    frmError.ShowDialog(this); this.Close(); this.Dispose();
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Runs on success, failure and exception alike, so the flag never
                            // stays set after this request.
                            isApiCallInProgress = false;
                        }
                    }
                    // A summary that failed or found no ticket has nothing to reprint; its failure
                    // has been shown already.
                    if (TicketData.datalist == null || TicketData.datalist.Count < 1)
                        return;
                    // The details path takes the first ticket in the summary's datalist, not the
                    // TicketID that was passed in.
                    path = string.Format(Static_ServiceVariable.ServiceURL_RetailerTicketDetails, TicketData.datalist[0].TicketID.ToString());
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                        httpClient.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                        try
                        {
                            //Make the API call...
                            HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(path, stringContent);

                            //Success...
                            if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                            {
                                //Extract return data...
                                string strData = await httpResponseMessage.Content.ReadAsStringAsync();
                                // The details body is parsed into its own response type, and
                                // Status gates acceptance exactly as in the summary step.
                                Models.RetailerTicketDetails_Response? retData = JsonConvert.DeserializeObject<Models.RetailerTicketDetails_Response>(strData);
                                if (retData != null && retData.Status)
                                {
                                    // Invoke hands the reprint to the form's UI thread.
                                    this.Invoke(new Action(() =>
                                    {
                                        RePrintTicket(TicketData, retData);
                                    }));

                                }
                                else
                                {
                                    // As in the summary step, a failed Status or an unparsable
                                    // body shows the service's message, or an empty box.
                                    MessageBox.Show(retData?.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                            else //Failure...
                            {
                                // Same handling as the summary failure: the modal error comes
                                // first, then the form is closed and disposed.
                                this.Invoke(new Action(() =>
                                {
                                    ErrorMsgBox frmError = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, httpResponseMessage.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                                    frmError.ShowDialog(this); this.Close(); this.Dispose();
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the details POST or its parsing stop here, so the
                            // outer catch does not see them.
                            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Clears the flag again after the second request, whatever its result.
                            isApiCallInProgress = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches what the inner blocks do not, such as building the request content
                // before the first request starts.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private async Task RetailerApiLogout()
        {
            try
            {
                // Uses the same session guard as the ticket lookup, so with no token or retailer
                // the sign-out sends nothing and the form stays open.
                if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request?.RetailerID != null)
                {

                    // The logout body is the whole session request, sent as JSON like the ticket
                    // calls.
                    StringContent stringContent = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                    string path = Static_ServiceVariable.ServiceURL_RetailerLogout;
                    using (HttpClient httpClient = new HttpClient())
                    {
                        httpClient.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                        httpClient.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                        httpClient.DefaultRequestHeaders.Accept.Clear();
                        httpClient.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                        try
                        {
                            //Make the API call...
                            HttpResponseMessage httpResponseMessage = await httpClient.PostAsync(path, stringContent);

                            //Success...
                            if (httpResponseMessage.StatusCode == HttpStatusCode.OK)
                            {
                                //Extract return data...
                                string strData = await httpResponseMessage.Content.ReadAsStringAsync();
                                // Only the shared Status and Message fields are read, so the body
                                // is parsed as the base response type.
                                Models.ResponseBase? retData = JsonConvert.DeserializeObject<Models.ResponseBase>(strData);
                                // When Status is false, nothing is cleared, no message is shown
                                // and the form stays open.
                                if (retData != null && retData.Status)
                                {
                                    // Retailer data is cleared and the token emptied before the
                                    // form closes, so any later call hits the session guard and
                                    // sends nothing.
                                    Static_RuntimeVariable.Retailer_Data_clear();
                                    Static_RuntimeVariable.Common_Request.AuthToken = string.Empty;
                                    // Closing and disposing are marshalled onto the form's UI
                                    // thread through Invoke.
                                    this.Invoke(new Action(() =>
                                    {
                                        this.Close(); this.Dispose();
                                    }));
                                }
                            }
                            else //Failure...
                            {
                                // A non-OK status shows the error with the Reload tag, then closes
                                // and disposes the form without clearing the session.
                                this.Invoke(new Action(() =>
                                {
                                    ErrorMsgBox frmError = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, httpResponseMessage.StatusCode.ToString(), "Reload", Common.ErrorCategory.Ethernet);
                                    frmError.ShowDialog(this); this.Close(); this.Dispose();
                                }));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Exceptions from the logout POST or parsing are shown here, and the
                            // session is left as it was.
                            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        finally
                        {
                            // Clears the in-progress flag once the logout request finishes,
                            // whatever the outcome.
                            isApiCallInProgress = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner try, such as reading Common_Request or
                // building the request content.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
