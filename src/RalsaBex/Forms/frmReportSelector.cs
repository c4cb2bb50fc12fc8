/*
 * Lets the retailer pick one of three reports (ticket list, sale report, point log) with its
 * dates and show it in a grid. Pressing OK posts the shared request object to the chosen report's
 * endpoint on a worker thread; the ticket list and point log use the From date, the sale report
 * uses From and To, and the ticket list also sends the unclaimed-only flag. The returned datalist
 * is turned into a DataTable with ToDataTable and bound to the grid through Invoke. Any failure
 * (non-200 status, Status false, no body, or an exception) shows that report's failure text.
 */
using Models;
using Newtonsoft.Json;
using Static;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RalsaBex.Forms
{
    public partial class frmReportSelector : Form
    {
        /// <summary>
        /// Blocks a new OK press from starting a request while another is still running.
        /// </summary>
        bool isApiCallInProgress = false;

        public frmReportSelector()
        {
            InitializeComponent();
            dtFromDate.Value = DateTime.Now;
            dtToDate.Value = DateTime.Now;
            // Raises comboReport_SelectedIndexChanged, which enables the inputs of the first
            // report.
            comboReport.SelectedIndex = 0;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (isApiCallInProgress)
                return;

            // Requests are sent only when an auth token exists, as in the other forms.
            if (Static_RuntimeVariable.Common_Request == null
                || string.IsNullOrEmpty(Static_RuntimeVariable.Common_Request.AuthToken))
                return;

            // Control values are read here on the UI thread, not in the worker.
            string fromDate = dtFromDate.Value.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            string toDate = dtToDate.Value.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            bool unclaimOnly = chkUnclaimOnly.Checked;

            Func<Task> load;
            switch (comboReport.SelectedIndex)
            {
                case 0:
                    load = () => LoadReport(string.Format(Static_ServiceVariable.ServiceURL_RetailerTicketList, fromDate, unclaimOnly),
                        Static_FixedVariable.Message_TicketDataLoad, (RetailerTicketList_Response r) => r.datalist);
                    break;
                case 1:
                    load = () => LoadReport(string.Format(Static_ServiceVariable.ServiceURL_RetailerSaleReport, fromDate, toDate),
                        Static_FixedVariable.Message_UnableToCollectReport, (RetailerSaleReport_Response r) => r.datalist);
                    break;
                case 2:
                    load = () => LoadReport(string.Format(Static_ServiceVariable.ServiceURL_PointLogList, fromDate),
                        Static_FixedVariable.Message_PointLogLoad, (PointLogList_Response r) => r.datalist);
                    break;
                default:
                    return;
            }

            isApiCallInProgress = true;
            // Clears the previous report so it is not mistaken for the one being fetched.
            gridReport.DataSource = null;
            Task.Run(load);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
            this.Dispose();
        }

        /// <summary>
        /// Only the ticket list uses the unclaimed-only flag and only the sale report uses the To
        /// date.
        /// </summary>
        private void comboReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            chkUnclaimOnly.Enabled = comboReport.SelectedIndex == 0;
            dtToDate.Enabled = comboReport.SelectedIndex == 1;
        }

        /// <summary>
        /// Posts the shared request to url and binds the list picked out of the response to the
        /// grid. On any failure shows failText, followed by the service message, status code or
        /// exception message when there is one.
        /// </summary>
        private async Task LoadReport<TResponse, TItem>(string url, string failText, Func<TResponse, List<TItem>?> getList)
            where TResponse : ResponseBase
        {
            var jsonData = new StringContent(JsonConvert.SerializeObject(Static_RuntimeVariable.Common_Request), Encoding.UTF8, "application/json");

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
                        TResponse? jsonResult = JsonConvert.DeserializeObject<TResponse>(jsonResponse);

                        if (jsonResult != null && jsonResult.Status)
                        {
                            // A missing list shows an empty grid with the report's columns.
                            var table = (getList(jsonResult) ?? new List<TItem>()).ToDataTable();

                            this.Invoke((MethodInvoker)(() =>
                            {
                                gridReport.DataSource = table;
                            }));
                        }
                        else
                        {
                            ShowFailure(failText, jsonResult?.Message);
                        }
                    }
                    else
                    {
                        ShowFailure(failText, response.StatusCode.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Also catches a timeout once ServiceRequestTimeout seconds pass.
                    ShowFailure(failText, ex.Message);
                }
                finally
                {
                    isApiCallInProgress = false;
                }
            }
        }

        /// <summary>
        /// Shows the failure text on the UI thread, unless the form was closed meanwhile.
        /// </summary>
        private void ShowFailure(string failText, string? detail)
        {
            if (this.IsDisposed)
                return;

            string text = string.IsNullOrEmpty(detail) ? failText : failText + Environment.NewLine + detail;
            this.Invoke((MethodInvoker)(() =>
            {
                MessageBox.Show(this, text, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }));
        }
    }
}
