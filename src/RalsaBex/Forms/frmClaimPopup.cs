/*
 * Looks up one ticket on the back-office service when the popup loads, then, depending on the mode
 * given to the constructor, asks to claim its winnings, claims it at once, or cancels it. All
 * three service calls post the shared Common_Request as JSON to a URL built from a template and
 * the ticket ID, each through a new HttpClient, and do nothing unless an auth token and retailer
 * ID are present. Claim and cancel run on a pool thread through Task.Run and use Invoke to update
 * the retailer's shared balance and the popup. The Show methods swap which buttons are visible,
 * and No and Ok both close and dispose the form.
 */
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using static RalsaBex.Services.UtilityHelper;

namespace RalsaBex.Forms
{
    public partial class frmClaimPopup : Form
    {
        /// <summary>
        /// Receipt-style text for a finished cancel: {0} is the ticket ID and {1} the amount, which
        /// appears twice, once beside the ID and once on the Amount line.
        /// </summary>
        string CancelMsg
        = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~" + Environment.NewLine
        + "Following transaction cancelled & credited" + Environment.NewLine
        + "{0}:                              {1}" + Environment.NewLine + Environment.NewLine + Environment.NewLine
        + "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~" + Environment.NewLine + Environment.NewLine
        + "                         Amount : {1}";

        /// <summary>
        /// Claim prompt: showClaimMsg fills {0} with the win points divided by 90 and {1} with the
        /// raw win points.
        /// </summary>
        string ClaimMsg
        = "You Got {0} Silver Coin Points {1}" + Environment.NewLine + Environment.NewLine
        + "Do you want Continue.?";

        /// <summary>
        /// Set once by the constructor and used by every service call and by the Yes button.
        /// </summary>
        int _ticketID;

        /// <summary>
        /// Set by btnYes_Click and cleared in ClaimTicket's finally block, so repeated Yes presses
        /// during a claim start no second request.
        /// </summary>
        bool isApiCallInProgress = false;

        /// <summary>
        /// Used only by ClaimTicket to print the receipt after a successful claim.
        /// </summary>
        WinPrinting.WinPrint printerController = new WinPrinting.WinPrint();

        /// <summary>
        /// Read once in frmClaimPopup_Load to choose between the claim and cancel paths.
        /// </summary>
        PopupMode _mode;
        public frmClaimPopup(PopupMode mode, int ticketID)
        {
            InitializeComponent();
            _mode = mode;
            _ticketID = ticketID;
            // Until the lookup in frmClaimPopup_Load finishes, only Ok shows, so the user can
            // close the popup while it waits.
            btnYes.Visible = false;
            btnNo.Visible = false;
            btnOk.Visible = true;

        }


        /// <summary>
        /// Shows a single dismiss button by reusing btnNo relabelled "Ok", whose click closes the
        /// form just as btnOk does.
        /// </summary>
        void ShowBasicMessage(string message)
        {
            btnYes.Enabled = false;
            btnYes.Visible = false;
            btnNo.Enabled = true;
            btnNo.Visible = true;
            btnOk.Enabled = false;
            btnOk.Visible = false;
            // The other Show methods set this text back to "No", since btnNo is shared between the
            // prompt and the plain message.
            btnNo.Text = "Ok";
            lblMessage.Text = message;
        }

        /// <summary>
        /// Final state after a successful cancel: only btnOk remains, and the label shows the ID
        /// and the amount passed in by the caller.
        /// </summary>
        void ShowCancelMsg(int ticketID, decimal cancelPoint)
        {
            btnYes.Enabled = false;
            btnYes.Visible = false;
            btnNo.Enabled = false;
            btnNo.Visible = false;
            btnOk.Enabled = true;
            btnOk.Visible = true;
            btnNo.Text = "No";
            lblMessage.Text = string.Format(CancelMsg, ticketID, cancelPoint);
        }

        /// <summary>
        /// Puts the popup in prompt state with Yes and No; Yes then runs ClaimTicket.
        /// </summary>
        void showClaimMsg(int ticketID, decimal point)
        {
            btnYes.Enabled = true;
            btnYes.Visible = true;
            btnNo.Enabled = true;
            btnNo.Visible = true;
            btnOk.Enabled = false;
            btnOk.Visible = false;
            btnNo.Text = "No";
            // Example: point 900 gives 900 / 90 = 10, so the text reads "You Got 10 Silver Coin
            // Points 900".
            lblMessage.Text = string.Format(ClaimMsg, point / 90, point);
        }

        /// <summary>
        /// Runs on the UI thread when the form loads; the awaited lookup decides what the popup
        /// shows.
        /// </summary>
        async private void frmClaimPopup_Load(object sender, EventArgs e)
        {
            Models.RetailerTicketList_Response ticketData;
            try
            {
                ticketData = await TicketInfoFromServer(_ticketID);
            }
            catch (Exception ex)
            {
                // An unreachable service or a timeout is shown as ClaimTicket and CancelTicket
                // show theirs; Ok still closes the popup.
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Ok closed the popup while the lookup ran, so nothing is claimed or cancelled.
            if (IsDisposed)
                return;

            // A null result (missing auth, non-OK status) and an empty datalist both end in the
            // wrong-ticket message, and only the first entry is read after this.
            if (ticketData == null || ticketData.datalist.Count < 1)
            {
                ShowBasicMessage(Static.Static_FixedVariable.WrongTicket);
                return;
            }

            switch (_mode)
            {
                case PopupMode.ClaimPopup:
                    // Prompts only when win points exceed the points already claimed: WinPoint 500
                    // with ClaimPoint 0 shows the prompt, while WinPoint 0 with ClaimPoint 0 goes
                    // straight to a claim request.
                    if (ticketData.datalist[0].WinPoint > ticketData.datalist[0].ClaimPoint)
                    {
                        showClaimMsg(ticketData.datalist[0].TicketID, ticketData.datalist[0].WinPoint);
                    }
                    else
                    {
                        await Task.Run(() => { ClaimTicket(_ticketID); });
                    }
                    break;
                case PopupMode.CancelPopup:
                    // The sale points from the lookup, not a value from the cancel response,
                    // become the amount shown in the cancel receipt.
                    await Task.Run(() => { CancelTicket(_ticketID, ticketData.datalist[0].SalePoint); });
                    break;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// The designer makes this the form's AcceptButton, so Enter can trigger it as well as a
        /// click.
        /// </summary>
        private async void btnYes_Click(object sender, EventArgs e)
        {
            if (isApiCallInProgress) return;
            isApiCallInProgress = true;
            await Task.Run(() => { ClaimTicket(_ticketID); });
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Runs on a pool thread, so every change to controls inside the OK-response path goes
        /// through Invoke.
        /// </summary>
        private async Task ClaimTicket(int TicketID)
        {
            if (!string.IsNullOrEmpty(Static.Static_RuntimeVariable.Common_Request.AuthToken) && Static.Static_RuntimeVariable.Common_Request?.RetailerID != null)
            {
                StringContent PostData = new StringContent(JsonConvert.SerializeObject(Static.Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                // The URL template takes the ticket ID and the retailer's AutoClaim setting.
                var ServiceURL = String.Format(Static.Static_ServiceVariable.ServiceURL_TicketClaim, TicketID.ToString(), Static.Static_RuntimeVariable.Retailer_Data.AutoClaim);
                using (HttpClient client = new HttpClient())
                {
                    // A new client per call, with the configured timeout in seconds, a base
                    // address the relative ServiceURL resolves against, and a JSON Accept header.
                    client.Timeout = TimeSpan.FromSeconds(Static.Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static.Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    try
                    {
                        try
                        {
                            using (HttpResponseMessage result = await client.PostAsync(ServiceURL, PostData))
                            {
                                if (result.StatusCode == HttpStatusCode.OK)
                                {
                                    var stringData = await result.Content.ReadAsStringAsync();
                                    var ReturnData = JsonConvert.DeserializeObject<Models.TicketClaim_Response>(stringData);

                                    if (ReturnData != null)
                                    {
                                        this.Invoke(new Action(() =>
                                        {
                                            // The shared balance is updated whenever the service
                                            // replies, whether or not the claim went through.
                                            Static.Static_RuntimeVariable.Retailer_Data.Balance = ReturnData.Balance;
                                            if (ReturnData.IsClaimed)
                                            {
                                                try
                                                {
                                                    // ClaimTime is parsed with DateTime.Parse under the
                                                    // current culture; if parsing or printing throws,
                                                    // the popup stays open and says that the claim went
                                                    // through and why no receipt printed.
                                                    printerController.PrintClaim(Static.Static_RuntimeVariable.Retailer_Data.Code, TicketID, ReturnData.ClaimAmt, DateTime.Parse(ReturnData.ClaimTime));
                                                    this.Close();
                                                    this.Dispose();
                                                }
                                                catch (Exception ex) { ShowBasicMessage(Static.Static_FixedVariable.Message_ClaimSuccedded + Environment.NewLine + ex.Message); };
                                            }
                                            else
                                            {
                                                ShowBasicMessage(ReturnData.Message);
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        this.Invoke(new Action(() => ShowBasicMessage(Static.Static_FixedVariable.Message_TicketClaimError)));
                                    }
                                }
                                else
                                {
                                    // A non-OK status gives a network-issue message box and leaves
                                    // the popup as it was.
                                    MessageBox.Show(Static.Static_FixedVariable.Error_Code_NetworkIssue, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    finally
                    {
                        // Clears the flag on success, on a service refusal and on an exception, so
                        // Yes works again afterwards.
                        isApiCallInProgress = false;
                    }
                }
            }
        }
        /// <summary>
        /// Same request pattern as ClaimTicket but with no in-progress flag; it is started only
        /// from frmClaimPopup_Load.
        /// </summary>
        private async Task CancelTicket(int TicketID, decimal cancelPoint)
        {
            if (!string.IsNullOrEmpty(Static.Static_RuntimeVariable.Common_Request.AuthToken) && Static.Static_RuntimeVariable.Common_Request?.RetailerID != null)
            {
                StringContent PostData = new StringContent(JsonConvert.SerializeObject(Static.Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                var ServiceURL = String.Format(Static.Static_ServiceVariable.ServiceURL_TicketCancel, TicketID.ToString());
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(Static.Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static.Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    try
                    {
                        using (HttpResponseMessage result = await client.PostAsync(ServiceURL, PostData))
                        {
                            if (result.StatusCode == HttpStatusCode.OK)
                            {
                                var stringData = await result.Content.ReadAsStringAsync();
                                var ReturnData = JsonConvert.DeserializeObject<Models.TicketClaim_Response>(stringData);

                                if (ReturnData != null)
                                {
                                    this.Invoke(new Action(() =>
                                    {
                                        // As with claims, the balance from the response is stored
                                        // even when the cancel is refused.
                                        Static.Static_RuntimeVariable.Retailer_Data.Balance = ReturnData.Balance;
                                        if (ReturnData.IsCancelled)
                                        {
                                            // On success the popup switches to the cancel receipt,
                                            // with btnOk to close it.
                                            ShowCancelMsg(TicketID, cancelPoint);
                                        }
                                        else
                                        {
                                            ShowBasicMessage(ReturnData.Message);
                                        }
                                    }));
                                }
                                else
                                {
                                    this.Invoke(new Action(() => ShowBasicMessage(Static.Static_FixedVariable.Message_TicketCancelError)));
                                }
                            }
                            else
                            {
                                // Unlike ClaimTicket, a non-OK status here is shown in the popup's
                                // label instead of a message box.
                                this.Invoke(new Action(() => ShowBasicMessage(Static.Static_FixedVariable.Error_Code_NetworkIssue)));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the deserialized ticket list, or null when auth data is missing or the status is
        /// not OK; the request has no try/catch here, frmClaimPopup_Load catches its failure.
        /// </summary>
        private async Task<Models.RetailerTicketList_Response> TicketInfoFromServer(int TicketID)
        {
            if (!string.IsNullOrEmpty(Static.Static_RuntimeVariable.Common_Request.AuthToken) && Static.Static_RuntimeVariable.Common_Request?.RetailerID != null)
            {
                StringContent PostData = new StringContent(JsonConvert.SerializeObject(Static.Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                var ServiceURL = String.Format(Static.Static_ServiceVariable.ServiceURL_RetailerTicketInfoByID, TicketID.ToString());
                using (HttpClient client = new HttpClient())
                {
                    client.Timeout = TimeSpan.FromSeconds(Static.Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static.Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                    using (HttpResponseMessage result = await client.PostAsync(ServiceURL, PostData))
                    {
                        if (result.StatusCode == HttpStatusCode.OK)
                        {
                            var stringData = await result.Content.ReadAsStringAsync();
                            // frmClaimPopup_Load checks the result for null and an empty datalist.
                            return JsonConvert.DeserializeObject<Models.RetailerTicketList_Response>(stringData);
                        }
                        else
                        {
                            return null;
                        }
                    }
                }
            }
            return null;
        }


    }
}
