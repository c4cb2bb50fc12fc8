/*
 * Renders receipts on the default printer with System.Drawing: either a ticket with its play lines
 * and a Code128 barcode, or a claim acknowledgement. Each public print method copies its arguments
 * into private fields and picks the report type. It then builds a PrintDocument with margins of 2
 * hundredths of an inch and calls Print, which raises PrintPage once. printHandler reads those
 * fields and draws from top to bottom, moving a running vertical offset down after every line. The
 * fields are shared and never reset, so values from an earlier call on the same instance stay
 * until a later call overwrites them. PrintItems carries one play line as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing.Printing;
using System.Drawing;
using SkiaSharp;
using BarcodeStandard;


namespace WinPrinting
{
    public class WinPrint
    {
        /// <summary>
        /// Created once per instance and reused by every print: 13-point Bahnschrift for header
        /// lines and 8-point Bahnschrift for body text.
        /// </summary>
        private Font _printFontHeader = new Font("Bahnschrift", 13, FontStyle.Regular);
        private Font _printFontHeaderbrand = new Font("Bahnschrift", 13, FontStyle.Bold);
        private Font _printFontAllNormal = new Font("Bahnschrift", 8, FontStyle.Regular);
        private Font _printFontAllBold = new Font("Bahnschrift", 8, FontStyle.Bold);

        private string _printBrandName;
        private string _retailerCode;
        private string _terminalName;
        private string _drawName;

        //Ticket
        private int _ticketID;
        private int _gameID;
        private DateTime _drawTime;
        private decimal _playPoint;

        //Cancel
        private DateTime _cancelTime;

        //Claim
        private decimal _claimPoint;
        private DateTime _claimTime;

        //Report
        private DateTime _reportDateFrom;
        private DateTime _reportDateTo;
        private DateTime _reportTime;
        private decimal _totalSalePoint;
        private decimal _totalCommiPoint;
        private decimal _totalBonusPoint;
        private decimal _totalNTP;

        /// <summary>
        /// Layout constants in page units. The 2-unit margin is also the left edge and the starting
        /// top, 200 is the page width used to centre the logo, and the offsets are the vertical
        /// steps between rows.
        /// </summary>
        private int intMargin = 2;
        private int intDocumentSize = 200;
        private int intOffset_Small = 15;
        private int intOffset_Medium = 20;
        private int intOffset_Large = 18;
        private int intOffset_ExtraLarge = 40;

        private DateTime _ticketTime;

        private string _barcode;
        private string _logo;
        /// <summary>
        /// Vertical space taken by the barcode, which is encoded 60 high, leaving 20 units before
        /// the barcode text below it.
        /// </summary>
        private int intBarcodeHeight = 80;
        private bool _DuplicatePrint;
        private bool _PrintOptrCommi;
        private decimal _RetailerBalance;
        private bool _DoubleRow;
        private decimal _totalQnty;
        private string _conditionapply;
        private List<PrintItems> _details;
        /// <summary>
        /// Selects the branch printHandler draws; each public print method sets it before printing
        /// starts.
        /// </summary>
        private enum ReportType
        {
            CancelPrint,
            ClaimPrint,
            ReportPrint,
            TicketPrint,
        }
        private ReportType _SelectedReport;

        /// <summary>
        /// Stores the claim values and marks a claim print before calling Print, because
        /// printHandler takes no arguments of its own and reads only these fields.
        /// </summary>
        public void PrintClaim(String terminalName, int ticketID, decimal claimPoint, DateTime ClaimTime)
        {
            _terminalName = terminalName;
            _ticketID = ticketID;
            _claimPoint = claimPoint;
            _claimTime = ClaimTime;
            _SelectedReport = ReportType.ClaimPrint;

            // Disposing the document at the end of the using block is fine, because Print renders
            // the page before it returns.
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;
                // The handler is attached before Print so PrintPage reaches printHandler;
                // HasMorePages is never set, so exactly one page is printed.
                pd.PrintPage += new PrintPageEventHandler(printHandler);
                pd.Print();
            }
        }

        /// <summary>
        /// Details must not be null, since printHandler reads its Count; an empty list prints the
        /// column headings with no rows. DoubleRow chooses the four-column grid and whether the
        /// totals line is printed.
        /// </summary>
        public void PrintTicket(string printBrandName, String terminalName, int gameID, DateTime drawTime, DateTime TicketTime, decimal totalPoint, List<PrintItems> Details, string barcode, string logo, bool Duplicate, bool DoubleRow, decimal TotalQnty, string DrawName)
        {
            _printBrandName = printBrandName;
            _terminalName = terminalName;
            _drawName = DrawName;
            _gameID = gameID;
            _drawTime = drawTime;
            _ticketTime = TicketTime;
            _totalSalePoint = totalPoint;
            _details = Details;
            _barcode = barcode;
            _logo = logo;
            _DuplicatePrint = Duplicate;
            _SelectedReport = ReportType.TicketPrint;
            _DoubleRow = DoubleRow;
            _totalQnty = TotalQnty;
            
            using (PrintDocument pd = new PrintDocument())
            {
                pd.DefaultPageSettings.Margins.Left = intMargin;
                pd.DefaultPageSettings.Margins.Right = intMargin;
                pd.DefaultPageSettings.Margins.Top = intMargin;
                pd.DefaultPageSettings.Margins.Bottom = intMargin;
                pd.PrintPage += new PrintPageEventHandler(printHandler);
                pd.Print();
            }
        }

        /// <summary>
        /// Draws from the fields set by the last print call. intTop starts at the margin and grows
        /// after each line, so reordering the blocks changes the layout but not the content.
        /// </summary>
        private void printHandler(object sender, PrintPageEventArgs e)
        {
            int intLeft = intMargin;
            int intTop = intMargin;

            //Logo
            if (!string.IsNullOrEmpty(_logo))
            {
                // Runs for every report type, loading the image from the path in _logo and
                // centring it on the 200-wide page, so a 120-wide image starts at (200 - 120) / 2
                // = 40. The top then moves down by 36 whatever the image height is.
                using Image imgLogo = Image.FromFile(_logo);
                e.Graphics.DrawImage(imgLogo, ((intDocumentSize - imgLogo.Width) / 2), intTop, imgLogo.Width, imgLogo.Height);
                intTop += intOffset_Large + intOffset_Large;
            }

            switch (_SelectedReport)
            {
                case ReportType.CancelPrint:
                    
                    break;
                case ReportType.ClaimPrint:
                    // The message spans three lines: {0} is the claim point divided by 90, {1} the
                    // ticket ID, {2} the claim date and {3} the terminal name.
                    string strThankyouClaimMsg = "You got Silver Coin {0} against" + Environment.NewLine + "Ack. {1} on {2}" + Environment.NewLine + "through Pos ID:{3}";
                    // Decimal division keeps any fraction, so a claim of 180 prints 2 while 100
                    // prints a long repeating decimal. The slashes in dd/MM/yy become the current
                    // culture's date separator.
                    string strClaimMsg = string.Format(strThankyouClaimMsg, (_claimPoint / 90).ToString(), _ticketID, _claimTime.ToString("dd/MM/yy"), _terminalName);

                    e.Graphics.DrawString(strClaimMsg, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                    break;
                case ReportType.ReportPrint:
           
                    break;
                case ReportType.TicketPrint:

                    // Header block: the barcode value as the acknowledgement number, then the
                    // terminal, the brand, and finally the draw name followed directly by the game
                    // ID, so Draw and 42 give Draw42.
                    e.Graphics.DrawString("Ack . " + _barcode, _printFontHeader, Brushes.Black, intLeft, intTop);
                    intTop += intOffset_Small;

                    e.Graphics.DrawString("Pos ID: " + _terminalName, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                    intTop += intOffset_Medium;

                    e.Graphics.DrawString(_printBrandName, _printFontHeaderbrand, Brushes.Black, intLeft, intTop);
                    intTop += intOffset_Medium;

                    e.Graphics.DrawString(_drawName + _gameID, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                    intTop += intOffset_Small;

                    // Column offsets for the grid. With intLeft 2, the double-row headings land at
                    // x = 2, 35, 54, 88, 107, 142, 161 and 195, giving four Pcode and Qty pairs
                    // across the page.
                    int Pcode = 40;
                    int Qty38 = 33;
                    int Qty40 = 25;
                    int Qty20 = 20;
                    int Qty15 = 12;
                    int Qty10 = 10;

                    if (_DoubleRow)
                    {
                        e.Graphics.DrawString("Pcode", _printFontAllNormal, Brushes.Black, (intLeft), intTop);
                        e.Graphics.DrawString("Qty", _printFontAllNormal, Brushes.Black, (intLeft + Qty38), intTop);

                        e.Graphics.DrawString("Pcode", _printFontAllNormal, Brushes.Black, (intLeft + Pcode + Qty15), intTop);
                        e.Graphics.DrawString("Qty", _printFontAllNormal, Brushes.Black, (intLeft + Qty38 * 2 + Qty20), intTop);

                        e.Graphics.DrawString("Pcode", _printFontAllNormal, Brushes.Black, (intLeft + Pcode * 2 + Qty40), intTop);
                        e.Graphics.DrawString("Qty", _printFontAllNormal, Brushes.Black, (intLeft + Pcode * 3 + Qty20), intTop);

                        e.Graphics.DrawString("Pcode", _printFontAllNormal, Brushes.Black, (intLeft + Qty38 * 4 + Qty40 + 2), intTop);
                        e.Graphics.DrawString("Qty", _printFontAllNormal, Brushes.Black, (intLeft + Pcode * 4 + Qty38), intTop);
                    }
                    else
                    {
                        e.Graphics.DrawString("Pcode", _printFontAllNormal, Brushes.Black, (intLeft), intTop);
                        // The single-column layout puts Qty at 2 + 40 + 40 = 82.
                        e.Graphics.DrawString("Qty", _printFontAllNormal, Brushes.Black, (intLeft + Pcode + Pcode), intTop);
                    }
                    
                    intTop += intOffset_Small;

                    #region Write Details

                    // Read without a null check, so a ticket print needs a list here.
                    int TotItemCount = _details.Count; 

                    if (_DoubleRow)
                    {
                        // Four items go on each printed line: i steps by 4, and the guards below
                        // draw the second, third and fourth slots only while i + 1, i + 2 or i + 3
                        // is still inside the list. With 6 items, the second line holds items 4
                        // and 5 and leaves the last two slots blank.
                        for (int i = 0; i < TotItemCount; i = i + 4)
                        {
                            e.Graphics.DrawString(_details[i].Item, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                            // Each quantity is drawn 2 units left of its heading (31 against 33),
                            // with a leading asterisk.
                            e.Graphics.DrawString("*" + _details[i].Qnty, _printFontAllNormal, Brushes.Black, (intLeft + (Qty38 - 2)), intTop);

                            // i < Count - 1 is the same test as i + 1 < Count; the next two guards
                            // follow the same pattern for i + 2 and i + 3.
                            if (i < TotItemCount - 1)
                            {
                                e.Graphics.DrawString(_details[i + 1].Item, _printFontAllNormal, Brushes.Black, (intLeft + Pcode + Qty15), intTop);
                                e.Graphics.DrawString("*" + _details[i + 1].Qnty, _printFontAllNormal, Brushes.Black, (intLeft + (Qty38 * 2 + Qty20 - 2)), intTop);
                            }

                            if (i < TotItemCount - 2)
                            {
                                e.Graphics.DrawString(_details[i + 2].Item, _printFontAllNormal, Brushes.Black, (intLeft + Pcode * 2 + Qty40), intTop);
                                e.Graphics.DrawString("*" + _details[i + 2].Qnty, _printFontAllNormal, Brushes.Black, (intLeft + (Pcode * 3 + Qty20 - 2)), intTop);
                            }

                            if (i < TotItemCount - 3)
                            {
                                e.Graphics.DrawString(_details[i + 3].Item, _printFontAllNormal, Brushes.Black, (intLeft + Qty38 * 4 + Qty40 + 2), intTop);
                                e.Graphics.DrawString("*" + _details[i + 3].Qnty, _printFontAllNormal, Brushes.Black, (intLeft + (Pcode * 4 + Qty38 - 2)), intTop);
                            }

                            intTop += intOffset_Small;
                        }
                    }
                    else
                    {
                        // One item per line, with its quantity at x = 82 under the Qty heading.
                        for (int i = 0; i < TotItemCount; i++)
                        {
                            e.Graphics.DrawString(_details[i].Item, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                            e.Graphics.DrawString("*" + _details[i].Qnty, _printFontAllNormal, Brushes.Black, (intLeft + Pcode + Pcode), intTop);
                            intTop += intOffset_Small;
                        }
                    }

                    #endregion

                    intTop += intOffset_Large;

                    // The totals line is drawn only in double-row mode, yet the space after it is
                    // added in both layouts.
                    if (_DoubleRow)
                    {
                        e.Graphics.DrawString("Product Qty " + _totalQnty.ToString() + "  Total Pts " + _totalSalePoint.ToString(), _printFontAllBold, Brushes.Black, intLeft, intTop);
                    }
                    intTop += intOffset_Small;

                    e.Graphics.DrawString("*Conditions Apply:" + Environment.NewLine + "For Terms & Conditions P.T.O." + Environment.NewLine + "This Acknowledgement receipt should be" + Environment.NewLine + "retained to redeem the products and the gifts", _printFontAllNormal, Brushes.Black, intLeft, intTop);

                    // A fixed 80-unit step past the four-line conditions text, which is drawn as
                    // one string with embedded line breaks.
                    intTop += 80;

                    // Without a barcode value, the image and its caption are both skipped.
                    if (!String.IsNullOrEmpty(_barcode))
                    {
                        var barcode = new Barcode();
                        // Encodes the value as Code128 into a 200 by 60 image with black bars on
                        // white, then takes it back as PNG bytes so System.Drawing can load it
                        // from a stream.
                        barcode.Encode(BarcodeStandard.Type.Code128, _barcode, SKColors.Black, SKColors.White, 200, 60);
                        var response = barcode.GetImageData(SaveTypes.Png);
                        using (MemoryStream ms = new MemoryStream(response))
                        {
                            using Image barImage = Image.FromStream(ms);
                            // Drawn at the barcode's own width and height; the top then moves by
                            // intBarcodeHeight (80), not by the image height.
                            e.Graphics.DrawImage(barImage, intLeft, intTop, barcode.Width, barcode.Height);
                            intTop += intBarcodeHeight;
                        }

                        e.Graphics.DrawString(_barcode, _printFontAllNormal, Brushes.Black, intLeft, intTop);
                        intTop += intOffset_Small;
                    }
                    
                    // When PrintTicket was given Duplicate as true, a marker line ends the ticket.
                    if (_DuplicatePrint)
                    {
                        e.Graphics.DrawString("**Duplicate**", _printFontAllNormal, Brushes.Black, intLeft, intTop);
                    }
                    break;
            }
        }

    }

    /// <summary>
    /// One ticket line held as text; printHandler draws Item as given and Qnty with an asterisk in
    /// front.
    /// </summary>
    public class PrintItems
    {
        public string Item { get; set; }
        public string Point { get; set; }
        public string Qnty { get; set; }
    }
}
