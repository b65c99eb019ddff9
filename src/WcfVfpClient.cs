/*
 * Exposes a WCF client to COM hosts and Windows Forms controls. WcfVfpClient builds a channel on
 * first use from a configured URI, calls one service operation and reports every outcome through
 * its IsCompleted event, passing either the payload or the error text. DataGridCom and
 * UserControlCB create a client on first use, subscribe to IsCompleted, start a call and bind the
 * returned DataSet XML to a grid or combo box, switching to the control's thread when needed. The
 * Asyn variants run the same calls on a new thread, so handlers may fire off the UI thread.
 * StoreHitCom and StoreFileCom close and clear the channel after each call, so the next call
 * builds a new one, while StoreResultCom keeps it for reuse.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ComWfcVfpClient {
    #region Klient WCF

    /// <summary>
    /// Callers get errors by event, not by exception: each Store method catches failures and passes
    /// the message both as respStr and errMess, and always passes true for isComplete.
    /// </summary>
    public class WcfVfpClient {
        /// <summary>
        /// On success respStr holds the payload (DataSet XML, decoded text or a file path) and
        /// errMess is empty, so handlers test errMess to tell success from failure.
        /// </summary>
        public delegate void FormEventHandler(object source, string respStr, bool isComplete, string errMess);

        public event FormEventHandler IsCompleted;

        /// <summary>
        /// Handlers run on the calling thread, which for the Asyn methods is the worker thread.
        /// </summary>
        public void OnIsCompleted(object source, string respStr, bool isComp, string errMess) {
            if (IsCompleted != null) IsCompleted(source, respStr, isComp, errMess);
        }

        /// <summary>
        /// Fetches a DataSet, serialises it to XML and raises IsCompleted with that XML; here the
        /// sender is always this client rather than source.
        /// </summary>
        public void StoreResultCom(object source, string methodName, string paramFrom, string paramTo) {
            DataSet ds = null;
            // Cleared first so that text left by an earlier call is not reported as errMess on a
            // successful call.
            ErrorMessage = "";

            if (Proxy == null) {
                ErrorMessage = "Proxy  not started";
                OnIsCompleted(this, ErrorMessage, true, ErrorMessage.ToString());
                return;
            }
            try {
                Log.WriteEntry("Send from StoreResultCom:" + methodName + "  " + paramFrom + paramTo);
                ds = Proxy.StoreDataSet(methodName, paramFrom, paramTo);
                StringWriter resultWrite = new StringWriter();
                // WriteXml with only a writer writes the data without a schema, so the reader's
                // ReadXml has to infer the columns.
                ds.WriteXml(resultWrite);
                // Tables[0] throws when the reply has no tables, so an empty DataSet is reported
                // as an error and no success event is raised.
                Log.WriteEntry("Return ds from storeResultcom:" + methodName + "  " + paramFrom + paramTo + " " +
                               ds.Tables[0].Rows.Count);
                OnIsCompleted(this, resultWrite.ToString(), true, ErrorMessage.ToString());
            }
            catch (Exception ex) {
                ErrorMessage = "StoreResultCom:" + ex.Message;
                OnIsCompleted(this, ErrorMessage, true, ErrorMessage.ToString());
            }
        }

        /// <summary>
        /// Returns at once; the result arrives only through IsCompleted, raised on the new thread.
        /// </summary>
        public void StoreResultComAsyn(object source, string methodName, string paramFrom,
                                       string paramTo) {
            var rfThread = new ThreadStart(() => StoreResultCom(source, methodName, paramFrom, paramTo));
            new Thread(rfThread).Start();
        }

        /// <summary>
        /// Sends an empty fourth argument and decodes the returned bytes with Encoding.Default, the
        /// system ANSI code page; unlike StoreResultCom, source is passed through as the sender.
        /// </summary>
        public void StoreHitCom(object source, string methodName, string paramFrom, string paramTo) {
            string result = null;
            ErrorMessage = "";
            if (Proxy == null) {
                ErrorMessage = "Proxy  not started";
                OnIsCompleted(source, ErrorMessage, true, ErrorMessage.ToString());
                return;
            }
            try {
                result = Encoding.Default.GetString(Proxy.StoreHit(methodName, paramFrom, paramTo, ""));
                OnIsCompleted(source, result, true, ErrorMessage.ToString());
            }
            catch (Exception ex) {
                ErrorMessage = "StoreHitCom:" + ex.Message;
                OnIsCompleted(source, ErrorMessage, true, ErrorMessage.ToString());
            }
            // Close throws on a faulted channel, so a faulted one is aborted instead; clearing
            // Proxy makes the next access build a fresh channel.
            if (Proxy.State == CommunicationState.Faulted) Proxy.Abort();
            else Proxy.Close();
            Proxy = null;
        }

        public void StoreHitComAsyn(object source, string methodName, string paramFrom, string paramTo) {
            var rfThread = new ThreadStart(() => StoreHitCom(source, methodName, paramFrom, paramTo));
            new Thread(rfThread).Start();
        }

        /// <summary>
        /// Writes the returned bytes to filePath and reports that path as respStr on success.
        /// </summary>
        public void StoreFileCom(object source, string methodName, string paramFrom, string paramTo,
                                 string filePath) {
            byte[] result = null;
            Log.WriteEntry("start com storefilecom");
            ErrorMessage = "";
            if (Proxy == null) {
                ErrorMessage = "Proxy not started";
                OnIsCompleted(source, ErrorMessage, true, ErrorMessage.ToString());
                return;
            }
            try {
                result = Proxy.StoreFile(methodName, paramFrom, paramTo);
                Log.WriteEntry("Received com storefiletcom:" + methodName + "  " + paramFrom + paramTo + " " +
                               result.Length + " " + filePath);

                // Only an empty string selects the fixed default path; a null path reaches
                // FileStream, throws and is reported through the catch.
                if (filePath == string.Empty) filePath = @"D:\moj\vajawcf\aaa.dbf";
                // FileMode.Create replaces any existing file at that path.
                var writer = new FileStream(filePath, FileMode.Create, FileAccess.Write);
                writer.Write(result, 0, result.Length);
                writer.Close();

                Log.WriteEntry("Write file com storefiletcom:" + methodName + "  " + paramFrom + paramTo + " " +
                               result.Length + " " + filePath);
                OnIsCompleted(source, filePath, true, ErrorMessage.ToString());
            }
            catch (Exception ex) {
                ErrorMessage = "MyHitClient:" + ex.Message;
                OnIsCompleted(source, ErrorMessage, true, ErrorMessage.ToString());
            }
            if (Proxy.State == CommunicationState.Faulted) Proxy.Abort();
            else Proxy.Close();
            Proxy = null;
        }

        public void StoreFileComAsyn(object source, string methodName, string paramFrom, string paramTo,
                                     string filePath) {
            var rfThread = new ThreadStart(() => StoreFileCom(source, methodName, paramFrom, paramTo, filePath));
            new Thread(rfThread).Start();
        }

        #region Variables

        /// <summary>
        /// Read from the "uri" appSettings key when the client is created; if the key is missing
        /// this is null and building the channel fails.
        /// </summary>
        string endPointUri = ConfigurationManager.AppSettings["uri"];
        /// <summary>
        /// Cache used by the Proxy getter; it stays set until a Store method or the setter clears
        /// it.
        /// </summary>
        ComWfcVfpClient.WcfVfpWs.IService1Channel _Proxy = null;
        private string _ErrorMessage = "";
        #endregion

        #region Properties

        /// <summary>
        /// Holds a byte array result.
        /// </summary>
        public class SourceLoc {
            private byte[] result;

            public byte[] Result {
                get { return result; }
                set { result = value; }
            }
        }

        /// <summary>
        /// Creates the event source and a log named WcfVfpClient if they are missing; creating a
        /// source generally needs administrative rights, and anything thrown here goes to whoever
        /// constructs the client.
        /// </summary>
        public WcfVfpClient() {
            if (!EventLog.SourceExists("WcfVfpClient")) {
                EventLog.CreateEventSource("WcfVfpClient", "WcfVfpClient");
            }
            Log = new EventLog();
            Log.Source = "WcfVfpClient";
            Log.Log = "WcfVfpClient";
            Log.WriteEntry("Start from WcfVfpClient");
        }


        /// <summary>
        /// A new value only matters before the channel is built, because the Proxy getter reuses
        /// the cached channel.
        /// </summary>
        public string EndPointUri {
            get { return endPointUri; }
            set { endPointUri = value; }
        }

        /// <summary>
        /// Builds the channel lazily, choosing the binding by URI prefix; any other prefix leaves
        /// it null.
        /// </summary>
        protected ComWfcVfpClient.WcfVfpWs.IService1Channel Proxy {
            get {
                if (_Proxy == null) {
                    try {
                        EndpointAddress addr = new EndpointAddress(endPointUri);
                        if (endPointUri.StartsWith("net.tcp://")) {
                            NetTcpBinding tcpBinding = new NetTcpBinding();
                            // Transport protection, client credentials and security mode are all
                            // set to none, so the service must be configured the same way.
                            tcpBinding.Security.Transport.ProtectionLevel =
                                System.Net.Security.ProtectionLevel.None;
                            tcpBinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
                            tcpBinding.Security.Mode = SecurityMode.None;
                            tcpBinding.TransactionFlow = false;
                            // Raised from WCF's 65536-byte message and 16384-element array
                            // defaults so that large files and DataSets fit in one reply.
                            tcpBinding.MaxReceivedMessageSize = 600000000;
                            tcpBinding.ReaderQuotas.MaxArrayLength = 99999999;
                            _Proxy = ChannelFactory<WcfVfpWs.IService1Channel>.CreateChannel(tcpBinding, addr);
                        }
                        if (endPointUri.StartsWith("http://")) {
                            BasicHttpBinding httpBinding = new BasicHttpBinding();
                            httpBinding.MaxReceivedMessageSize = 600000000;
                            httpBinding.ReaderQuotas.MaxArrayLength = 99999999;
                            _Proxy = ChannelFactory<WcfVfpWs.IService1Channel>.CreateChannel(httpBinding, addr);
                        }
                    }
                    catch (Exception ex) {
                        // Trace: StoreResultCom clears ErrorMessage, reads Proxy, this sets the
                        // exception text, and the caller then overwrites it with "Proxy not
                        // started", so the exception text survives only in the event log.
                        ErrorMessage = ex.Message;
                        Log.WriteEntry("Proxy not started" + ex.Message);
                    }
                }
                return _Proxy;
            }
            set { _Proxy = value; }
        }

        public string ErrorMessage {
            get { return _ErrorMessage; }
            set { _ErrorMessage = value; }
        }

        #endregion

        #region Debug

        public interface MyEvents {
            [DispId(0x00000002)]
            void IsCompleted(object source, string respStr, bool isComplete, string errMess);
        }

        private System.Diagnostics.EventLog Log;

        #endregion
    }

    #endregion

    #region Gridvidget

    /// <summary>
    /// COM-visible control with a dual class interface; a host sets Uri, Method, ParamFrom and
    /// ParamTo, then calls btnRefresh_Click and sees the rows in the grid once the reply arrives.
    /// </summary>
    [ProgId("ComWcfVC.DataGridCom")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [ComSourceInterfaces(typeof (DataGridCom.MyEvents))]
    public class DataGridCom : UserControl {
        private DataGridView dataGridView1;
        /// <summary>
        /// Milliseconds since the start of the current hour when a call starts; DispInGrid replaces
        /// it with the elapsed time.
        /// </summary>
        private int t1;

        #region Variables

        private string _method;
        private string _paramFrom;
        private string _paramTo;
        private string _uri;
        private WcfVfpClient wcfClient = null;
        private IContainer components = null;

        private Label lblTransport;
        #endregion

        public DataGridCom() {
            InitializeComponent();
            Visible = true;
        }

        #region Properties

        public DataGridView DataGridC {
            get { return dataGridView1; }
            set { dataGridView1 = value; }
        }

        public string Uri {
            get { return _uri; }
            set { _uri = value; }
        }

        public string Method {
            get { return _method; }
            set { _method = value; }
        }

        public string ParamFrom {
            get { return _paramFrom; }
            set { _paramFrom = value; }
        }

        public string ParamTo {
            get { return _paramTo; }
            set { _paramTo = value; }
        }
        #endregion

        public interface MyEvents {
            [DispId(0x00000001)]
            void IsCompleted(object source, string respStr, bool isComplete, string errMess);
        }


        /// <summary>
        /// Makes sure the client exists before CallData uses it.
        /// </summary>
        public void btnRefresh_Click() {
            GetClient();

            try {
                CallData(this, _method, _paramFrom, _paramTo);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        private void CallData(object sender, string MethodName, string paramFrom, string paramTo) {
            try {
                // Example: a call at 12:05:03.250 gives 5*60000 + 3*1000 + 250 = 303250.
                t1 = (DateTime.Now.Minute*60000 + DateTime.Now.Second*1000 + DateTime.Now.Millisecond);
                wcfClient.StoreResultComAsyn(sender, MethodName, paramFrom, paramTo);
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Creates the client only once, so DispInGrid is subscribed only once; a non-empty Uri
        /// replaces the configured endpoint.
        /// </summary>
        private WcfVfpClient GetClient() {
            if (wcfClient == null) {
                wcfClient = new WcfVfpClient();
                if (!string.IsNullOrEmpty(_uri)) wcfClient.EndPointUri = _uri;
                wcfClient.IsCompleted += new WcfVfpClient.FormEventHandler(DispInGrid);
            }
            return wcfClient;
        }


        /// <summary>
        /// Runs on the worker thread started by StoreResultComAsyn, so the grid update is
        /// marshalled through Invoke.
        /// </summary>
        private void DispInGrid(object sender, string respStr, bool completed, string state) {
            // Any error text stops the parse, because respStr then holds the message rather than
            // XML.
            if (state != string.Empty) {
                MessageBox.Show("Error:" + state);
                return;
            }
            // Example: started at 303250 and finished at 304000, the label shows 750 milliseconds.
            t1 = (DateTime.Now.Minute*60000 + DateTime.Now.Second*1000 + DateTime.Now.Millisecond) - t1;
            DataSet ds = new DataSet();
            StringReader resultRead = new StringReader(respStr);
            ds.ReadXml(resultRead);
            MethodInvoker inv = delegate {
                // Binds only the first table of the reply.
                dataGridView1.DataSource = ds.Tables[0];
                lblTransport.Text = t1.ToString();
            };
            if (dataGridView1.InvokeRequired) {
                dataGridView1.Invoke(inv);
            }
            else {
                inv();
            }
        }

        #region Control

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.lblTransport = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize) (this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // dataGridView1
            this.dataGridView1.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(4, 4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(442, 235);
            this.dataGridView1.TabIndex = 0;
            // lblTransport
            this.lblTransport.AutoSize = true;
            this.lblTransport.Location = new System.Drawing.Point(3, 242);
            this.lblTransport.Name = "lblTransport";
            this.lblTransport.Size = new System.Drawing.Size(74, 13);
            this.lblTransport.TabIndex = 2;
            this.lblTransport.Text = "Transport time";
            // DataGridCom
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTransport);
            this.Controls.Add(this.dataGridView1);
            this.Name = "DataGridCom";
            this.Size = new System.Drawing.Size(449, 265);
            ((System.ComponentModel.ISupportInitialize) (this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Combo box with a Refresh button that loads rows from the service with a fixed method name
    /// and parameters.
    /// </summary>
    public class UserControlCB : UserControl {
        private Button btnRefresh;
        private IContainer components = null;
        private ComboBox comboBox1;
        private WcfVfpClient cli = null;

        public UserControlCB() {
            InitializeComponent();
        }

        public interface MyEvents {
            [DispId(0x00000003)]
            void IsCompleted(object source, string respStr, bool isComplete, string errMess);
        }


        public void btnRefresh_Click(object sender, EventArgs e) {
            if (cli == null) {
                cli = new WcfVfpClient();
                // A multicast event calls handlers in the order they were added, so Mes shows the
                // raw response before DispInGrid binds it.
                cli.IsCompleted += new WcfVfpClient.FormEventHandler(Mes);
                cli.IsCompleted += new WcfVfpClient.FormEventHandler(DispInGrid);
            }

            try {
                int t1 = (DateTime.Now.Minute*60000 + DateTime.Now.Second*1000 + DateTime.Now.Millisecond);
                // Runs synchronously on the UI thread, so both handlers also run there and
                // InvokeRequired is false.
                cli.StoreResultCom(this, "ReturnResult", "181100", "");
                t1 = (DateTime.Now.Minute*60000 + DateTime.Now.Second*1000 + DateTime.Now.Millisecond) - t1;
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Uses the first column as the display text and the second as the value, so the table
        /// needs at least two columns.
        /// </summary>
        private void DispInGridTest(DataSet ds) {
            MessageBox.Show("DispGid-start");

            MethodInvoker inv = delegate {
                comboBox1.DataSource = ds.Tables[0];
                comboBox1.DisplayMember = ds.Tables[0].Columns[0].ToString();
                comboBox1.ValueMember = ds.Tables[0].Columns[1].ToString();
            };
            if (comboBox1.InvokeRequired) {
                comboBox1.Invoke(inv);
            }
            else {
                inv();
            }
        }

        /// <summary>
        /// Parses respStr as DataSet XML and passes the result to DispInGridTest for binding.
        /// </summary>
        private void DispInGrid(object sender, string respStr, bool completed, string state) {
            MessageBox.Show("DispGid-start");
            DataSet ds = new DataSet();
            StringReader resultRead = new StringReader(respStr);
            ds.ReadXml(resultRead);
            try {
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            DispInGridTest(ds);
        }


        private void Mes(object sender, string resp, bool isComp, string state) {
            MessageBox.Show("From Mes:" + resp);
        }

        #region Control

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // comboBox1
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 2);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(178, 21);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // btnRefresh
            this.btnRefresh.Location = new System.Drawing.Point(187, 1);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // UserControlCB
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.comboBox1);
            this.Name = "UserControlCB";
            this.Size = new System.Drawing.Size(267, 24);
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Shows the text of the newly selected item.
        /// </summary>
        public void comboBox1_SelectedIndexChanged(object sender, EventArgs e) {
            ComboBox cb = (ComboBox) sender;
            MessageBox.Show(cb.Text.ToString());
        }
    }
}
