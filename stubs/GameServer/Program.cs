/*
 * Stand-in for the game's back-end service, the one described in shared/SERVICE.md: a plain,
 * small program of our own, not the real service. An HttpListener on http://127.0.0.1:PORT/
 * answers the client's POST calls under api/Client/ with the JSON of the client's own model classes
 * (compiled in from src/Models). Every answer is computed from the request, the local clock and
 * state kept in memory; the retailers come from a small JSON file beside the program.
 *
 * Draws: one game (GameTypeID 2, "NR"), a draw every TimeSpan seconds from midnight, all day.
 * Draw n of day d (days since Epoch) has GameID d * DrawsPerDay + n + 1, so IDs run on without a
 * gap across midnight. A draw is open while now < DrawTime; once closed its result, "00" to "99",
 * is picked at random the first time it is needed and kept. A ticket line wins Point x 90 when its
 * Item equals the result.
 *
 * Usage: mono GameServer.exe [port=5071] [retailersFile=retailers.json beside the exe] [timeSpan=120]
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Models;
using Newtonsoft.Json;

namespace GameServer
{
    internal sealed class Retailer
    {
        public int ID { get; set; }
        public string Code { get; set; }
        public string Password { get; set; }
        public string Name { get; set; }
        public decimal Balance { get; set; }
        public bool Active { get; set; }
        public bool AutoClaim { get; set; }
        public bool ShowAllDraw { get; set; }
    }

    internal sealed class Draw
    {
        public int GameID;
        public DateTime DrawTime;
        public string DrawName;
    }

    internal sealed class TicketLine
    {
        public string Item;
        public int Point;
        public int Qnty;
    }

    internal sealed class Ticket
    {
        public int TicketID;
        public int RetailerID;
        public int GameID;
        public List<TicketLine> Lines;
        public decimal SalePoint;
        public DateTime TicketTime;
        public decimal ClaimPoint;
        public DateTime? ClaimTime;
        public bool Cancelled;
        public DateTime? CancelTime;
    }

    /// <summary>One balance movement of a retailer: a sale, a cancel or a claim.</summary>
    internal sealed class Movement
    {
        public int RetailerID;
        public int TicketID;
        public decimal PrevBal, AddPoint, MinusPoint, NewBal;
        public DateTime DnT;
        public string Type;
    }

    /// <summary>A refusal: the call is answered with Status false and this message.</summary>
    internal sealed class Refused : Exception
    {
        public Refused(string message) : base(message) { }
    }

    /// <summary>One request as a handler sees it.</summary>
    internal sealed class Call
    {
        public string Text;
        public NameValueCollection Query;
        public DateTime Now;
        public Retailer Retailer;

        public T Body<T>() where T : class
        {
            return JsonConvert.DeserializeObject<T>(Text ?? "") ?? throw new Refused("Missing request body.");
        }

        public int QueryInt(string name)
        {
            if (!int.TryParse(Query[name], NumberStyles.Integer, CultureInfo.InvariantCulture, out int value))
                throw new Refused("Invalid " + name + ".");
            return value;
        }

        public DateTime QueryDate(string name)
        {
            if (!DateTime.TryParseExact(Query[name], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime value))
                throw new Refused("Invalid " + name + ", expected yyyy-MM-dd.");
            return value;
        }

        public bool QueryBool(string name)
        {
            if (!bool.TryParse(Query[name], out bool value))
                throw new Refused("Invalid " + name + ", expected True or False.");
            return value;
        }
    }

    internal static class Program
    {
        const string PathPrefix = "/api/Client/";
        const int GameTypeID = 2;
        const string GameName = "NR";
        const int WinFactor = 90;
        const int RecentCount = 20;
        const int MaxDays = 100 * 366;
        const string TimeFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly DateTime Epoch = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Local);

        static int DrawSeconds;
        static int DrawsPerDay;

        // All state below is guarded by Sync; every call runs wholly inside it.
        static readonly object Sync = new object();
        static readonly Random Rng = new Random();
        static List<Retailer> Retailers;
        static readonly Dictionary<string, Retailer> Tokens = new Dictionary<string, Retailer>();
        static readonly Dictionary<int, string> Results = new Dictionary<int, string>();
        static readonly List<Ticket> Tickets = new List<Ticket>();
        static readonly List<Movement> Movements = new List<Movement>();
        static int LastTicketID;

        static readonly Dictionary<string, Func<Call, ResponseBase>> Routes = new Dictionary<string, Func<Call, ResponseBase>>(StringComparer.OrdinalIgnoreCase)
        {
            ["RetailerLogin"] = RetailerLogin,
            ["AuthTokenHit"] = AuthTokenHit,
            ["RetailerLogout"] = RetailerLogout,
            ["GetGameDetailsNew"] = GetGameDetailsNew,
            ["DrawTimeList"] = DrawTimeList,
            ["GetRecentResult"] = GetRecentResult,
            ["GetResult"] = GetResult,
            ["TicketPost"] = TicketPost,
            ["RetailerTicketInfoByID"] = RetailerTicketInfoByID,
            ["RetailerTicketDetails"] = RetailerTicketDetails,
            ["TicketClaim"] = TicketClaim,
            ["TicketCancel"] = TicketCancel,
            ["DrawNameList"] = DrawNameList,
            ["GetSingleResult"] = GetSingleResult,
            ["RetailerTicketList"] = RetailerTicketList,
            ["RetailerSaleReport"] = RetailerSaleReport,
            ["PointLogList"] = PointLogList,
        };

        static int Main(string[] args)
        {
            int port;
            string file;
            try
            {
                port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 5071;
                file = args.Length > 1 && args[1].Length > 0 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "retailers.json");
                DrawSeconds = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 120;
                if (port < 1 || port > 65535 || DrawSeconds < 1 || DrawSeconds > short.MaxValue)
                    throw new ArgumentException("port must be 1..65535 and timeSpan 1..32767 seconds.");
                Retailers = JsonConvert.DeserializeObject<List<Retailer>>(File.ReadAllText(file)) ?? new List<Retailer>();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Usage: GameServer.exe [port] [retailersFile] [timeSpanSeconds]");
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
            DrawsPerDay = (86400 + DrawSeconds - 1) / DrawSeconds;

            string url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            try
            {
                listener.Start();
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Cannot listen on " + url + ": " + ex.Message);
                return 1;
            }
            Console.WriteLine("GameServer listening on " + url);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(context));
            }
        }

        #region HTTP

        static void Serve(HttpListenerContext context)
        {
            try
            {
                string path = context.Request.Url.AbsolutePath;
                string name = path.StartsWith(PathPrefix, StringComparison.OrdinalIgnoreCase) ? path.Substring(PathPrefix.Length) : "";
                if (!Routes.TryGetValue(name, out Func<Call, ResponseBase> handler))
                {
                    Reply(context, 404, new ResponseBase { Message = "Not found." });
                    return;
                }
                if (context.Request.HttpMethod != "POST")
                {
                    Reply(context, 405, new ResponseBase { Message = "Use POST." });
                    return;
                }
                string text;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                    text = reader.ReadToEnd();
                var call = new Call { Text = text, Query = context.Request.QueryString };
                Reply(context, 200, Answer(handler, call, !name.Equals("RetailerLogin", StringComparison.OrdinalIgnoreCase)));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                try { context.Response.Abort(); } catch { }
            }
        }

        /// <summary>Checks the AuthToken (all calls but login) and runs the handler under the lock.</summary>
        static ResponseBase Answer(Func<Call, ResponseBase> handler, Call call, bool needsToken)
        {
            try
            {
                lock (Sync)
                {
                    call.Now = DateTime.Now;
                    if (needsToken)
                    {
                        string token = call.Body<RequestBase>().AuthToken;
                        if (token == null || !Tokens.TryGetValue(token, out call.Retailer))
                            throw new Refused("Invalid or expired AuthToken.");
                    }
                    return handler(call);
                }
            }
            catch (Refused ex)
            {
                return new ResponseBase { Status = false, Message = ex.Message };
            }
            catch (Exception ex)
            {
                return new ResponseBase { Status = false, Message = "Bad request: " + ex.Message };
            }
        }

        /// <summary>Writes amounts as plain numbers, 900 rather than 900.0.</summary>
        sealed class PlainDecimal : JsonConverter<decimal>
        {
            public override bool CanRead => false;
            public override decimal ReadJson(JsonReader reader, Type objectType, decimal existingValue, bool hasExistingValue, JsonSerializer serializer) => throw new NotSupportedException();
            public override void WriteJson(JsonWriter writer, decimal value, JsonSerializer serializer) => writer.WriteRawValue(value.ToString(CultureInfo.InvariantCulture));
        }

        static void Reply(HttpListenerContext context, int statusCode, object value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value, new PlainDecimal()));
            context.Response.StatusCode = statusCode;
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        #endregion

        #region Draws, results and tickets

        /// <summary>The draw with this GameID, or null when there is none.</summary>
        static Draw DrawOf(int gameID)
        {
            if (gameID < 1 || (gameID - 1) / DrawsPerDay > MaxDays)
                return null;
            DateTime time = Epoch.AddDays((gameID - 1) / DrawsPerDay).AddSeconds((double)((gameID - 1) % DrawsPerDay) * DrawSeconds);
            string clock = time.ToString(DrawSeconds % 60 == 0 ? "HH:mm" : "HH:mm:ss", CultureInfo.InvariantCulture);
            return new Draw { GameID = gameID, DrawTime = time, DrawName = GameName + "-" + clock };
        }

        /// <summary>GameID of the draw in this slot of that date.</summary>
        static int IdOf(DateTime date, int slot)
        {
            return (date.Date - Epoch.Date).Days * DrawsPerDay + slot + 1;
        }

        /// <summary>GameID of the latest draw whose time has come (the one at or before now).</summary>
        static int LatestClosedID(DateTime now)
        {
            return IdOf(now, (int)(now.TimeOfDay.TotalSeconds / DrawSeconds));
        }

        static Draw NextDraw(DateTime now)
        {
            return DrawOf(LatestClosedID(now) + 1);
        }

        /// <summary>The draw's result, picked at random the first time it is needed; null while it is open.</summary>
        static string ResultOf(Draw draw, DateTime now)
        {
            if (draw == null || now < draw.DrawTime)
                return null;
            if (!Results.TryGetValue(draw.GameID, out string result))
            {
                result = Rng.Next(100).ToString("00", CultureInfo.InvariantCulture);
                Results[draw.GameID] = result;
            }
            return result;
        }

        static List<GetRecentResult_Response.RecentResultList> RecentResults(DateTime now)
        {
            var list = new List<GetRecentResult_Response.RecentResultList>();
            for (int id = LatestClosedID(now); id > 0 && list.Count < RecentCount; id--)
            {
                Draw draw = DrawOf(id);
                list.Add(new GetRecentResult_Response.RecentResultList { Result = ResultOf(draw, now), DrawTime = draw.DrawTime, DrawName = draw.DrawName });
            }
            return list;
        }

        /// <summary>Draws of that date, in time order, whose time is not after the given limit.</summary>
        static IEnumerable<Draw> DrawsOfDate(DateTime date, DateTime upTo)
        {
            if (date.Date < Epoch.Date || (date.Date - Epoch.Date).Days > MaxDays)
                yield break;
            for (int slot = 0; slot < DrawsPerDay; slot++)
            {
                Draw draw = DrawOf(IdOf(date, slot));
                if (draw == null || draw.DrawTime > upTo)
                    yield break;
                yield return draw;
            }
        }

        /// <summary>What the ticket wins: Point x 90 for each line matching the result, 0 while open or when cancelled.</summary>
        static decimal WinPoint(Ticket ticket, DateTime now)
        {
            string result = ticket.Cancelled ? null : ResultOf(DrawOf(ticket.GameID), now);
            return result == null ? 0 : ticket.Lines.Where(l => l.Item == result).Sum(l => (decimal)l.Point * WinFactor);
        }

        static Ticket FindTicket(Call call, int ticketID)
        {
            return Tickets.FirstOrDefault(t => t.TicketID == ticketID && t.RetailerID == call.Retailer.ID);
        }

        static RetailerTicketList_Response.RetailerTicketList TicketRow(Ticket ticket, DateTime now)
        {
            Draw draw = DrawOf(ticket.GameID);
            return new RetailerTicketList_Response.RetailerTicketList
            {
                TicketID = ticket.TicketID,
                GameID = ticket.GameID,
                GameName = GameName,
                SalePoint = ticket.SalePoint,
                WinPoint = WinPoint(ticket, now),
                ClaimPoint = ticket.ClaimPoint,
                Result = ResultOf(draw, now),
                TicketTime = ticket.TicketTime,
                DrawTime = draw.DrawTime,
            };
        }

        /// <summary>Changes the retailer's balance and logs the movement.</summary>
        static void Move(Retailer retailer, int ticketID, decimal add, decimal minus, string type, DateTime now)
        {
            decimal previous = retailer.Balance;
            retailer.Balance = previous + add - minus;
            Movements.Add(new Movement
            {
                RetailerID = retailer.ID, TicketID = ticketID, PrevBal = previous, AddPoint = add, MinusPoint = minus,
                NewBal = retailer.Balance, DnT = now, Type = type,
            });
        }

        #endregion

        #region Calls

        static ResponseBase RetailerLogin(Call call)
        {
            var request = call.Body<RetailerLogin_Request>();
            Retailer retailer = Retailers.FirstOrDefault(r => r.Code == request.Code && r.Password == request.Password);
            if (retailer == null || string.IsNullOrEmpty(request.Code))
                throw new Refused("Invalid credential.");
            string token = Guid.NewGuid().ToString("N");
            Tokens[token] = retailer;
            return new RetailerLogin_Response
            {
                Status = true, ID = retailer.ID, Code = retailer.Code, UserName = retailer.Name, Balance = retailer.Balance,
                AutoClaim = retailer.AutoClaim, ShowAllDraw = retailer.ShowAllDraw, IsActive = retailer.Active,
                AuthToken = token, DnT = call.Now,
            };
        }

        static ResponseBase AuthTokenHit(Call call)
        {
            return new ResponseBase { Status = true, Common_Active = call.Retailer.Active, Common_Balance = call.Retailer.Balance };
        }

        static ResponseBase RetailerLogout(Call call)
        {
            Tokens.Remove(call.Body<RequestBase>().AuthToken);
            return new ResponseBase { Status = true, Message = "Logged out." };
        }

        static ResponseBase GetGameDetailsNew(Call call)
        {
            Draw next = NextDraw(call.Now);
            return new GetGameDetails_Response
            {
                Status = true, GameTypeID = GameTypeID, GameName = GameName, TimeSpan = (short)DrawSeconds, CurrentTime = call.Now,
                GameID = next.GameID, DrawTime = next.DrawTime, DrawName = next.DrawName, OldResultList = RecentResults(call.Now),
            };
        }

        static ResponseBase DrawTimeList(Call call)
        {
            var list = new List<DrawTimeList_Response.DrawTimeList>();
            DateTime upTo = call.Now.AddHours(24);
            for (int id = IdOf(call.Now, 0); ; id++)
            {
                Draw draw = DrawOf(id);
                if (draw == null || draw.DrawTime > upTo)
                    break;
                list.Add(new DrawTimeList_Response.DrawTimeList { GameID = draw.GameID, GameTypeID = GameTypeID, DrawTime = draw.DrawTime, DrawName = draw.DrawName });
            }
            return new DrawTimeList_Response { Status = true, Datalist = list };
        }

        static ResponseBase GetRecentResult(Call call)
        {
            return new GetRecentResult_Response { Status = true, datalist = RecentResults(call.Now) };
        }

        static ResponseBase GetResult(Call call)
        {
            Draw draw = DrawOf(call.Body<Common_Request>().GameID) ?? throw new Refused("Unknown draw.");
            string result = ResultOf(draw, call.Now) ?? throw new Refused("Result not declared yet.");
            Draw next = NextDraw(call.Now);
            decimal win = Tickets.Where(t => t.RetailerID == call.Retailer.ID && t.GameID == draw.GameID).Sum(t => WinPoint(t, call.Now));
            return new GetResult_Response
            {
                Status = true, Result = result, GameID = draw.GameID, CurrentTime = call.Now, NextGameID = next.GameID,
                NextDrawTime = next.DrawTime, NextDrawName = next.DrawName, WinPoint = (double)win, Balance = (double)call.Retailer.Balance,
            };
        }

        static ResponseBase TicketPost(Call call)
        {
            var request = call.Body<TicketPost_Request>();
            Draw draw = DrawOf(request.GameID);
            if (draw == null || call.Now >= draw.DrawTime)
                throw new Refused("Draw is not open.");
            foreach (var line in request.Details)
            {
                if (line.Qnty < 1 || line.Qnty > 999)
                    throw new Refused("Quantity of " + line.Item + " must be 1 to 999.");
            }
            decimal total = request.Details.Sum(l => (decimal)l.Point);
            if (request.TotalAmount != total)
                throw new Refused("TotalAmount does not match the lines.");
            if (call.Retailer.Balance < total)
                throw new Refused("Insufficient balance.");

            var ticket = new Ticket
            {
                TicketID = ++LastTicketID, RetailerID = call.Retailer.ID, GameID = draw.GameID, SalePoint = total, TicketTime = call.Now,
                Lines = request.Details.Select(l => new TicketLine { Item = l.Item, Point = l.Point, Qnty = l.Qnty }).ToList(),
            };
            Tickets.Add(ticket);
            Move(call.Retailer, ticket.TicketID, 0, total, "Sale", call.Now);
            return new TicketPost_Response { Status = true, TicketID = ticket.TicketID, Balance = call.Retailer.Balance, GameID = draw.GameID, TicketTime = call.Now };
        }

        static ResponseBase RetailerTicketInfoByID(Call call)
        {
            Ticket ticket = FindTicket(call, call.QueryInt("TicketID"));
            var list = new List<RetailerTicketList_Response.RetailerTicketList>();
            if (ticket != null)
                list.Add(TicketRow(ticket, call.Now));
            return new RetailerTicketList_Response { Status = true, datalist = list };
        }

        static ResponseBase RetailerTicketDetails(Call call)
        {
            Ticket ticket = FindTicket(call, call.QueryInt("TicketID"));
            var list = ticket == null ? new List<RetailerTicketDetails_Response.RetailerTicketDetails>()
                : ticket.Lines.Select(l => new RetailerTicketDetails_Response.RetailerTicketDetails { Item = l.Item, Point = l.Point, Qnty = l.Qnty, PlayType = GameName }).ToList();
            return new RetailerTicketDetails_Response { Status = true, datalist = list };
        }

        static ResponseBase TicketClaim(Call call)
        {
            int ticketID = call.QueryInt("TicketID");
            Ticket ticket = FindTicket(call, ticketID);
            var response = new TicketClaim_Response { TicketID = ticketID, RetailerID = (short)call.Retailer.ID };
            decimal win = ticket == null ? 0 : WinPoint(ticket, call.Now);
            if (ticket != null && win > 0 && ticket.ClaimTime == null)
            {
                ticket.ClaimPoint = win;
                ticket.ClaimTime = call.Now;
                Move(call.Retailer, ticket.TicketID, win, 0, "Claim", call.Now);
                response.Status = true;
                response.IsClaimed = true;
                response.ClaimAmt = win;
                response.ClaimTime = call.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);
            }
            else
            {
                response.Message = "No claim found.";
            }
            if (ticket != null)
                FillTicket(response, ticket);
            response.Balance = call.Retailer.Balance;
            return response;
        }

        static ResponseBase TicketCancel(Call call)
        {
            int ticketID = call.QueryInt("TicketID");
            Ticket ticket = FindTicket(call, ticketID);
            var response = new TicketClaim_Response { TicketID = ticketID, RetailerID = (short)call.Retailer.ID };
            if (ticket == null)
                response.Message = "Ticket not found.";
            else if (ticket.Cancelled)
                response.Message = "Ticket already cancelled.";
            else if (call.Now >= DrawOf(ticket.GameID).DrawTime)
                response.Message = "Draw over.";
            else
            {
                ticket.Cancelled = true;
                ticket.CancelTime = call.Now;
                Move(call.Retailer, ticket.TicketID, ticket.SalePoint, 0, "Cancel", call.Now);
                response.Status = true;
                response.IsCancelled = true;
                response.CancelTime = call.Now.ToString(TimeFormat, CultureInfo.InvariantCulture);
            }
            if (ticket != null)
                FillTicket(response, ticket);
            response.Balance = call.Retailer.Balance;
            return response;
        }

        static void FillTicket(TicketClaim_Response response, Ticket ticket)
        {
            Draw draw = DrawOf(ticket.GameID);
            response.GameID = ticket.GameID;
            response.PlayAmt = ticket.SalePoint;
            response.DrawName = draw.DrawName;
            response.DrawTime = draw.DrawTime.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        static ResponseBase DrawNameList(Call call)
        {
            if (call.QueryInt("GameTypeID") != GameTypeID)
                throw new Refused("Unknown game type.");
            var list = DrawsOfDate(call.QueryDate("DrawDate"), call.Now)
                .Select(d => new DrawNameList_Response.DrawNameList { ID = d.GameID, DrawTime = d.DrawTime, DrawName = d.DrawName })
                .Reverse().ToList();
            return new DrawNameList_Response { Status = true, Datalist = list };
        }

        static ResponseBase GetSingleResult(Call call)
        {
            Draw draw = DrawOf(call.QueryInt("DrawID")) ?? throw new Refused("Unknown draw.");
            string result = ResultOf(draw, call.Now) ?? throw new Refused("Result not declared yet.");
            return new GetSingleResult_Response { Status = true, ID = draw.GameID, Result = result };
        }

        static ResponseBase RetailerTicketList(Call call)
        {
            DateTime date = call.QueryDate("Date");
            bool unclaimOnly = call.QueryBool("UnclaimOnly");
            var list = Tickets
                .Where(t => t.RetailerID == call.Retailer.ID && t.TicketTime.Date == date)
                .Where(t => !unclaimOnly || (t.ClaimTime == null && WinPoint(t, call.Now) > 0))
                .Select(t => TicketRow(t, call.Now)).ToList();
            return new RetailerTicketList_Response { Status = true, datalist = list };
        }

        static ResponseBase RetailerSaleReport(Call call)
        {
            DateTime from = call.QueryDate("FromDate"), to = call.QueryDate("ToDate");
            var list = new List<RetailerSaleReport_Response.RetailerSaleReport>();
            for (DateTime date = from; date <= to; date = date.AddDays(1))
            {
                var tickets = Tickets.Where(t => t.RetailerID == call.Retailer.ID && !t.Cancelled && t.TicketTime.Date == date).ToList();
                list.Add(new RetailerSaleReport_Response.RetailerSaleReport
                {
                    Date = date,
                    SalePoint = (double)tickets.Sum(t => t.SalePoint),
                    WinPoint = (double)tickets.Sum(t => WinPoint(t, call.Now)),
                    ClaimPoint = (double)tickets.Sum(t => t.ClaimPoint),
                });
            }
            return new RetailerSaleReport_Response { Status = true, datalist = list };
        }

        static ResponseBase PointLogList(Call call)
        {
            DateTime date = call.QueryDate("Date");
            var list = Movements
                .Where(m => m.RetailerID == call.Retailer.ID && m.DnT.Date == date)
                .Select(m => new PointLogList_Response.RetailerPointLogList
                {
                    TicketID = m.TicketID, UserCode = call.Retailer.Code, GameName = GameName, PrevBal = m.PrevBal, AddPoint = m.AddPoint,
                    MinusPoint = m.MinusPoint, NewBal = m.NewBal, DnT = m.DnT, TicketAdjType = m.Type,
                }).ToList();
            return new PointLogList_Response { Status = true, datalist = list };
        }

        #endregion
    }
}
