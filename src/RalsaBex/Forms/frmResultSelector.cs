/*
 * Lets a kiosk user pick a date and a draw, then fetch and show that draw's result. Changing the
 * date posts the shared request object to the draw-list endpoint on a worker thread and binds the
 * returned draws to the combo box. Pressing OK posts to the single-result endpoint for the chosen
 * draw ID and opens the result viewer. Both requests share the isApiCallInProgress flag, which is
 * set on the UI thread before work starts and reset in each request's finally block. Results reach
 * the controls through Invoke, because the requests run off the UI thread.
 */
using RalsaBex.Common;
using RalsaBex.Forms;
using Models;
using Newtonsoft.Json;
using Static;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalsaBex.Forms
{
    public partial class frmResultSelector : Form
    {
        /// <summary>
        /// Blocks a new date change or OK press from starting a request while another is still
        /// running.
        /// </summary>
        bool isApiCallInProgress = false;

        public frmResultSelector()
        {
            InitializeComponent();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // SelectedValue comes from the bound item's ID member, as set by ValueMember in the
            // designer.
            if (comboDrawName.SelectedValue == null)
                return;

            int drawID = 0;
            // On a non-numeric value TryParse leaves drawID at 0, so the check below ignores it,
            // just as it ignores a real ID of 0. For example, a value of 17 becomes "17" and then
            // 17.
            int.TryParse(comboDrawName.SelectedValue.ToString(), out drawID);

            if (drawID == 0)
                return;

            // Text is the displayed DrawName of the selected item, which the viewer uses as its
            // title data.
            string drawName = comboDrawName.Text;

            if (isApiCallInProgress)
                return;
            isApiCallInProgress = true;
            Task.Run(() => { LoadSingleResult(drawID, dtSelectedDate.Value.Date, drawName); });
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Runs once the window exists, so the draw list the request brings back can be shown
        /// through Invoke.
        /// </summary>
        private void frmResultSelector_Load(object sender, EventArgs e)
        {
            // The designer stores a different value and has already wired ValueChanged, so this
            // assignment raises dtSelectedDate_ValueChanged and loads today's draw list.
            dtSelectedDate.Value = DateTime.Now;
        }

        private async Task DrawNameLoad(int GameTypeID, DateTime DrawDate)
        {
            // Requests are sent only when an auth token and retailer ID exist. Otherwise the
            // method only clears the busy flag.
            if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken)
                && Static_RuntimeVariable.Common_Request != null
                && Static_RuntimeVariable.Common_Request.RetailerID != null)
            {

                var jsonData = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                // Fills the template with the game type ID and the date formatted as yyyy-MM-dd.
                // The body is the shared request object serialized as UTF-8 JSON.
                var url = string.Format(Static_ServiceVariable.ServiceURL_DrawNameList, GameTypeID, DrawDate.ToString("yyyy-MM-dd"));

                using (var client = new HttpClient())
                {
                    try
                    {
                        client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                        // The formatted url is relative and is resolved against this base address.
                        client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        var response = await client.PostAsync(url, jsonData);

                        // Only exactly 200 counts as success. Any other status shows a network
                        // error box and closes this selector.
                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // Read the response content
                            var jsonResponse = await response.Content.ReadAsStringAsync();

                            // Deserialize JSON to C# object
                            DrawNameList_Response jsonResult = JsonConvert.DeserializeObject<DrawNameList_Response>(jsonResponse);

                            if (jsonResult != null && jsonResult.Status)
                            {
                                // An empty list is bound as well, so the combo box no longer
                                // offers the draws of the date shown before.
                                var drawData = jsonResult.Datalist.ToList();

                                // Runs on a pool thread through Task.Run, so the binding must
                                // be marshalled to the UI thread.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    comboDrawName.DataSource = drawData;
                                    if (drawData.Count > 0)
                                    {
                                        comboDrawName.SelectedIndex = 0;
                                    }

                                }));
                            }
                            else
                            {
                                // Shown when Status is false. If deserialization returned null,
                                // the message text is null.
                                MessageBox.Show(jsonResult?.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else
                        {
                            this.Invoke((MethodInvoker)(() =>
                            {
                                var err = new ErrorMsgBox(Static_FixedVariable.Error_Code_NetworkIssue, response.StatusCode.ToString(), "Reload", ErrorCategory.Ethernet);
                                err.ShowDialog();
                                this.Close();
                            }));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Also catches a timeout once ServiceRequestTimeout seconds pass.
                        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        isApiCallInProgress = false;
                    }
                }
            }
            else
                isApiCallInProgress = false;
        }

        private async Task LoadSingleResult(int DrawID, DateTime DrawDate, string DrawName)
        {
            if (!string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken)
                && Static_RuntimeVariable.Common_Request != null
                && Static_RuntimeVariable.Common_Request.RetailerID != null)
            {

                var jsonData = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");
                // Only the draw ID goes into the URL. The date and name are passed straight to the
                // viewer.
                var url = string.Format(Static_ServiceVariable.ServiceURL_GetSingleResult, DrawID);

                using (var client = new HttpClient())
                {
                    try
                    {
                        client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                        client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                        client.DefaultRequestHeaders.Accept.Clear();
                        client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

                        var response = await client.PostAsync(url, jsonData);

                        if (response.StatusCode == System.Net.HttpStatusCode.OK)
                        {
                            // Read the response content
                            var jsonResponse = await response.Content.ReadAsStringAsync();

                            // Deserialize JSON to C# object
                            GetSingleResult_Response ReturnData = JsonConvert.DeserializeObject<GetSingleResult_Response>(jsonResponse);

                            // When the response is null or Status is false, nothing is shown and
                            // the method just ends.
                            if (ReturnData != null && ReturnData.Status)
                            {

                                // Invoke waits until the modal viewer closes, so the finally block
                                // and the flag reset run only after that. OK presses are ignored
                                // while the viewer is open.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    var frm = new frmResultViewer(ReturnData, DrawDate, DrawName);
                                    frm.ShowDialog(this);
                                }));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        isApiCallInProgress = false;
                    }
                }
            }
            else
                isApiCallInProgress = false;
        }

        /// <summary>
        /// Closes this selector whenever an error event with an ErrorCategory is delivered.
        /// </summary>
        void OnError(object sender, ErrorCategory e)
        {
            this.Close();
        }

        #region Change Event

        private async void dtSelectedDate_ValueChanged(object sender, EventArgs e)
        {
            if (isApiCallInProgress)
                return;
            isApiCallInProgress = true;
           // Sends the fixed game type ID 2 and the date part of the picker value, with the time
           // removed.
           await Task.Run(() => { DrawNameLoad(2, dtSelectedDate.Value.Date); });
        }
    }
    #endregion
}
