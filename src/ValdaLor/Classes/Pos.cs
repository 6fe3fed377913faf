/*
 * Holds the settings of one payment terminal as stored in the database and runs a sale on it,
 * reporting every outcome as one string through ResultReceived. PosSend checks the connection
 * settings and the currency and converts the amount to rial. It then either starts the external
 * PayCom.exe or lets Payment pick one of eight device routines by DeviceID and ConType. Each
 * routine finishes through a library callback, a file watcher or its own worker thread, and all of
 * them call CallResultReceived, which stops the one-minute timeout and trims the text with
 * ExtractSake. Callers should subscribe to ResultReceived before calling PosSend, and should
 * expect it to fire on a worker thread. The static methods read and write terminal rows over
 * OleDb, and CreateCopy builds fresh instances from the cached default in CurrentPos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using System.Windows.Forms;
using ValdaLor.Code;
using Common;
using POS_PC_v3;
using SSP1126.PcPos.BaseClasses;
using SSP1126.PcPos.Infrastructure;
using VFdPvpTeAS9YeHN2ITs;
using PosInterface;
using zMGnC5oKXPE6jUc51Sn;
using System.Net.Sockets;
using Newtonsoft.Json;
using System.IO;
using System.Diagnostics;
using Sadad.PcPos.Core;
using VPCPOS;
using PcPosClassLibrary;

namespace ValdaLor.Classes
{
    public class Pos : ITransactionDoneHandler
    {
        public static bool HasInitPos = false;
        public static string[] MethodList = new string[] { "1-pay", "2-return"};
        /// <summary>
        /// The numbers 1 to 8 in this table are the DeviceID values that Payment switches on; any
        /// other DeviceID reaches no device routine.
        /// </summary>
        public static PosDevice[] PosDeviceList = new PosDevice[] { new PosDevice(1, "PcPos"), new PosDevice(2, "Mellat"), new PosDevice(3, "FanAva"), new PosDevice(4, "SadadAsnaf"), new PosDevice(5, "POWin_Pos"), new PosDevice(6, "TejaratPOS"), new PosDevice(7, "Pos_PC"), new PosDevice(8, "VirtualPc")  };

        SSP1126.PcPos.BaseClasses.PcPosFactory _pcPosFactory;
        PosInterface.PCPos mPOS;
        BankClient mpgPOS;
        /// <summary>
        /// A Windows Forms timer set to one minute; Tick reports a timeout result. Only PosRun,
        /// TosazPos_Normal and SadadPos start it, and every path through CallResultReceived stops
        /// it.
        /// </summary>
        private System.Windows.Forms.Timer _timeOutTimer;
        FileSystemWatcher watchPos;
        FileSystemWatcher fileSystemWatcher;
        public event ResultReceivedHandler ResultReceived;

        public int ID;
        public string Name;
        public int PSPID;
        public int DeviceID;
        public int BankID;
        public string Terminal;
        public string Acceptor;
        public string IP;
        public string Com;
        public int ConType;
        public int MethodID;
        public int Default;
        public bool Status;
        public string OutputFile;
        /// <summary>
        /// Static, so every Pos instance draws from the same counter when it picks the next
        /// numbered result file for PayCom.exe.
        /// </summary>
        static int ptNo = 0, rtNo = 0;
        /// <summary>
        /// Both folders are taken from the executable's directory, so outputFolder +
        /// "PosCommands\\" is the same folder as commandFolder.
        /// </summary>
        readonly string commandFolder = Path.GetDirectoryName(Application.ExecutablePath) + "\\PosCommands\\";
        readonly string outputFolder = Path.GetDirectoryName(Application.ExecutablePath) + "\\";

        /// <summary>
        /// Cached default terminal, loaded lazily by CreateCopy from GetDefault and shared by all
        /// callers.
        /// </summary>
        static public Pos CurrentPos = null;

        public delegate void ResultReceivedHandler(string res);

        public Pos() : this(0, "") { }

        public Pos(int id, string name)
        {
            this.ID = id;
            this.Name = name;

            // 1 * 60 * 1000 ms is 60000 ms, so a sale that gives no result within one minute is
            // reported as timed out.
            _timeOutTimer = new System.Windows.Forms.Timer() { Interval = 1 * 60 * 1000 };
            _timeOutTimer.Tick += _timeOutTimer_Tick;

            //pcPosFactory
            _pcPosFactory = new SSP1126.PcPos.BaseClasses.PcPosFactory();
            // Results from the PcPosFactory path (DeviceID 1) arrive only through this event,
            // which forwards the ResponseDescription text.
            _pcPosFactory.PosResultReceived += new SSPPosResultReceivedDelegate(_pcPosFactory_PosResultReceived);

            // Every instance, copies included, builds a PCPos on port 17000 and registers itself
            // as its handler. Mellat_Pos_Normal later replaces this object with one built from the
            // configured address.
            mPOS = new PCPos(17000);
            mPOS.ListenPos(this);

            mpgPOS = new BankClient();
            // Hands mpgPOS_PaymentSuccess to mpgPOS through Pi2eyvg9ch; TosazPos_Normal depends on
            // this handler to learn its result.
            mpgPOS.Pi2eyvg9ch(new BankClient.BankInquiryHandler(mpgPOS_PaymentSuccess));
        }
        public static Pos CreateCopy()
        {
            // The default row is loaded from the database only on the first call while CurrentPos
            // is still null, and later calls reuse it. If no default exists, an empty Pos is
            // returned.
            if (CurrentPos == null) CurrentPos = GetDefault();
            if (CurrentPos == null) return new Pos();
            else return new Pos()
            {
                ID = CurrentPos.ID,
                Name = CurrentPos.Name,
                MethodID = CurrentPos.MethodID,
                PSPID = CurrentPos.PSPID,
                DeviceID = CurrentPos.DeviceID,
                ConType = CurrentPos.ConType,
                IP = CurrentPos.IP,
                Com = CurrentPos.Com,
                Terminal = CurrentPos.Terminal,
                BankID = CurrentPos.BankID,
                Default = CurrentPos.Default,
                Status = CurrentPos.Status
            };
        }
        /// <summary>
        /// Copies only the configuration fields; OutputFile and Acceptor are not copied. The new
        /// instance gets its own timer, factory and device listeners from the constructor, so it
        /// does not share event subscribers with the source.
        /// </summary>
        public static Pos CreateCopy(Pos pos)
        {
            return new Pos()
            {
                ID = pos.ID,
                Name = pos.Name,
                MethodID = pos.MethodID,
                PSPID = pos.PSPID,
                DeviceID = pos.DeviceID,
                ConType = pos.ConType,
                IP = pos.IP,
                Com = pos.Com,
                Terminal = pos.Terminal,
                BankID = pos.BankID,
                Default = pos.Default,
                Status = pos.Status
            };
        }

        /// <summary>
        /// Single exit point for every device path. It stops the timeout first, so that a late
        /// timer tick cannot follow a real result that was already handled. Without subscribers the
        /// result is dropped.
        /// </summary>
        void CallResultReceived(string a)
        {
            _timeOutTimer.Stop();
            if (ResultReceived != null)
            {
                // An empty result is passed on as "" without going through ExtractSake. POWinPOS
                // uses this to report success.
                if (string.IsNullOrEmpty(a)) ResultReceived("");
                else ResultReceived(ExtractSake(a));
            }
        }
        /// <summary>
        /// Returns the text after the word "sake" up to the next ';', or the whole text if "sake"
        /// is absent. Example: "Sake:Done;x" becomes "sake:done;x"; "sake" is found at 0,
        /// Substring(5) gives "done;x", and the cut at ';' gives "done".
        /// </summary>
        string ExtractSake(string a)
        {
            // Lowercasing applies to every result, not only to those with "sake", so handlers
            // receive "yok" for "YOK" and "p1" for "P1".
            a = a.ToLower();
            int i = a.IndexOf("sake");
            if (i >= 0)
            {
                // Skips the four letters plus one separator character, which is the ':' that
                // OnFinish, OnTransactionDone and OnPosInquiryRequest put after "Sake".
                a = a.Substring(i + 5);
                int j = a.IndexOf(";");
                if (j >= 0)
                    a = a.Substring(0, j);
            }
            return a.Trim();
        }

        void _timeOutTimer_Tick(object sender, EventArgs e)
        {
            // Reached only when the timer runs a full minute without CallResultReceived being
            // called, and reports a fixed message from the string table.
            CallResultReceived(Strings.StringTable.aoCfdEPgSSX(-999641371 >> 2 ^ -250366743));
        }
        /// <summary>
        /// Entry point for a sale. Each failed precondition reports one message and returns before
        /// any device is contacted.
        /// </summary>
        public void PosSend(double price)
        {
            // ConType 1 and 3 are treated as network connections that need IP. ConType 2 and 4 are
            // treated as serial connections that need Com and at least one serial port on the
            // machine. Any other ConType is rejected.
            if (ConType == 1 || ConType == 3)
            {
                if (string.IsNullOrEmpty(IP)) { CallResultReceived(Strings.StringTable.aoCfdEPgSSX(118676632 ^ 119260156)); return; }
            }
            else if (ConType == 2 || ConType == 4)
            {
                if (string.IsNullOrEmpty(Com)) { CallResultReceived(Strings.StringTable.aoCfdEPgSSX(-1313072966 ^ -1313536206)); return; }
                if (System.IO.Ports.SerialPort.GetPortNames().Length == 0) { CallResultReceived(Strings.StringTable.aoCfdEPgSSX(~1685544826 ^ -1685995733)); return; }
            }
            else { CallResultReceived(Strings.StringTable.aoCfdEPgSSX(-2100402343 ^ -2100856653)); return; }

            // Only the two currency names compared here are accepted; any other display currency
            // stops the sale.
            if (Utils.DisplayData.Currency != "تومان" && Utils.DisplayData.Currency != "ریال")
            {
                CallResultReceived(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 34289758));
                return;
            }

            // Devices take the amount in rial, so a toman amount is multiplied by ten. Example:
            // 5000 toman becomes 50000.
            if (Utils.DisplayData.Currency == "تومان") // Toman
                price *= 10;

            // For every device except DeviceID 1, any price of -1 or less becomes 10000. Only
            // DeviceID 1 keeps such a negative price, and PTM_Pos_Normal then runs a connection
            // test instead of a purchase.
            if (price <= -1 && DeviceID != 1) // test
                price = 10000;

            // Together with the inner test, only DeviceID 1 with MethodID above 1 goes to
            // PayCom.exe. Every other combination falls through to Payment.
            if (DeviceID == 3 || DeviceID == 4 || MethodID > 1)
            {
                if (DeviceID == 1)
                {
                    // The file name cycles through "0PosResult.txt" to "9PosResult.txt". After 9
                    // the counter wraps to 0, so the eleventh call reuses the first name.
                    this.OutputFile = string.Format(@"{0}PosResult.txt", ptNo);
                    ptNo = ((ptNo + 1) % 10);
                    PosRun(price + "", commandFolder + "PayCom.exe");
                    return;
                }
            }

            Payment(price);
        }
        /// <summary>
        /// Dispatches on DeviceID and, for devices 3 and 4, on ConType. An unmatched DeviceID, or
        /// device 3 with ConType 4, calls nothing. The timer is not started on that path, so no
        /// result or timeout is raised.
        /// </summary>
        private void Payment(double price)
        {
            switch (DeviceID)
            {
                default: break;
                case 1: // ptm
                    PTM_Pos_Normal(price);
                    break;
                case 2: // mellat
                    Mellat_Pos_Normal(price);
                    break;
                case 3: // fanava
                    if (ConType == 1 || ConType == 2)
                        TejaratBankPos(price);
                    else if (ConType == 3)
                        FanavaPos(price);
                    break;
                case 4: // sadad
                    if (ConType == 1 || ConType == 2)
                        TosazPos_Normal(price);
                    else if (ConType == 3 || ConType == 4)
                        SadadPos(price);
                    break;
                case 5: // powin
                    SadadPos_Normal(price);
                    break;
                case 6: // tejaratbank
                    POWinPOS(price);
                    break;
                case 7: // tosaz v
                    TosazPosVirtualComport(price);
                    break;
                case 8:
                    TejaratBankVirtualPOS(price);
                    break;
            }
        }
        /// <summary>
        /// Passes the terminal settings, the amount and the result file name to the external
        /// command as eight space-separated arguments, then waits for the command to write the
        /// result file.
        /// </summary>
        private void PosRun(string amount, string command)
        {
            // An empty Terminal, IP or Com becomes a single space. This changes the instance's own
            // fields, not only the arguments.
            this.Terminal += string.IsNullOrEmpty(this.Terminal) ? " " : "";
            this.IP += string.IsNullOrEmpty(this.IP) ? " " : "";
            this.Com += string.IsNullOrEmpty(this.Com) ? " " : "";

            // The watcher is set up before the process starts, so a result file written soon after
            // start is still noticed.
            WatchOutputFile();


            Process f = new Process();
            f.StartInfo = new ProcessStartInfo
            {
                FileName = command,
                Arguments = string.Format("{0} {1} {2} {3} {4} {5} {6} {7}", PSPID, DeviceID, Terminal, ConType, IP, Com, amount, OutputFile),
                UseShellExecute = false,
                CreateNoWindow = true
            };

            try
            {
                // If the command cannot be started, the exception message is the result and the
                // timeout is never started.
                f.Start();
            }
            catch (Exception ex)
            {
                CallResultReceived(ex.Message);
                return;
            }

            _timeOutTimer.Start();

        }
        /// <summary>
        /// Each call replaces watchPos with a new watcher on the executable's folder, filtered to
        /// the current OutputFile name.
        /// </summary>
        private void WatchOutputFile()
        {
            watchPos = new FileSystemWatcher
            {
                Path = Path.GetDirectoryName(Application.ExecutablePath),
                Filter = Path.GetFileName(OutputFile),
                EnableRaisingEvents = true
            };
            watchPos.Changed += new FileSystemEventHandler(OutputFile_Changed);
        }
        /// <summary>
        /// Any read failure is reported as its exception message instead of the file content. In
        /// both cases the file is then deleted, so the next use of the same numbered name starts
        /// from scratch.
        /// </summary>
        private void OutputFile_Changed(object a, FileSystemEventArgs n)
        {
            string s = "";
            try
            {
                StreamReader f = new StreamReader(OutputFile);
                // Every "ÿ" character is removed from the text read from the result file before it
                // is reported.
                s = f.ReadToEnd().Replace("ÿ", "");
                f.Close();
            }
            catch (Exception e)
            {
                s = e.Message;
            }
            finally
            {
                _timeOutTimer.Stop();
                CallResultReceived(s);
                try
                {
                    File.Delete(OutputFile);
                }
                catch { }
            }
        }

        /// <summary>
        /// Splits a "host:port" value. Example: "pos:8000" gives {"pos", "8000"}, so callers read
        /// the port from index 1 and fall back to their own default when the length is 1. The colon
        /// test is made on IP itself, and every caller passes IP.
        /// </summary>
        private string[] SplitAddress(string a)
        {
            if (!IP.Contains(":")) return new string[] { a };
            return a.Split(':');
        }


        /// <summary>
        /// ConType 1 selects LAN and ConType 2 selects serial. For other ConType values neither
        /// setter is called before Initialization.
        /// </summary>
        private void PTM_Pos_Normal(double p)
        {
            if (ConType == 1)
                _pcPosFactory.SetLan(IP);
            else if (ConType == 2)
                _pcPosFactory.SetCom(Com);
            _pcPosFactory.Initialization(ResponseLanguage.Persian, 3, AsyncType.Async);

            // The call runs on a new thread so the UI is not blocked. The outcome comes back
            // through _pcPosFactory_PosResultReceived, not from this thread.
            Thread th = new Thread(() =>
            {
                // A negative price, which PosSend keeps only for DeviceID 1, runs ConnectionTest
                // instead of a purchase.
                if (p < 0) { _pcPosFactory.ConnectionTest(); return; }
                _pcPosFactory.PcStarterPurchase(p.ToString(Strings.StringTable.aoCfdEPgSSX(-898737382 ^ 1976526601 ^ -1079952433)), "", "", "", "", "", "", -1, null, -1);
            });

            th.Start();
        }
        private void _pcPosFactory_PosResultReceived(SSP1126.PcPos.Infrastructure.PosResult posResult)
        {
            CallResultReceived(posResult.ResponseDescription);
        }


        /// <summary>
        /// Builds a new PCPos on every sale, with the port taken from the IP suffix or 17000 by
        /// default, and registers this instance for its callbacks. The result arrives later through
        /// OnFinish or OnTransactionDone.
        /// </summary>
        private void Mellat_Pos_Normal(double a)
        {
            string[] st = SplitAddress(IP);
            if (st.Length > 1) mPOS = new PosInterface.PCPos(int.Parse(st[1]));
            else mPOS = new PosInterface.PCPos(17000);

            mPOS.ListenPos(this);
            if (ConType == 1)
            {
                mPOS.InitLAN(st[0]);
            }
            else if (ConType == 2)
            {
                // Serial connections use a fixed 115200 baud.
                mPOS.InitSerial(Com, 115200);
            }
            mPOS.DoASyncPayment(a.ToString(), "", "", DateTime.Now, this);
        }
        /// <summary>
        /// The "Sake:" prefix lets ExtractSake strip it again, so a message "Done" reaches handlers
        /// as "done".
        /// </summary>
        public void OnFinish(string message)
        {
            CallResultReceived("Sake:"+message);
        }
        /// <summary>
        /// Points mPOS at the requesting address and starts a payment with the received data as its
        /// first argument. It then reports "ip -- data", which ExtractSake lowercases.
        /// </summary>
        public void OnPosInquiryRequest(string data, string ip)
        {
            mPOS.InitLAN(ip);
            mPOS.DoASyncPayment(data, "", "0", DateTime.Now, this);
            CallResultReceived("Sake:" + ip + " -- " + data);
        }
        public PosInquiryTitleResponseModel OnTitleRequest()
        {
            // Fixed reply: the title "ACC" with an allowed length of 3 to 6 characters.
            return new PosInquiryTitleResponseModel() { Title = "ACC", MinimumCharacter = 3, MaximumCharacter = 6 };
        }
        public void OnTransactionDone(TransactionResult result)
        {
            CallResultReceived("Sake:" + result);
        }


        /// <summary>
        /// Runs the whole exchange on a worker thread with a 60-second socket receive timeout. The
        /// library's return code is translated by ConvertResponse.
        /// </summary>
        private void TejaratBankPos(double a)
        {
            Thread th = new Thread(() =>
            {
                Transaction.Connection connInfo = new Transaction.Connection();
                connInfo.POSPC_TCPCOMMU_SocketRecTimeout = 60 * 1000;

                if (ConType == 1)
                {
                    connInfo.CommunicationType = "TCPIP";
                    string[] st = SplitAddress(IP);
                    connInfo.POS_IP = st[0];
                    // The port comes from the "host:port" form when given; otherwise it is 1024.
                    connInfo.POS_PORTtcp = st.Length > 1 ? int.Parse(st[1]) : 1024;
                }
                else
                {
                    // Every ConType other than 1 is treated here as a COM connection at 9600 baud.
                    connInfo.CommunicationType = "COM";
                    connInfo.PC_PORT_Name = Com;
                    connInfo.PC_PORT_BaudRate = 9600;
                }

                try
                {
                    Result result = (new Transaction(connInfo)).Debits_Goods_And_Service("YOUR_MERCHANT_ID", "", "YOUR_TERMINAL_ID", a.ToString(), "", "", "");

                    CallResultReceived(ConvertResponse(result.ReturnCode.ToString()));
                }
                catch (Exception e1)
                {
                    CallResultReceived(e1.Message);
                }
            });
            th.Start();

        }

        /// <summary>
        /// Performs a synchronous sale on a worker thread and reports the library's PcPosStatus
        /// text, or the exception message if the sale throws.
        /// </summary>
        private void SadadPos_Normal(double p)
        {
            Thread th = new Thread(() =>
            {
                PcPosBusiness pos;
                if (ConType == 1)
                {
                    string[] st = SplitAddress(IP);
                    // LAN uses the port from the "host:port" form or 8888 by default. Any other
                    // ConType uses the serial port named in Com.
                    pos = new PcPosBusiness { Amount = p.ToString(), ConnectionType = PcPosConnectionType.Lan, Ip = st[0], Port = st.Length > 1 ? int.Parse(st[1]) : 8888 };
                }
                else
                {
                    pos = new PcPosBusiness { Amount = p.ToString(), ConnectionType = PcPosConnectionType.Serial, ComPortName = Com };
                }
                try
                {
                    var res = pos.SyncSaleTransaction();
                    CallResultReceived(res.PcPosStatus);
                }
                catch (Exception e1)
                {
                    CallResultReceived(e1.Message);
                }
            });


            th.Start();


        }

        /// <summary>
        /// Performs a synchronous sale on a worker thread. LAN uses the port from IP or 7000 by
        /// default; any other ConType uses Com.
        /// </summary>
        private void POWinPOS(double a)
        {
            Thread th = new Thread(() =>
            {
                PCPOS PCPOS;

                if (ConType == 1)
                {
                    string[] st = SplitAddress(IP);
                    PCPOS = new PCPOS(st.Length>1 ? int.Parse(st[1]) : 7000, st[0]);
                }
                else
                {
                    PCPOS = new PCPOS(Com);
                }
                try {
                    // The cast to long drops the fractional part, so 12345.6 is sent as 12345.
                    RecievedData res = PCPOS.SyncSale(((long)a));
                    if (res == null) CallResultReceived("NULL RESULT");
                    else if (res.HasError) CallResultReceived(res.ErrorMessage);
                    else CallResultReceived("");
                    // Close runs only when SyncSale returns. If SyncSale throws, only the
                    // exception message is reported.
                    PCPOS.Close();
                }
                catch(Exception e1)
                {
                    CallResultReceived(e1.Message);
                }
                
            });

           

            th.Start();
        }

        

        /// <summary>
        /// Maps a numeric device code to a two-character result code by position in the two
        /// parallel arrays, which both hold 51 entries. Text that is not an integer gives "YY", 100
        /// gives "00" and any unlisted number gives "--". Example: 110 is at index 9, so it maps to
        /// names[9], which is "51".
        /// </summary>
        string ConvertResponse(string s)
        {
            int i;
            if (!int.TryParse(s, out i)) return "YY";
            if (i == 100) return "00";
            int[] codes = { 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 161, 162, 163, 164, 165, 166, 167, 168, 169, 170, 171, 172, 173, 174, 175, 176, 200 };
            string[] names = { "01", "P1", "12", "03", "58", "N2", "P2", "C1", "RY", "51", "C2", "R1", "54", "T4", "P4", "S1", "IG", "68", "57", "55", "FD", "RQ", "1D", "ZC", "IR", "S4", "M4", "I4", "D4", "TO", "G6", "R3", "Z2", "Y3", "K1", "Z1", "N1", "G1", "N3", "U4", "N4", "L4", "W4", "RM", "H4", "O4", "B4", "A4", "J4", "Q4", "K4" };
            for (int j = 0; j < codes.Length; j++)
                if (codes[j] == i) return names[j];

            return "--";
        }
        /// <summary>
        /// The timeout starts before configuration because this path has no worker-side result for
        /// a sale. The result comes back through mpgPOS_PaymentSuccess, which the constructor
        /// registered.
        /// </summary>
        private void TosazPos_Normal(double price)
        {
            _timeOutTimer.Start();
            if (ConType == 1)
            {
                mpgPOS.bFwe7sWbKu(BankClient.BankConnectionType.TCPIP);

                string[] st = SplitAddress(IP);
                if (st.Length > 1)
                {
                    mpgPOS.Pq2eTuPwVr(st[0]);
                    mpgPOS.myDeu4ocfm(int.Parse(st[1]));
                }
                else
                {
                    mpgPOS.Pq2eTuPwVr(st[0]);
                    // Without an explicit port in IP, port 1362 is used.
                    mpgPOS.myDeu4ocfm(1362);
                }
            }
            else if (ConType == 2)
            {
                mpgPOS.bFwe7sWbKu(BankClient.BankConnectionType.Serial);
                mpgPOS.vwoeHUp380(Com);
            }

            mpgPOS.Amount = price.ToString();
            Thread th = new Thread(() =>
            {
                // For a negative price, wc0o27P2vg is called on the worker thread and its boolean
                // decides between "00 " and "YY Connection ERROR". Otherwise yG6oPe09xp is called
                // and the result comes through the callback.
                if (price < 0) { if (mpgPOS.wc0o27P2vg()) CallResultReceived("00 " + ""); else CallResultReceived("YY Connection ERROR"); }
                else mpgPOS.yG6oPe09xp();
            });


            th.Start();

        }
        /// <summary>
        /// The string argument is not used. The response code is read again from
        /// FjpellLRZC().GetTrxnResp(); if it does not parse as an integer, r stays 0 and
        /// ResponseText(0) is reported.
        /// </summary>
        private void mpgPOS_PaymentSuccess(string s)
        {
            int r;
            int.TryParse(mpgPOS.FjpellLRZC().GetTrxnResp(), out r);

            CallResultReceived(mpgPOS.FjpellLRZC().ResponseText(r));
        }



        /// <summary>
        /// Sends one request over a raw TCP connection and reads a JSON object reply. The value
        /// under one fixed key is translated by ConvertResponse.
        /// </summary>
        private void FanavaPos(double price)
        {
            Thread th = new Thread(() =>
            {
                TcpClient client = null;
                try
                {
                    System.Net.ServicePointManager.Expect100Continue = false;
                    byte[] buffer = new byte[10025];
                    string[] st = SplitAddress(IP);
                    if (st.Length > 1)
                        client = new TcpClient(st[0], int.Parse(st[1]));
                    else
                        client = new TcpClient(st[0], 1024);

                    if (!client.Connected)
                    {
                        // An unconnected client shows a message box and returns without raising
                        // ResultReceived. The timer is not running on this path, so callers get no
                        // timeout either.
                        MessageBox.Show(Strings.StringTable.aoCfdEPgSSX(-1728573076 ^ -564923689 ^ 1186183747));
                        return;
                    }

                    NetworkStream stream = client.GetStream();
                    string request = Strings.StringTable.aoCfdEPgSSX(66220083 ^ 65677855);
                    // The request is three fixed table strings with the price inserted after the
                    // second. It is sent as ASCII.
                    request = request + Strings.StringTable.aoCfdEPgSSX(unchecked(1761608187 + -1480506042) ^ 282664213) + price.ToString();
                    request += Strings.StringTable.aoCfdEPgSSX(-1951064867 ^ -1951578451);
                    byte[] data = Encoding.ASCII.GetBytes(request);
                    stream.Write(data, 0, data.Length);
                    // The reply may take up to 180000 ms, which is three minutes. A single Read
                    // fills the 10025-byte buffer.
                    stream.ReadTimeout = 180000;
                    stream.Read(buffer, 0, buffer.Length);

                    Dictionary<string, string> response = JsonConvert.DeserializeObject<Dictionary<string, string>>(Encoding.UTF8.GetString(buffer));
                    string code = "";
                    foreach (KeyValuePair<string, string> item in response)
                    {
                        // If no key matches, code stays "" and ConvertResponse returns "YY".
                        if (item.Key == Strings.StringTable.aoCfdEPgSSX(352596642 ^ 354183386))
                            code = item.Value;
                    }

                    CallResultReceived(ConvertResponse(code));
                    client.Close();
                }
                catch
                {
                    // Any failure, including a reply that is not valid JSON, is reported as one
                    // fixed table message, and the client is closed if it was created.
                    try
                    {
                        CallResultReceived(Strings.StringTable.aoCfdEPgSSX(unchecked(-(-1834076297)) ^ 1833538073));
                        try { if (client != null) client.Close(); } catch { }
                    }
                    catch { }
                }
            });

            th.Start();
        }

        /// <summary>
        /// Hands the sale to an external program through a request file in the PosCommands folder.
        /// The answer is picked up by watchPos_Changed when that file changes, with the one-minute
        /// timeout already running.
        /// </summary>
        private void SadadPos(double a)
        {
            _timeOutTimer.Start();
            Thread th = new Thread(() =>
            {
                // The name holds the time to the second in 12-hour form ("hh"), so two sales
                // started within the same second share a file name.
                string filename = "DT" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".txt";
                // The watcher is registered before the file is written and enabled once the file
                // is closed, so only the device program's rewrite raises it.
                fileSystemWatcher = new FileSystemWatcher
                {
                    Path = commandFolder,
                    Filter = Path.GetFileName(filename),
                    EnableRaisingEvents = false
                };
                fileSystemWatcher.Changed += new FileSystemEventHandler(watchPos_Changed);

                // LAN example: an amount of 50000 with IP "pos:8000" gives
                // "RQBILL=50000;PPOS=;ADRS=pos;PORT=8000". Serial gives "RQBILL=50000;CPOS=;PORT="
                // followed by Com.
                string output = "RQBILL=" + a;
                if (ConType == 1 || ConType == 3)
                {
                    output += ";PPOS=";
                    string[] st = SplitAddress(IP);
                    if (st.Length > 1)
                    {
                        output += ";ADRS=" + st[0];
                        output += ";PORT=" + st[1];
                    }
                    else
                    {
                        output += ";ADRS=" + IP;
                        // Without a colon in IP, the whole IP is the address and the port is 1024.
                        output += ";PORT=1024";
                    }
                }
                else
                {
                    output += ";CPOS=";
                    output += ";PORT=" + Com;
                }
                StreamWriter s = new StreamWriter(outputFolder + "PosCommands\\" + filename);
                s.Write(output);
                s.Close();
                fileSystemWatcher.EnableRaisingEvents = true;
            });


            th.Start();

        }

        /// <summary>
        /// Reports "YOK" when the rewritten file contains "ok" in any letter case. Otherwise it
        /// reports the text before the first "processrules", or the whole text if that word is
        /// absent. The file is deleted afterwards in every case.
        /// </summary>
        void watchPos_Changed(object sender, FileSystemEventArgs e)
        {
            _timeOutTimer.Stop();
            try
            {
                string output;
                try
                {
                    StreamReader s = new StreamReader(e.FullPath);
                    output = s.ReadToEnd();
                    s.Close();

                    if (output.ToLower().Contains("ok"))
                    {
                        CallResultReceived("YOK");
                    }
                    else
                    {
                        int i = output.ToLower().IndexOf("processrules");
                        if (i < 0) i = output.Length;
                        // The index is taken from the lowercased copy but applied to the original
                        // text. Lowercasing does not change the length here, so the cut lands in
                        // the same place.
                        CallResultReceived(output.Substring(0, i));
                    }
                }
                catch (Exception ex)
                {
                    output = ex.Message;

                    CallResultReceived(output);
                }
            }
            finally
            {
                try{File.Delete(e.FullPath);}catch { }
            }
        }

        /// <summary>
        /// Uses a new VfdClient for each sale and registers client_ResultReceived on it through
        /// DMaoBsaYrD. The result comes only through that handler, since this path starts no
        /// timeout.
        /// </summary>
        private void TosazPosVirtualComport(double price)
        {
            VfdClient client = new VfdClient();
            if (ConType == 1)
            {
                client.H42oSg42fP(VfdClient.VfdConnectionType.TCPIP);
                string[] st = SplitAddress(IP);
                if (st.Length > 1)
                {
                    client.gUgTnG2Z4D(st[0]);
                    client.qB1TjCTbGn(int.Parse(st[1]));
                }
                else
                {
                    client.gUgTnG2Z4D(st[0]);
                    // Without an explicit port in IP, port 1362 is used, the same default as
                    // TosazPos_Normal.
                    client.qB1TjCTbGn(1362);
                }
            }
            else if (ConType == 2)
            {
                client.H42oSg42fP(VfdClient.VfdConnectionType.Serial);
                client.jAQTp2pJim(Com);
            }

            client.Amount = price.ToString();
            client.DMaoBsaYrD(new VfdClient.VfdResultHandler(client_ResultReceived));
            Thread th = new Thread(() =>
            {
                if (price < 0)
                {
                    // A negative price replaces Amount with a fixed table string before yiGTu1wFVM
                    // is called.
                    client.Amount = Strings.StringTable.aoCfdEPgSSX(91772200 ^ 90180082);
                    client.yiGTu1wFVM();
                    return;
                }
                client.yiGTu1wFVM();
            });

            th.Start();
        }

        private void client_ResultReceived(string s)
        {
            CallResultReceived(s);
        }

        /// <summary>
        /// LAN defaults to port 8020. In serial mode Com must be a bare port number, since
        /// int.Parse throws otherwise and the exception message is reported. A status of 0 reports
        /// "00", the approval code that ConvertResponse gives the other terminals.
        /// </summary>
        private void TejaratBankVirtualPOS(double a)
        {
            // All work runs on a worker thread. Any exception, including a failed int.Parse of Com
            // or of the IP port, is reported as its message.
            Thread th = new Thread(() =>
            {
                try
                {
                    clsCommunication objCommunication = new clsCommunication();

                    // ConnType 1 with a 60-second timeout is the LAN setup. Any ConType other than
                    // 1 switches to ConnType 0 with the serial port number and 115200 baud.
                    objCommunication.ConnType = 1;
                    objCommunication.TimeOut = 60;

                    if (ConType != 1)
                    {
                        objCommunication.ConnType = 0;
                        objCommunication.TimeOut = 60;
                        objCommunication.BaundRate = 115200;
                        objCommunication.PortNumber = int.Parse(Com);
                    }
                    else
                    {
                        string[] st = SplitAddress(IP);
                        objCommunication.IPAddress = st[0];
                        objCommunication.IPPort = st.Length > 1 ? int.Parse(st[1]) : 8020;
                    }

                    clsMessage objMessage = new clsMessage();

                    objMessage.CancelTimeout = 60;

                    clsrequests objPosRequest = new clsrequests();
                    objPosRequest.msgTyp = clsMessage.MsgType.Sale;
                    objPosRequest.bankId = 1;
                    objPosRequest.POSSerialEnable = false;
                    objPosRequest.POSSerialData = "";
                    objPosRequest.terminalID = Terminal;
                    objPosRequest.amount = a.ToString();
                    objPosRequest.printStr = "";

                    objMessage.crequest = objPosRequest;

                    // SendMessage returns a status code. 0 is success, and each non-zero code maps
                    // to a fixed error name below.
                    int acceptStatus = objMessage.SendMessage(objCommunication);

                    if (acceptStatus == 0)
                    {
                        CallResultReceived("00");
                        return;
                    }

                    string error = "";

                    switch (acceptStatus)
                    {
                        case 1:
                            error = ("ErrPOSDeviceConnectionEstablishFailed");
                            break;
                        case 2:
                            error = ("ErrPOSDeviceConnectionNotEstablished");
                            break;
                        case 3:
                            error = ("ErrPOSResponseTimeout");
                            break;
                        case 4:
                            error = ("ErrCancelingByUserTimeout");
                            break;
                        case 5:
                            error = ("ErrCancelByPOS");
                            break;
                        case 6:
                            error = ("ErrRequestDataNotAvailable");
                            break;
                        case 7:
                            error = ("ErrRequestInfoNotCompleted");
                            break;
                        case 8:
                            error = ("ErrCancelingDroped");
                            break;
                        case 9:
                            error = ("ErrCancelingAbort");
                            break;
                        case 10:
                            error = ("ErrorAcceptStatusAlreadyRecieving");
                            break;
                        case 11:
                            error = ("ErrPOSMessageTypeIllegal");
                            break;
                        case 12:
                            error = ("ErrPOSCommunicatingType");
                            break;
                        case 13:
                            error = ("ErrPOSDeviceConnectionAlreadyConnected");
                            break;
                        case 50:
                            error = ("ErrPOSDeviceMessageTypeInquiryDeductionIllegal");
                            break;
                        case 51:
                            error = ("ErrPOSDeviceMessageTypeIllegal");
                            break;
                        case 55:
                            error = ("ErrPOSDeviceWriteError");
                            break;
                        case 57:
                            error = ("ErrPOSDeviceCommunicationsDenied");
                            break;
                        case 98:
                            error = ("ErrPOSDevicePCComponentBroken");
                            break;
                        case 99:
                            error = ("ErrPOSDeviceOtherError");
                            break;
                        default:
                            // Unlisted status codes keep their number in the text. Example: 42
                            // becomes "ErrorUnExpectedStatusOccured42".
                            error = ("ErrorUnExpectedStatusOccured" + acceptStatus);
                            break;
                    }

                    if (objMessage.IsRecievingData != 1)
                        objMessage.IsRecievingData = 1;

                    CallResultReceived(error);
                }
                catch (Exception ex)
                {
                    CallResultReceived(ex.Message);
                }
            });
            th.Start();
        }

        /// <summary>
        /// Builds the query from table strings. The status filter is added only when status has a
        /// value, and the ordering clause depends on useDefaultOrder. Every row is materialised
        /// through ReadPos before the shared connection is closed.
        /// </summary>
        public static List<Pos> GetList(bool? status, bool useDefaultOrder)
        {
            List<Pos> list = new List<Pos>();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(
                Strings.StringTable.aoCfdEPgSSX(-585572937 << 1 ^ -1170700186)
                + (!status.HasValue ? "" : string.Format(Strings.StringTable.aoCfdEPgSSX(-1148241575 ^ -1148843409), status))
                + (useDefaultOrder ? Strings.StringTable.aoCfdEPgSSX(unchecked(-(632280625)) ^ -631694777) : Strings.StringTable.aoCfdEPgSSX(176155370 >> 6 ^ 2149581)),
                DatabaseHelper.Connection).ExecuteReader();
            while (reader.Read())
            {
                Pos item = ReadPos(reader);
                list.Add(item);
            }
            reader.Close();
            DatabaseHelper.Connection.Close();
            return list;
        }

        /// <summary>
        /// Returns the first row matching id, or null when none matches. Like the other data
        /// methods, it closes the shared DatabaseHelper.Connection before returning.
        /// </summary>
        public static Pos Get(int id)
        {
            Pos item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(string.Format(Strings.StringTable.aoCfdEPgSSX(139606148 << 5 ^ 172892994), id), DatabaseHelper.Connection).ExecuteReader();
            if (reader.Read())
                item = ReadPos(reader);
            reader.Close();
            DatabaseHelper.Connection.Close();
            return item;
        }

        /// <summary>
        /// Returns null when no default row exists. CreateCopy then falls back to an empty Pos.
        /// </summary>
        public static Pos GetDefault()
        {
            Pos item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188777789), DatabaseHelper.Connection).ExecuteReader();
            if (reader.Read())
                item = ReadPos(reader);
            reader.Close();
            DatabaseHelper.Connection.Close();
            return item;
        }

        /// <summary>
        /// Runs two statements in order on one opened connection: a fixed one first, then one built
        /// with id. Both go through TryExecute.
        /// </summary>
        public static void SetDefault(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.TryExecute(Strings.StringTable.aoCfdEPgSSX(-1506628674 ^ -1506042084));
            DatabaseHelper.TryExecute(string.Format(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188777921), id));
            DatabaseHelper.Connection.Close();
        }

        public static void SetStatus(int id, bool status)
        {
            Utils.OpenConnection();
            DatabaseHelper.TryExecute(string.Format(Strings.StringTable.aoCfdEPgSSX(175533786 ^ 176118664), status, id));
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// Returns the integer that InsertRecordWithId produces, and writes every field including
        /// Default and Status.
        /// </summary>
        public static int Insert(Pos item)
        {
            return DatabaseHelper.InsertRecordWithId(GetFields(item, false), Strings.StringTable.aoCfdEPgSSX(1435207999 >> 5 ^ 44394999));
        }

        /// <summary>
        /// Update writes the fields without Default and Status, because GetFields omits them for
        /// updates. Those two are changed only through SetDefault and SetStatus.
        /// </summary>
        public static int Update(Pos item)
        {
            return DatabaseHelper.UpdateRecord(GetFields(item, true), Strings.StringTable.aoCfdEPgSSX(-1260522911 ^ -1261123617));
        }

        public static void Delete(int id)
        {
            Utils.OpenConnection();
            DatabaseHelper.TryExecute(string.Format(Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43752478), id));
            DatabaseHelper.Connection.Close();
        }

        /// <summary>
        /// name must not be null because it is trimmed before the lookup. The id is passed along to
        /// RecordExists with it.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DatabaseHelper.RecordExists(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465811280), Strings.StringTable.aoCfdEPgSSX(-1400121827 ^ -1400709117), name.Trim(), Strings.StringTable.aoCfdEPgSSX(unchecked(-1284834497 - 135821930) ^ -1420052763), id);
        }

        /// <summary>
        /// Columns are cast directly to int and bool, so a database null in any of those columns
        /// throws instead of giving a default value.
        /// </summary>
        private static Pos ReadPos(OleDbDataReader reader)
        {
            return new Pos()
            {
                ID = (int)reader[Strings.StringTable.aoCfdEPgSSX(-43166158 ^ -43753470)],
                Name = reader[Strings.StringTable.aoCfdEPgSSX(-158507743 ^ -159093953)].ToString(),
                MethodID = (int)reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-(-488126055)) ^ 487653465)],
                Terminal = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(123939433 - -1607469971) ^ 1731855268)].ToString(),
                Com = reader[Strings.StringTable.aoCfdEPgSSX(-1523400581 ^ -1522797047)].ToString(),
                IP = reader[Strings.StringTable.aoCfdEPgSSX(unchecked(-(1188199209)) ^ -1188777387)].ToString(),
                ConType = (int)reader[Strings.StringTable.aoCfdEPgSSX(-1440235460 ^ -1439762772)],
                DeviceID = (int)reader[Strings.StringTable.aoCfdEPgSSX(2075488206 ^ 2075941222)],
                PSPID = (int)reader[Strings.StringTable.aoCfdEPgSSX(394593515 << 1 ^ 788741908)],
                BankID = (int)reader[Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -653109797)],
                Default = (int)reader[Strings.StringTable.aoCfdEPgSSX(-1828590831 >> 2 ^ -456569836)],
                Status = (bool)reader[Strings.StringTable.aoCfdEPgSSX(unchecked(938169577 - 1329908945) ^ -391135504)]
            };
        }

        /// <summary>
        /// Name, Com, IP and Terminal are trimmed and so must be non-null. A Pos from the
        /// parameterless constructor has null IP, Com and Terminal and cannot be saved until they
        /// are set.
        /// </summary>
        private static List<DBQueryField> GetFields(Pos item, bool forUpdate)
        {
            List<DBQueryField> fields = new List<DBQueryField>();
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(1745883330 << 5 ^ 34287216), item.ID, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(unchecked(2060864798 + -2002766996) ^ 58701460), item.Name.Trim(), DBDataType.String));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(~-977369140 ^ 977817101), item.MethodID, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(unchecked(-(750475257)) ^ -749887803), item.PSPID, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(1091804875 ^ 1092266083), item.DeviceID, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(-255955149 ^ -256419421), item.ConType, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(-1465365746 ^ -1465811588), item.Com.Trim(), DBDataType.String));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(~1747317020 ^ -1747765151), item.IP.Trim(), DBDataType.String));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(unchecked(1316448684 + -2131816934) ^ -815269046), item.BankID, DBDataType.Integer));
            fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(-653010601 ^ -652546289), item.Terminal.Trim(), DBDataType.String));
            // Default and Status are included only for inserts. Updates leave the stored values
            // unchanged.
            if (!forUpdate)
            {
                fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(unchecked(-(1162679661)) ^ -1162093501), item.Default, DBDataType.Integer));
                fields.Add(new DBQueryField(Strings.StringTable.aoCfdEPgSSX(-5283729 ^ -5876089), item.Status, DBDataType.Boolean));
            }
            return fields;
        }


    }


}
