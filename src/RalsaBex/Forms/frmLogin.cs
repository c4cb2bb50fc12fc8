/*
 * Signs a retailer in: the code and password go to the service as a RetailerLogin_Request. On
 * success the reply becomes the session (Retailer_Data and the shared Common_Request) and the game
 * screen opens; this window hides until the game screen closes.
 */
using Models;
using Newtonsoft.Json;
using RalsaBex.Game;
using Static;
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace RalsaBex.Forms
{
    public partial class frmLogin : Form
    {
        public frmLogin()
        {
            InitializeComponent();
        }

        private async void btnLogin_Click(object? sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtCode.Text) || string.IsNullOrEmpty(txtPassword.Text))
            {
                lblMessage.Text = Static_FixedVariable.Error_Code_RequiredInput;
                return;
            }
            lblMessage.Text = Static_FixedVariable.Message_PleaseWait;
            btnLogin.Enabled = false;
            RetailerLogin_Request request = new RetailerLogin_Request()
            {
                AccessCode = Static_ServiceVariable.AccessCode,
                Code = txtCode.Text.Trim(),
                Password = txtPassword.Text,
            };
            StringContent content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            using HttpClient client = new HttpClient();
            try
            {
                client.Timeout = TimeSpan.FromSeconds(Static_ServiceVariable.ServiceRequestTimeout);
                client.BaseAddress = new Uri(Static_ServiceVariable.ServiceBaseURL);
                client.DefaultRequestHeaders.Accept.Clear();
                client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                HttpResponseMessage response = await client.PostAsync(Static_ServiceVariable.ServiceURL_RetailerLogin, content);
                RetailerLogin_Response? ReturnData = response.StatusCode == HttpStatusCode.OK
                    ? JsonConvert.DeserializeObject<RetailerLogin_Response>(await response.Content.ReadAsStringAsync())
                    : null;
                if (ReturnData != null && ReturnData.Status)
                    OpenGame(ReturnData);
                else
                    lblMessage.Text = Static_FixedVariable.Error_Code_InvalidCredential;
            }
            catch (Exception)
            {
                lblMessage.Text = Static_FixedVariable.Error_Code_ServerDisconnected;
            }
            finally
            {
                btnLogin.Enabled = true;
            }
        }

        /// <summary>
        /// Keeps the signed-in retailer as the session and shows the game screen in place of this
        /// window.
        /// </summary>
        private void OpenGame(RetailerLogin_Response retailer)
        {
            Static_RuntimeVariable.Retailer_Data = retailer;
            Static_RuntimeVariable.Common_Request.AuthToken = retailer.AuthToken;
            Static_RuntimeVariable.Common_Request.RetailerID = retailer.ID;
            Static_RuntimeVariable.Common_Request.ShowAllDraw = retailer.ShowAllDraw;
            lblMessage.Text = string.Empty;
            txtPassword.Clear();

            GameND game = new GameND();
            game.FormClosed += delegate { Show(); };
            game.Show();
            Hide();
        }
    }
}
