/*
 * Handles the server side of the game screen: loading draw and result data into the form's shared
 * fields, posting and printing a sale, reprinting a ticket, and checking the session. Loading
 * stores draws in _AllDrawData and results in _OldResultList, then refreshes the grids and starts
 * the draw timer before the UI is unlocked. Every network method builds its own HttpClient with
 * the configured base address, timeout and JSON Accept header, posts a JSON body, and acts only on
 * HTTP 200 with a true Status. Work that changes the screen after an await is sent through Invoke.
 * A non-200 reply to a result request or ticket post shows an error dialog and closes the form.
 */
using RalsaBex.Controls;
using RalsaBex.Forms;
using Models;
using Newtonsoft.Json;
using Static;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinPrinting;

namespace RalsaBex.Game
{
    public partial class GameND : Form
    {
        private static int MG_ColCount = 11;
        private static int MG_RowCount = 12;

        /// <summary>
        /// Close comes before Dispose, and nothing on this form should be used after this call
        /// because its controls have been released.
        /// </summary>
        private void CloseForm()
        {
            Close();
            Dispose();
        }

        #region FORM_DB_load
        private async Task LoadGameDetailsFromServer(bool FirstTimeRun)
        {
            GetGameDetails_Response? gameTypeData = await GetGameDetails(FirstTimeRun);
            // A failed request has already told the user and closed the screen.
            if (gameTypeData == null)
                return;
            _GameTypeData = gameTypeData;
            _OldResultList = gameTypeData.OldResultList;

            if (FirstTimeRun)
            {
                // The load is awaited, so the focus step below runs only after the draw list,
                // grids and timer are set up.
                await Task.Run(() => LoadAllDrawFromServer());
            }

            // This requires at least one entry in _PlacedItemList. On an empty list,
            // FirstOrDefault returns a default pair with a null Value.
            Invoke(new Action(() => _PlacedItemList.FirstOrDefault().Value.FocusQuantity()));
        }
        private async Task LoadAllDrawFromServer()
        {
            DrawTimeList_Response? drawData = await GetDrawTimeList();
            if (drawData == null)
                return;

            _AllDrawData = drawData.Datalist;
            Invoke(new Action(() =>
            {
                RefreshOldResultGrid();
                RefreshDrawData();
                StartDrawTimer();
                // This reuses the Clear button handler, with a null sender, to reset the entry
                // area for the newly loaded draw.
                btnClear_Click(null, EventArgs.Empty);
            }));

            // _LockUI is cleared last, so input stays blocked until the draws, grids and timer are
            // all ready.
            _LockUI = false;
        }
        private async Task LoadOldResultFromServer()
        {
            try
            {
                GetRecentResult_Response? recentResult = await GetRecentResult();
                if (recentResult == null)
                    return;

                _OldResultList = recentResult.datalist;
                Invoke(new Action(RefreshOldResultGrid));

            }
            catch (Exception ex)
            {
                // A failure is shown in an ErrorMsgBox owned by this form under the Unknown
                // category and is not passed on to the caller.
                ErrorMsgBox dialog = new ErrorMsgBox(Static_FixedVariable.Error_Code_System_Bug, ex.Message, "Unknown Error", Common.ErrorCategory.Unknown);
                dialog.ShowDialog(this);
            }
        }
        private async Task GetResultFromServer()
        {
            // The request is sent only when the session holds an auth token. Otherwise the method
            // returns without contacting the server.
            if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request is not null)
            {
                // The retailer credentials and the ShowAllDraw flag come from the session. The
                // game and game type come from _LastDrawData, so the result asked for belongs to
                // that draw and not to _CurrentDrawData.
                Common_Request common_Request = new Common_Request()
                {
                    GameID = _LastDrawData.GameID,
                    GameTypeID = _LastDrawData.GameTypeID,
                    RetailerID = Static_RuntimeVariable.Common_Request.RetailerID,
                    AccessCode = Static_RuntimeVariable.Common_Request.AccessCode,
                    AuthToken = Static_RuntimeVariable.Common_Request.AuthToken,
                    ShowAllDraw = Static_RuntimeVariable.Common_Request.ShowAllDraw,
                };
                StringContent stringContent = new StringContent(JsonConvert.SerializeObject(common_Request), Encoding.UTF8, "application/json");
                string url = Static_ServiceVariable.ServiceURL_GetResult;

                using HttpClient client = new HttpClient();
                try
                {
                    // The client lives only for this call, and the using declaration disposes it
                    // when the method ends.
                    client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    HttpResponseMessage response = await client.PostAsync(url, stringContent);

                    // Only a status of exactly 200 counts as success. Any other code, including
                    // other 2xx codes, takes the error path.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        GetResult_Response ReturnData;
                        string output = await response.Content.ReadAsStringAsync();
                        ReturnData = JsonConvert.DeserializeObject<GetResult_Response>(output);
                        // A null body or a false Status is ignored, with no message and no
                        // animation.
                        if (ReturnData != null && ReturnData.Status)
                            Invoke(new Action(() =>
                            {
                                // Invoke runs this on the form's UI thread. The server time is
                                // stored before the animation starts, so ShowResultAnimation
                                // receives the refreshed time.
                                _GameTypeData.CurrentTime = ReturnData.CurrentTime;
                                ShowResultAnimation(ReturnData.Result, _GameTypeData.CurrentTime, _LastDrawData.DrawName);
                            }));
                    }
                    else
                    {
                        // The dialog reuses the "Login" title and the Ethernet category. The form
                        // then closes and disposes itself, which ends the game screen.
                        Invoke(new Action(() =>
                        {
                            ErrorMsgBox dialog = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Login", Common.ErrorCategory.Ethernet);
                            dialog.ShowDialog(this);
                            Close();
                            Dispose();
                        }));
                    }

                }
                catch (Exception ex)
                {
                    // Exceptions, including a timeout, which HttpClient reports as
                    // TaskCanceledException, are shown as a plain message box while the form stays
                    // open.
                    MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// Handles a ticket the service sold (PostTicketToServer hands it on, on the UI thread).
        /// </summary>
        private void HandleSoldTicket(TicketPost_Request ticketData, TicketPost_Response ReturnData)
        {
            // The ticket ID and new balance are stored in the shared runtime state.
            // The entry area is cleared before printing starts, so the screen resets
            // whatever happens while printing.
            Static_RuntimeVariable.LastTicketID = ReturnData.TicketID;
            Static_RuntimeVariable.Retailer_Data.Balance = ReturnData.Balance;
            RefreshBalance();
            btnClear_Click(this, null);
            try
            {
                // The draw name is looked up by the GameID the server returns, but the
                // printed game ID and draw time come from _CurrentDrawData.
                string drawName = _AllDrawData.Where(x => x.GameID == ReturnData.GameID).FirstOrDefault().DrawName;
                // Printing happens only when at least one printer is installed. Lines
                // are sorted by Item as text, so "10" sorts before "9", and each is
                // prefixed with "NR".
                if (PrinterSettings.InstalledPrinters.Count > 0)
                    printerController.PrintTicket(Static_BrandVariable.PrintedBrand, Static_RuntimeVariable.Retailer_Data.Code, _CurrentDrawData.GameID,
                    _CurrentDrawData.DrawTime, ReturnData.TicketTime, ticketData.TotalAmount, ticketData.Details
                    .OrderBy(x => x.Item)
                    .Select(x => new PrintItems() { Item = "NR" + x.Item, Point = x.Point.ToString(), Qnty = x.Qnty.ToString() })
                    .ToList(), ReturnData.TicketID.ToString(), string.Empty, false, true, ticketData.Details.Sum(x => x.Qnty),
                    drawName);
                else MessageBox.Show("No printer installed.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The header fields of the reprint come from the first entry of the ticket list. Its item
        /// lines come from the details list. ReprintLastTicket hands both on, on the UI thread.
        /// </summary>
        private void RePrintTicket(RetailerTicketList_Response TicketData, RetailerTicketDetails_Response ReturnData)
        {
            // An empty ticket list means nothing is done.
            if (TicketData.datalist.Count > 0)
            {
                try
                {
                    // Printing is skipped when the details list is null or empty.
                    if (ReturnData.datalist != null && ReturnData.datalist.Count > 0)
                    {
                        try
                        {
                            List<PrintItems> PrintItems = ReturnData.datalist
                                .Select(x => new PrintItems()
                                {
                                    Item = "NR" + x.Item,
                                    Qnty = x.Qnty.ToString(),
                                    Point = x.Point.ToString()
                                }).ToList();
                            // The draw name is matched by the first ticket's GameID in
                            // _AllDrawData.
                            string drawName = _AllDrawData.Where(x => x.GameID == TicketData.datalist[0].GameID).FirstOrDefault().DrawName;
                            // This call differs from the one in HandleSoldTicket in the fixed brand
                            // text, the first boolean argument (true here, false there), the
                            // amount taken from SalePoint, and the quantity total, which is
                            // converted from the detail sum with Convert.ToDecimal.
                            if (PrinterSettings.InstalledPrinters.Count > 0)
                                printerController.PrintTicket("SAMPLE BRAND-NR", Static_RuntimeVariable.Retailer_Data.Code, TicketData.datalist[0].GameID,
                                TicketData.datalist[0].DrawTime, TicketData.datalist[0].TicketTime, TicketData.datalist[0].SalePoint, PrintItems, TicketData.datalist[0].TicketID.ToString(),
                                string.Empty, true, true, Convert.ToDecimal(ReturnData.datalist.Sum(x => x.Qnty)), drawName);
                            else MessageBox.Show("No printer installed.", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        private async Task CheckSessionOnServer()
        {
            // As in GetResultFromServer, nothing is sent unless the session has an auth token.
            if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken) && Static_RuntimeVariable.Common_Request is not null)
            {
                // The whole session request object is serialized as the body, so every field it
                // carries is sent to the AuthTokenHit service.
                StringContent stringContent = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                string url = Static_ServiceVariable.ServiceURL_AuthTokenHit;

                using HttpClient client = new HttpClient();
                try
                {
                    client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                    client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                    client.DefaultRequestHeaders.Accept.Clear();
                    client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                    HttpResponseMessage response = await client.PostAsync(url, stringContent);

                    // Unlike the result and ticket requests, a non-200 status here is ignored
                    // without a dialog and without closing the form.
                    if (response.StatusCode == HttpStatusCode.OK)
                    {
                        RetailerLogin_Response ReturnData;
                        string output = await response.Content.ReadAsStringAsync();
                        ReturnData = JsonConvert.DeserializeObject<RetailerLogin_Response>(output);
                        if (ReturnData != null && ReturnData.Status)
                            Invoke(new Action(() => 
                            {
                                // When the server reports the account as inactive, an error dialog
                                // is shown, the retailer data is cleared, and the form closes and
                                // disposes itself.
                                if (!ReturnData.Common_Active)
                                {
                                    ErrorMsgBox dialog = new ErrorMsgBox(Static_FixedVariable.Error_Code_LoginProblem, string.Empty, "Login", Common.ErrorCategory.Ethernet);
                                    dialog.ShowDialog(this);
                                    Static_RuntimeVariable.Retailer_Data_clear();
                                    Close(); Dispose();
                                    return;
                                }
                                // The balance is refreshed only when the server's value differs.
                                // For example, a stored balance of 500 against a server value of
                                // 450 sets 450, shows the message and redraws the balance, while
                                // equal values leave everything as it is.
                                if (ReturnData.Common_Balance != Static_RuntimeVariable.Retailer_Data.Balance)
                                {
                                    Static_RuntimeVariable.Retailer_Data.Balance = ReturnData.Common_Balance;
                                    MessageBox.Show(Static_FixedVariable.Message_BalanceUpdated, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    RefreshBalance();
                                }
                            }));
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion FORM_DB_load
    }
}
