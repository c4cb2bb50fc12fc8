/*
 * Runs a number-draw betting screen: retailers enter quantities on one hundred two-digit number
 * cards and on row, column and cross cards, and the screen posts a ticket built from the number
 * cards only. Construction links each card to a lookup dictionary and to a position in
 * MovementGrid. Load then locks the UI, shows chip, balance and header, and fetches game details
 * on a worker thread. A one-second System.Timers timer advances a local copy of server time,
 * counts down to the current draw, switches to the next draw at zero, requests the result shortly
 * afterwards, and refreshes the auth token every forty ticks. Because the timer raises Elapsed off
 * the UI thread, it reaches controls through Invoke, while Buy, Last Receipt and Exit share the
 * isApiCallInProgress guard.
 */
using RalsaBex.Common;
using RalsaBex.Controls;
using RalsaBex.CustomControls.RJControls;
using RalsaBex.Forms;
using Static;
using Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using WinPrinting;
using static RalsaBex.Services.UtilityHelper;
using static Static.Static_FixedVariable;
using static Static.Static_RuntimeVariable;
using DrawListRes = Models.DrawTimeList_Response;
using GTypeRes = Models.GetGameDetails_Response;
using Timer = System.Timers.Timer;

namespace RalsaBex.Game
{
    public partial class GameND : Form
    {
        #region ==================== CONTROLS ====================
        /// <summary>
        /// Number cards keyed by their two-digit item, "00" to "99". These are the only cards that
        /// UpdateTotal sums and that btnBuy_Click sends as ticket Details.
        /// </summary>
        private Dictionary<string, PlayCards> _PlacedItemList = new Dictionary<string, PlayCards>();
        /// <summary>
        /// Row, column and cross cards keyed "R_n", "C_n" and "X_n". btnClear_Click zeroes them
        /// with the number cards, but nothing shown here adds them to totals or to a ticket.
        /// </summary>
        private Dictionary<string, PlayCards> _RowColItemList = new Dictionary<string, PlayCards>();
        private Keys currentKey;
        private bool keyPressed;
        /// <summary>
        /// Whole seconds from the local server time to the current draw, rounded down. The timer
        /// thread rewrites it every tick.
        /// </summary>
        private int _DrawCountDown = 0;
        private frmLoading? loadingForm;

        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private TableLayoutPanel tableLayoutPanel2;
        private DataGridView dataGridViewOldResult;
        private PictureBox pictureBox1;
        private Panel panel4;
        private Panel panel5;
        private Panel panel8;
        private Panel panel7;
        private Panel panel6;
        private RJButton btnStone;
        private Label label2;
        private Label lblDrawName;
        private Label lblLeftTime;
        private Label label4;
        private RJButton btnChip1;
        private RJButton btnChip2;
        private RJButton btnChip5;
        private Label lblGameSeries;
        private RJButton btnBuy;
        private RJButton btnClear;
        private RJButton btnCancelTicket;
        private RJButton btnLastReceipt;
        private RJButton btnExit;
        private RJButton btnHistory;
        private RJButton btnOldResult;
        private TextBox txtTotalQnty;
        private TextBox txtTotalPoint;
        private TextBox txtBarcode;
        private Label label3;
        private Label lblRetailerName;
        private Label lblRetailerBalance;
        private LightBulb lightBulb1;
        private AnalogClock analogClock1;
        private TableLayoutPanel tableLayoutPanel4;
        private Panel panel3;
        private System.Windows.Forms.Timer timerInternetLight;
        private TableLayoutPanel tableLayoutPanel3;
        private PlayCards playCards0;
        private Panel panel10;
        private Label label5;
        private PlayCards playCards1;
        private PlayCards playCards2;
        private PlayCards playCards3;
        private PlayCards playCards4;
        private PlayCards playCards5;
        private PlayCards playCards6;
        private PlayCards playCards7;
        private PlayCards playCards8;
        private PlayCards playCards9;
        private PlayCards playCards10;
        private PlayCards playCards11;
        private PlayCards playCards12;
        private PlayCards playCards13;
        private PlayCards playCards14;
        private PlayCards playCards15;
        private PlayCards playCards16;
        private PlayCards playCards17;
        private PlayCards playCards18;
        private PlayCards playCards19;
        private PlayCards playCards20;
        private PlayCards playCards21;
        private PlayCards playCards22;
        private PlayCards playCards23;
        private PlayCards playCards24;
        private PlayCards playCards25;
        private PlayCards playCards26;
        private PlayCards playCards27;
        private PlayCards playCards28;
        private PlayCards playCards29;
        private PlayCards playCards30;
        private PlayCards playCards31;
        private PlayCards playCards32;
        private PlayCards playCards33;
        private PlayCards playCards34;
        private PlayCards playCards35;
        private PlayCards playCards36;
        private PlayCards playCards37;
        private PlayCards playCards38;
        private PlayCards playCards39;
        private PlayCards playCards40;
        private PlayCards playCards41;
        private PlayCards playCards42;
        private PlayCards playCards43;
        private PlayCards playCards44;
        private PlayCards playCards45;
        private PlayCards playCards46;
        private PlayCards playCards47;
        private PlayCards playCards48;
        private PlayCards playCards49;
        private PlayCards playCards50;
        private PlayCards playCards51;
        private PlayCards playCards52;
        private PlayCards playCards53;
        private PlayCards playCards54;
        private PlayCards playCards55;
        private PlayCards playCards56;
        private PlayCards playCards57;
        private PlayCards playCards58;
        private PlayCards playCards59;
        private PlayCards playCards60;
        private PlayCards playCards61;
        private PlayCards playCards62;
        private PlayCards playCards63;
        private PlayCards playCards64;
        private PlayCards playCards65;
        private PlayCards playCards66;
        private PlayCards playCards67;
        private PlayCards playCards68;
        private PlayCards playCards69;
        private PlayCards playCards70;
        private PlayCards playCards71;
        private PlayCards playCards72;
        private PlayCards playCards73;
        private PlayCards playCards74;
        private PlayCards playCards75;
        private PlayCards playCards76;
        private PlayCards playCards77;
        private PlayCards playCards78;
        private PlayCards playCards79;
        private PlayCards playCards80;
        private PlayCards playCards81;
        private PlayCards playCards82;
        private PlayCards playCards83;
        private PlayCards playCards84;
        private PlayCards playCards85;
        private PlayCards playCards86;
        private PlayCards playCards87;
        private PlayCards playCards88;
        private PlayCards playCards89;
        private PlayCards playCards90;
        private PlayCards playCards91;
        private PlayCards playCards92;
        private PlayCards playCards93;
        private PlayCards playCards94;
        private PlayCards playCards95;
        private PlayCards playCards96;
        private PlayCards playCards97;
        private PlayCards playCards98;
        private PlayCards playCards99;
        private DataGridViewTextBoxColumn colDrawName_A;
        private DataGridViewTextBoxColumn colResult_A;
        private DataGridViewTextBoxColumn colDrawName_B;
        private DataGridViewTextBoxColumn colResult_B;
        private PlayCards playCards100;
        private PlayCards playCards101;
        private PlayCards playCards102;
        private PlayCards playCards103;
        private PlayCards playCards104;
        private PlayCards playCards105;
        private PlayCards playCards106;
        private PlayCards playCards107;
        private PlayCards playCards108;
        private PlayCards playCards109;
        private PlayCards playCards110;
        private PlayCards playCards111;
        private PlayCards playCards112;
        private PlayCards playCards113;
        private PlayCards playCards114;
        private PlayCards playCards115;
        private PlayCards playCards116;
        private PlayCards playCards117;
        private PlayCards playCards118;
        private PlayCards playCards119;
        private PlayCards playCards121;
        private PlayCards playCards122;
        private PlayCards playCards123;
        private PlayCards playCards124;
        private PlayCards playCards125;
        private PlayCards playCards126;
        private PlayCards playCards127;
        private PlayCards playCards128;
        private PlayCards playCards129;
        private PlayCards playCards130;
        private System.Windows.Forms.Timer timerMovementKeyPress;
        private Label lblBrandName;

        /// <summary>
        /// Maps grid positions to cards. Rows 0-9 and columns 0-9 hold the number cards, column 10
        /// holds the row cards, row 10 the column cards and row 11 the cross cards. MG_RowCount
        /// must be at least 12 and MG_ColCount at least 11 for the assignments in
        /// InitializeItemComponent to stay in range.
        /// </summary>
        private PlayCards[,] MovementGrid = new PlayCards[MG_RowCount, MG_ColCount];
        /// <summary>
        /// Counts timer ticks, not wall-clock seconds. A token refresh starts when it reaches 40,
        /// and then it returns to zero.
        /// </summary>
        private int elapsedSecondsforAuth = 0;

        /// <summary>
        /// Makes the new-draw step and the result step run once per draw. Both are re-armed when
        /// the countdown passes through 100 or 101, so the steps only repeat when a draw period is
        /// longer than that.
        /// </summary>
        private bool _flagTimerExecuted_NewDraw = false;
        private bool _flagTimerExecuted_Result = false;
        /// <summary>
        /// Fires every 1000 ms on a thread-pool thread, which is why DrawTimer_Elapsed marshals UI
        /// work through Invoke.
        /// </summary>
        private Timer _DrawTimer = new Timer(1000);
        private bool _Timer_ResultCollected = false;
        private bool _Timer_NextDrawMoved = false;
        private WinPrint printerController = new WinPrint();

        /// <summary>
        /// Set true on load and whenever the countdown is between 1 and 4. The new-draw step sets
        /// it false.
        /// </summary>
        private bool _LockUI = false;
        /// <summary>
        /// Button handlers set this before starting a server call. While it is true, Buy, Last
        /// Receipt and Exit return without doing anything.
        /// </summary>
        private bool isApiCallInProgress = false;

        /// <summary>
        /// Every draw received. RefreshDrawData picks the current draw from this list by game type
        /// and time.
        /// </summary>
        private List<DrawListRes.DrawTimeList> _AllDrawData = new List<DrawListRes.DrawTimeList>();
        /// <summary>
        /// The draw being counted down to. It is replaced only by RefreshDrawData, which first
        /// copies the old value into _LastDrawData.
        /// </summary>
        private DrawListRes.DrawTimeList _CurrentDrawData = new DrawListRes.DrawTimeList();
        private DrawListRes.DrawTimeList _LastDrawData = new DrawListRes.DrawTimeList();
        /// <summary>
        /// Game type details. Each tick adds one second to CurrentTime, and TimeSpan sets when the
        /// result request happens.
        /// </summary>
        private GTypeRes _GameTypeData = new GTypeRes();
        private List<GetRecentResult_Response.RecentResultList> _OldResultList = new List<GetRecentResult_Response.RecentResultList>();
        private IContainer? components = null;

        /// <summary>
        /// InitializeComponent has to run before InitializeItemComponent, because Controls.Find can
        /// only locate cards that already exist. The draw timer is wired here but not started.
        /// </summary>
        public GameND()
        {
            InitializeComponent();
            ShowLoadingForm();
            InitializeItemComponent();
            InitializeDrawTimer();
        }

        // ********** GAME
        private async void GameND_Load(object? sender, EventArgs e)
        {
            // Betting stays locked from the moment the screen opens until the timer's new-draw
            // step clears the lock.
            _LockUI = true;
            ChangeChip(Static_RuntimeVariable.DefaultChip);
            UpdateLightBulb();
            RefreshBalance();
            timerInternetLight.Enabled = true;
            timerInternetLight.Start();
            RefreshHeaderData();
            // Game details load on a worker thread so the form stays responsive, and the loading
            // form closes only after that work finishes.
            await Task.Run(() => LoadGameDetailsFromServer(true));
            CloseLoadingForm();
        }
        #endregion

        #region ==================== INIT METHODS ====================
        /// <summary>
        /// Finds each number card by its control name, including nested controls, and sets it up.
        /// For example, i = 7 becomes the item "07", the search looks for playCards7, and the card
        /// gets Item "07", ChanceType 3, quantity zero, a totals handler, and a place at grid
        /// [0,7]. If a name is not found, that number is skipped without an error. The dictionaries
        /// are recreated at the start, so their keys begin empty.
        /// </summary>
        private void InitializeItemComponent()
        {
            _PlacedItemList = new Dictionary<string, PlayCards>();
            _RowColItemList = new Dictionary<string, PlayCards>();

            for (int i = 0; i <= 99; i++)
            {
                string iterativeItem = i.ToString("D2");
                Control[] obj = this.Controls.Find($"playCards{i}", true);
                if(obj.Length > 0 && obj[0] is PlayCards p)
                {
                    p.Item = iterativeItem;
                    p.ChanceType = 3;
                    p.Quantity = 0;
                    // Every change the card reports recalculates the footer totals, so the totals
                    // track what is typed without any polling.
                    p.Quantity_Changed += delegate
                    {
                        UpdateTotal();
                    };
                    _PlacedItemList.Add(iterativeItem, p);                    
                    // The first digit of the item picks the row and the second the column, so "47"
                    // goes to MovementGrid[4,7].
                    MovementGrid[Convert.ToInt32(iterativeItem[0].ToString()), Convert.ToInt32(iterativeItem[1].ToString())] = p;
                }
            }

            // Row cards fill column 10 beside their rows. They get no Item, ChanceType or totals
            // handler here.
            _RowColItemList.Add("R_0", playCards100);
            MovementGrid[0, 10] = playCards100;
            _RowColItemList.Add("R_1", playCards101);
            MovementGrid[1, 10] = playCards101;
            _RowColItemList.Add("R_2", playCards102);
            MovementGrid[2, 10] = playCards102;
            _RowColItemList.Add("R_3", playCards103);
            MovementGrid[3, 10] = playCards103;
            _RowColItemList.Add("R_4", playCards104);
            MovementGrid[4, 10] = playCards104;
            _RowColItemList.Add("R_5", playCards105);
            MovementGrid[5, 10] = playCards105;
            _RowColItemList.Add("R_6", playCards106);
            MovementGrid[6, 10] = playCards106;
            _RowColItemList.Add("R_7", playCards107);
            MovementGrid[7, 10] = playCards107;
            _RowColItemList.Add("R_8", playCards108);
            MovementGrid[8, 10] = playCards108;
            _RowColItemList.Add("R_9", playCards109);
            MovementGrid[9, 10] = playCards109;

            // Column cards fill row 10 below their columns.
            _RowColItemList.Add("C_0", playCards110);
            MovementGrid[10, 0] = playCards110;
            _RowColItemList.Add("C_1", playCards111);
            MovementGrid[10, 1] = playCards111;
            _RowColItemList.Add("C_2", playCards112);
            MovementGrid[10, 2] = playCards112;
            _RowColItemList.Add("C_3", playCards113);
            MovementGrid[10, 3] = playCards113;
            _RowColItemList.Add("C_4", playCards114);
            MovementGrid[10, 4] = playCards114;
            _RowColItemList.Add("C_5", playCards115);
            MovementGrid[10, 5] = playCards115;
            _RowColItemList.Add("C_6", playCards116);
            MovementGrid[10, 6] = playCards116;
            _RowColItemList.Add("C_7", playCards117);
            MovementGrid[10, 7] = playCards117;
            _RowColItemList.Add("C_8", playCards118);
            MovementGrid[10, 8] = playCards118;
            _RowColItemList.Add("C_9", playCards119);
            MovementGrid[10, 9] = playCards119;

            // Cross cards fill row 11, using columns 0 to 9.
            _RowColItemList.Add("X_0", playCards121);
            MovementGrid[11, 0] = playCards121;
            _RowColItemList.Add("X_1", playCards122);
            MovementGrid[11, 1] = playCards122;
            _RowColItemList.Add("X_2", playCards123);
            MovementGrid[11, 2] = playCards123;
            _RowColItemList.Add("X_3", playCards124);
            MovementGrid[11, 3] = playCards124;
            _RowColItemList.Add("X_4", playCards125);
            MovementGrid[11, 4] = playCards125;
            _RowColItemList.Add("X_5", playCards126);
            MovementGrid[11, 5] = playCards126;
            _RowColItemList.Add("X_6", playCards127);
            MovementGrid[11, 6] = playCards127;
            _RowColItemList.Add("X_7", playCards128);
            MovementGrid[11, 7] = playCards128;
            _RowColItemList.Add("X_8", playCards129);
            MovementGrid[11, 8] = playCards129;
            _RowColItemList.Add("X_9", playCards130);
            MovementGrid[11, 9] = playCards130;

            // A row, column or cross card hands its quantity on to the number cards it stands
            // for, and every card moves focus with the arrow keys.
            foreach (var rowCol in _RowColItemList)
                rowCol.Value.RowColText_Changed += delegate { HandOnRowColQuantity(rowCol.Key, rowCol.Value.Quantity); };
            foreach (PlayCards card in MovementGrid)
            {
                if (card == null) continue;
                card.ItemtxtCount_KeyDown += Card_KeyDown;
                card.ItemtxtCount_KeyUp += Card_KeyUp;
            }
        }

        /// <summary>
        /// Adds up positive quantities on number cards only and multiplies by the selected chip.
        /// For example, 3 on "12" and 2 on "45" with chip 5 gives quantity 5 and points 25.
        /// </summary>
        private void UpdateTotal()
        {
            int v = _PlacedItemList.Where(x => x.Value.Quantity > 0).Sum(x => x.Value.Quantity);
            txtTotalQnty.Text = v.ToString();
            txtTotalPoint.Text = (v * Static_RuntimeVariable.SelectedChip).ToString();
        }

        private void RefreshHeaderData()
        {
            lblBrandName.Text = Static_BrandVariable.BrandName;
            lblRetailerName.Text = "P.No." + Static_RuntimeVariable.Retailer_Data.Code;             
        }
        
        /// <summary>
        /// Picks the earliest draw of the same game type that falls more than five seconds after
        /// the local server time. At 10:14:57, with draws at 10:15:00 and 10:30:00, the 10:15:00
        /// draw is not later than 10:15:02, so 10:30:00 is chosen. When the timer calls this at
        /// countdown zero, that margin moves the screen past the draw that just closed.
        /// </summary>
        private void RefreshDrawData()
        {
            _LastDrawData = _CurrentDrawData;
            DateTime _CT = _GameTypeData.CurrentTime.AddSeconds(5);
            _CurrentDrawData = _AllDrawData.Where(x => x.GameTypeID == _GameTypeData.GameTypeID && x.DrawTime > _CT).OrderBy(x => x.DrawTime).FirstOrDefault();
            // If no later draw exists, the screen cannot go on. The user sees an error dialog and
            // the form closes, and the early return stops any further access to the null draw.
            if(_CurrentDrawData == null)
            {
                var form = new ErrorMsgBox(Error_Code_UnableToGetDrawDetails, String.Empty, "Login", ErrorCategory.Ethernet);
                form.ShowDialog(this);
                this.Close();
                this.Dispose();
                return;
            }
            // Stores the draw's GameID in the shared request data, so later calls that use
            // Common_Request carry the new draw.
            Static_RuntimeVariable.Common_Request.GameID = _CurrentDrawData.GameID;
            lblDrawName.Text = _CurrentDrawData.DrawName;
        }

        private void RefreshBalance()
        {
            lblRetailerBalance.Text = Static_RuntimeVariable.Retailer_Data.Balance.ToString();
        }
        #endregion

        #region ==================== METHODS ====================
        /// <summary>
        /// AutoReset keeps the timer firing every second until it is stopped. This method only
        /// subscribes the handler, and StartDrawTimer is what starts it.
        /// </summary>
        private void InitializeDrawTimer()
        {
            _DrawTimer.Elapsed += DrawTimer_Elapsed;
            _DrawTimer.AutoReset = true;
        }

        private void StartDrawTimer()
        {
            _DrawTimer.Start();
        }

        private void DrawTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
        {
            // Update server time
            _GameTypeData.CurrentTime = _GameTypeData.CurrentTime.AddSeconds(1);

            // ***** Detect New Draw / Refresh Draw
            _DrawCountDown = (int)Math.Floor((_CurrentDrawData.DrawTime - _GameTypeData.CurrentTime).TotalSeconds);
            // The label shows the countdown minus one. A countdown of 65 shows 64 formatted by
            // SecondToMinSec, and a countdown of 1 or 0 leaves the label blank.
            if (_DrawCountDown >= 0)
            {
                double toPrint = _DrawCountDown - 1;
                Invoke((MethodInvoker)delegate
                {
                    lblLeftTime.Text = toPrint > 0 ? SecondToMinSec(toPrint) : String.Empty;
                });
            }
            // The countdown is an int, so this window only matches zero, and the flag stops a
            // second run at zero. Invoke waits for the UI thread to move to the next draw, release
            // the lock and clear every card before the tick continues.
            if (_DrawCountDown >= 0 && _DrawCountDown < 1 && !_flagTimerExecuted_NewDraw)
            {
                _flagTimerExecuted_NewDraw = true;
                Invoke((MethodInvoker)delegate
                {
                    RefreshDrawData();
                    _LockUI = false;
                    btnClear_Click(null, EventArgs.Empty);
                });
            }
            else if (_DrawCountDown >= _GameTypeData.TimeSpan - 6 && _DrawCountDown < _GameTypeData.TimeSpan - 5)
            {
                if (!_flagTimerExecuted_Result)
                {
                    _flagTimerExecuted_Result = true;
                    // Invoke hands the delegate to the UI thread, which then moves
                    // GetResultFromServer onto a worker thread so the tick is not held up.
                    Invoke((MethodInvoker)async delegate
                    {
                        await Task.Run(delegate ()
                        {
                            GetResultFromServer();
                        });
                    });
                }
            }


            // ********** 5 SECOND CHECKER
            if(_DrawCountDown >= 1 && _DrawCountDown < Static_SettingsVariable.LastBetBeforeDrawTime)
            {   
                // At countdown zero the new-draw step has just opened the next draw, so the lock
                // starts at one.
                _LockUI = true;                
            }

            // Flag Changer
            if (_DrawCountDown >= 100 && _DrawCountDown <= 101)
            {
                if (_flagTimerExecuted_NewDraw)
                    _flagTimerExecuted_NewDraw = false;

                if (_flagTimerExecuted_Result)
                    _flagTimerExecuted_Result = false;
            }

            // Each refresh goes to a worker thread by the same Invoke and Task.Run route as the
            // result request, and the counter resets whether or not the call succeeds.
            elapsedSecondsforAuth++;
            if (elapsedSecondsforAuth >= 40)
            {
                Invoke((MethodInvoker)async delegate
                {
                    await Task.Run(delegate ()
                    {
                        CheckSessionOnServer();
                    });
                });
                elapsedSecondsforAuth = 0;
            }
        }

        /// <summary>
        /// Shows the result as a modal dialog owned by this form. Recent results reload on a worker
        /// thread only when the dialog returns OK. The dialog is disposed after that load has been
        /// awaited.
        /// </summary>
        private async void ShowResultAnimation(String result, DateTime todaysDate, String drawName)
        {
            using (frmResultAnimation frm = new frmResultAnimation(result, todaysDate, drawName))
            {
                DialogResult frmReturn = frm.ShowDialog(this);
                if (frmReturn == DialogResult.OK)
                {
                    await Task.Run(() => { LoadOldResultFromServer(); });
                }
            }       
        }

        /// <summary>
        /// Validation runs in order: the last-seconds lock, something placed, then the minimum
        /// total, then the balance.
        /// For example, quantity 4 at chip 2 gives 8 points, which must reach MinTotalBet() and
        /// must not exceed the retailer's balance.
        /// </summary>
        private async void btnBuy_Click(object? sender, EventArgs e)
        {
            if (_LockUI)
            {
                MessageBox.Show(Message_BetTimeOver, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int TotalPlaced = _PlacedItemList.Where(x => x.Value.Quantity > 0).Sum(x => x.Value.Quantity);
            if (TotalPlaced <= 0)
            {
                MessageBox.Show(Message_PlaceYourBetPlz, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if((TotalPlaced * Static_RuntimeVariable.SelectedChip) < Static_SettingsVariable.MinTotalBet())
            {
                MessageBox.Show(Message_Miniumum10Pnt, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if ((TotalPlaced * Static_RuntimeVariable.SelectedChip) > Static_RuntimeVariable.Retailer_Data.Balance)
            {
                MessageBox.Show(Message_LowBalance, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Create Ticket Data
            TicketPost_Request objReqData = new TicketPost_Request()
            {
                AccessCode = Static_RuntimeVariable.Common_Request.AccessCode,
                AuthToken = Static_RuntimeVariable.Common_Request.AuthToken,
                AutoClaim = Static_RuntimeVariable.Retailer_Data.AutoClaim,
                GameID = _CurrentDrawData.GameID,  
                GameTypeID = _CurrentDrawData.GameTypeID,
                RetailerID = (Int16)Static_RuntimeVariable.Retailer_Data.ID,
                Details = _PlacedItemList.Where(x => x.Value.Quantity > 0).ToList().Select(y => new TicketPost_Request.TicketDetails()
                {
                    ChanceID = y.Value.ChanceType,
                    Item = y.Value.Item,
                    Point = y.Value.Quantity * Static_RuntimeVariable.SelectedChip,
                    Qnty = y.Value.Quantity,
                }).ToList(),
                TotalAmount = TotalPlaced * Static_RuntimeVariable.SelectedChip,
                GameIDLists = null
            };
            // The repeat data is replaced with copies of the detail lines before the in-progress
            // check. A click that is then ignored because a call is already running still
            // overwrites it.
            Static_RuntimeVariable.RepeatCardData.Clear();
            Static_RuntimeVariable.RepeatCardData.AddRange(objReqData.Details.Select(p => new TicketPost_Request.TicketDetails { Item = p.Item, ChanceID = p.ChanceID, Point = p.Point, Qnty = p.Qnty }).ToList());

            // A second click while a post is in progress returns here, so only one ticket post
            // runs at a time.
            if (isApiCallInProgress)
                return;
            isApiCallInProgress = true;
            await Task.Run(() => { PostTicketToServer(objReqData); });
        }

        /// <summary>
        /// The timer also calls this, with a null sender, when a new draw starts. It zeroes number,
        /// row, column and cross cards alike, then recalculates totals.
        /// </summary>
        private void btnClear_Click(object? sender, EventArgs e)
        {
            _PlacedItemList.Where(x => x.Value.Quantity > 0).ToList().ForEach(d => d.Value.Quantity = 0);
            _RowColItemList.Where(x => x.Value.Quantity > 0).ToList().ForEach(d => d.Value.Quantity = 0);
            UpdateTotal();

            // Focus goes back to the first entry the number-card dictionary enumerates. This
            // depends on InitializeItemComponent having found at least one card.
            _PlacedItemList.FirstOrDefault().Value.FocusQuantity();
        }

        private async void btnLastReceipt_Click(object sender, EventArgs e)
        {
            // A LastTicketID of zero means no ticket is recorded for reprinting, so the click does
            // nothing.
            if (Static_RuntimeVariable.LastTicketID == 0)
                return;
            if (isApiCallInProgress)
                return;
            isApiCallInProgress = true;
            await Task.Run(() => { ReprintLastTicket(Static_RuntimeVariable.LastTicketID); });
        }

        private async void btnExit_Click(object? sender, EventArgs e)
        {
            if (isApiCallInProgress)
                return;
            isApiCallInProgress = true;
            // Logout runs on a worker thread, guarded by the same in-progress flag as buying and
            // reprinting.
            await Task.Run(() => { RetailerApiLogout(); });
        }

        private void btnChip1_Click(object? sender, EventArgs e) => ChangeChip(1);
        private void btnChip2_Click(object? sender, EventArgs e) => ChangeChip(2);
        private void btnChip5_Click(object? sender, EventArgs e) => ChangeChip(5);

        /// <summary>
        /// Enter in the barcode box claims the ticket whose ID was typed or scanned.
        /// </summary>
        private void txtBarcode_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            e.SuppressKeyPress = true;
            OpenClaimPopup(PopupMode.ClaimPopup);
        }

        private void btnCancelTicket_Click(object? sender, EventArgs e)
        {
            OpenClaimPopup(PopupMode.CancelPopup);
        }

        /// <summary>
        /// The popup claims or cancels the ticket in txtBarcode and updates the shared balance,
        /// which is shown again once it closes.
        /// </summary>
        private void OpenClaimPopup(PopupMode mode)
        {
            if (string.IsNullOrWhiteSpace(txtBarcode.Text))
            {
                MessageBox.Show(Message_InputBarcode, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int.TryParse(txtBarcode.Text.Trim(), out int ticketID);
            using (frmClaimPopup popup = new frmClaimPopup(mode, ticketID))
                popup.ShowDialog(this);
            txtBarcode.Clear();
            RefreshBalance();
        }

        private void btnOldResult_Click(object? sender, EventArgs e)
        {
            frmResultSelector form = new frmResultSelector();
            form.ShowDialog(this);
            _PlacedItemList.FirstOrDefault().Value.FocusQuantity();
        }

        private void timerInternetLight_Tick(object? sender, EventArgs e)
        {
            UpdateLightBulb();
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            // The report selector opens as a modal dialog. Focus returns to the first number card
            // only after it closes.
            frmReportSelector form = new frmReportSelector();
            form.ShowDialog(this);
            _PlacedItemList.FirstOrDefault().Value.FocusQuantity();
        }

        /// <summary>
        /// Row card n sets every number in MovementGrid row n, column card n every number in
        /// column n, and cross card n the ten numbers whose figure is n.
        /// </summary>
        private void HandOnRowColQuantity(string key, int quantity)
        {
            int n = Convert.ToInt32(key.Substring(2));
            foreach (var item in _PlacedItemList)
            {
                bool match = key[0] == 'R' ? item.Key[0] - '0' == n
                    : key[0] == 'C' ? item.Key[1] - '0' == n
                    : Static_Function.GetFigureFromPatti(item.Key) == n.ToString();
                if (match)
                    item.Value.Quantity = quantity;
            }
        }

        private void Card_KeyDown(object? sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
                return;
            e.Handled = true;
            currentKey = e.KeyCode;
            if (keyPressed)
                return;
            // The first press moves at once; holding the key repeats through the timer.
            keyPressed = true;
            MoveFocus(currentKey);
            timerMovementKeyPress.Start();
        }

        private void Card_KeyUp(object? sender, KeyEventArgs e)
        {
            keyPressed = false;
            timerMovementKeyPress.Stop();
        }

        private void timerMovementKeyPress_Tick(object? sender, EventArgs e)
        {
            if (keyPressed)
                MoveFocus(currentKey);
            else
                timerMovementKeyPress.Stop();
        }

        /// <summary>
        /// Moves focus from the focused card to the next card in MovementGrid in the key's
        /// direction, passing over empty places and stopping at the edge.
        /// </summary>
        private void MoveFocus(Keys key)
        {
            int dRow = key == Keys.Up ? -1 : key == Keys.Down ? 1 : 0;
            int dCol = key == Keys.Left ? -1 : key == Keys.Right ? 1 : 0;
            for (int row = 0; row < MG_RowCount; row++)
                for (int col = 0; col < MG_ColCount; col++)
                {
                    if (MovementGrid[row, col] == null || !MovementGrid[row, col].ContainsFocus)
                        continue;
                    for (int r = row + dRow, c = col + dCol; r >= 0 && r < MG_RowCount && c >= 0 && c < MG_ColCount; r += dRow, c += dCol)
                    {
                        if (MovementGrid[r, c] != null)
                        {
                            MovementGrid[r, c].FocusQuantity();
                            return;
                        }
                    }
                    return;
                }
        }

        /// <summary>
        /// Sets the chip every quantity is multiplied by, marks its button and redoes the totals.
        /// </summary>
        private void ChangeChip(int chip)
        {
            Static_RuntimeVariable.SelectedChip = chip;
            foreach (RJButton button in new[] { btnChip1, btnChip2, btnChip5 })
                button.BorderSize = 0;
            (chip == 1 ? btnChip1 : chip == 2 ? btnChip2 : btnChip5).BorderSize = 4;
            UpdateTotal();
        }

        /// <summary>
        /// Reads the network state into IsInternetConnected and lights the bulb from it.
        /// </summary>
        private void UpdateLightBulb()
        {
            Static_RuntimeVariable.IsInternetConnected = System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable();
            lightBulb1.OnOff = Static_RuntimeVariable.IsInternetConnected;
        }

        /// <summary>
        /// Shows the old results two to a row, A and B.
        /// </summary>
        private void RefreshOldResultGrid()
        {
            dataGridViewOldResult.DataSource = Static_Function.ConvertToDoubleList(_OldResultList);
        }

        /// <summary>
        /// Seconds as mm:ss, so 64 gives "01:04".
        /// </summary>
        private static string SecondToMinSec(double seconds)
        {
            TimeSpan time = TimeSpan.FromSeconds(seconds);
            return ((int)time.TotalMinutes).ToString("00") + ":" + time.Seconds.ToString("00");
        }

        private void ShowLoadingForm()
        {
            loadingForm = new frmLoading();
            loadingForm.Show();
        }

        private void CloseLoadingForm()
        {
            loadingForm?.Close();
            loadingForm = null;
        }
        #endregion
    }
}
