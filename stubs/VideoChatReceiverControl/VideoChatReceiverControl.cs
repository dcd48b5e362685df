// Stand-in for the native video-chat receiver ActiveX control, which needs COM and can't be had
// here. It listens for TCP connections, shows a no-video image and raises the control's events
// on its connection point; no video ever arrives.
namespace VideoChatReceiverLib.Stubs {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Net.Sockets;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;

    public class VideoChatReceiverControl : Control, VideoChatReceiver, IConnectionPointContainer, IConnectionPoint {

        private Dictionary<int, _DVideoChatReceiverEvents> m_Sinks = new Dictionary<int, _DVideoChatReceiverEvents>();

        private int m_dwCookie;

        private _DVideoChatReceiverEvents_Event m_Provider;

        private TcpListener m_Listener;

        private List<TcpClient> m_Clients = new List<TcpClient>();

        private int m_iConferenceNumber;

        private Image m_NoVideoImage;

        private Size m_VideoWindowSize;

        public void AboutBox() {
            MessageBox.Show("Stand-in for the video-chat receiver control", "About");
        }

        public bool Listen(string strIPAddress, int iPortNo) {
            try {
                TcpListener listener = new TcpListener(System.Net.IPAddress.Parse(strIPAddress), iPortNo);
                listener.Start();
                this.Disconnect();
                this.m_Listener = listener;
                int iConferenceNumber = ++this.m_iConferenceNumber;
                new System.Threading.Thread(() => this.Accept(listener, iConferenceNumber)) { IsBackground = true }.Start();
                return true;
            }
            catch (System.Exception) {
                return false;
            }
        }

        private void Accept(TcpListener listener, int iConferenceNumber) {
            try {
                for (int iUserID = 1; ; iUserID++) {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (this.m_Clients) {
                        this.m_Clients.Add(client);
                    }
                    int iUser = iUserID;
                    MethodInvoker fire = () => this.Fire(sink => sink.OnNewUserConnection(iConferenceNumber, iUser));
                    if (this.IsHandleCreated) {
                        this.BeginInvoke(fire);
                    }
                    else {
                        fire();
                    }
                }
            }
            catch (System.Exception) {
                // Disconnect stopped the listener.
            }
        }

        public void Disconnect() {
            if ((this.m_Listener != null)) {
                this.m_Listener.Stop();
                this.m_Listener = null;
            }
            lock (this.m_Clients) {
                this.m_Clients.ForEach(client => client.Close());
                this.m_Clients.Clear();
            }
        }

        public void ReceiverVideoNoVideoImage(string strBmpFile) {
            this.m_NoVideoImage = new Bitmap(strBmpFile);
            this.Invalidate();
        }

        public string GetIPAddress() {
            return (this.m_Listener == null) ? "" : ((System.Net.IPEndPoint)(this.m_Listener.LocalEndpoint)).Address.ToString();
        }

        public void ResizeControl(short iWidth, short iHeight) {
            this.Size = new Size(iWidth, iHeight);
        }

        public void AdjustVideoWindowSize() {
            this.m_VideoWindowSize = this.ClientSize;
            this.Invalidate();
        }

        public bool SnapShot(string strFileName) {
            try {
                using (Bitmap bmp = new Bitmap(this.m_VideoWindowSize.Width, this.m_VideoWindowSize.Height)) {
                    using (Graphics g = Graphics.FromImage(bmp)) {
                        this.DrawVideoWindow(g);
                    }
                    bmp.Save(strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                return true;
            }
            catch (System.Exception) {
                return false;
            }
        }

        private void DrawVideoWindow(Graphics g) {
            g.FillRectangle(Brushes.Black, 0, 0, this.m_VideoWindowSize.Width, this.m_VideoWindowSize.Height);
            if ((this.m_NoVideoImage != null)) {
                g.DrawImage(this.m_NoVideoImage, 0, 0, this.m_VideoWindowSize.Width, this.m_VideoWindowSize.Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            this.DrawVideoWindow(e.Graphics);
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            if ((e.Button == MouseButtons.Left)) {
                this.Fire(sink => sink.OnVideoWindowLButtonDown(e.X, e.Y));
            }
            else if ((e.Button == MouseButtons.Right)) {
                this.Fire(sink => sink.OnVideoWindowRButtonDown(e.X, e.Y));
            }
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            if ((e.Button == MouseButtons.Left)) {
                this.Fire(sink => sink.OnVideoWindowLButtonUp(e.X, e.Y));
            }
            else if ((e.Button == MouseButtons.Right)) {
                this.Fire(sink => sink.OnVideoWindowRButtonUp(e.X, e.Y));
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e) {
            base.OnMouseDoubleClick(e);
            this.Fire(sink => sink.OnVideoWindowDblClick(e.X, e.Y));
        }

        private void Fire(System.Action<_DVideoChatReceiverEvents> call) {
            _DVideoChatReceiverEvents[] sinks;
            lock (this.m_Sinks) {
                sinks = System.Linq.Enumerable.ToArray(this.m_Sinks.Values);
            }
            System.Array.ForEach(sinks, call);
        }

        public void FindConnectionPoint(ref System.Guid riid, out IConnectionPoint ppCP) {
            // Any other interface ID gives a null connection point in this stub, whereas a real
            // COM container returns CONNECT_E_NOCONNECTION, which interop raises as a
            // COMException.
            ppCP = (riid == typeof(_DVideoChatReceiverEvents).GUID) ? this : null;
        }

        public void Advise(object pUnkSink, out int pdwCookie) {
            lock (this.m_Sinks) {
                pdwCookie = ++this.m_dwCookie;
                // A sink that does not implement the event interface throws InvalidCastException
                // here, where COM's Advise returns CONNECT_E_CANNOTCONNECT.
                this.m_Sinks.Add(pdwCookie, (_DVideoChatReceiverEvents)pUnkSink);
            }
        }

        public void Unadvise(int dwCookie) {
            lock (this.m_Sinks) {
                // An unknown cookie is silently ignored, unlike COM's Unadvise, which returns
                // CONNECT_E_NOCONNECTION.
                this.m_Sinks.Remove(dwCookie);
            }
        }

        /// <summary>
        /// These four throw NotSupportedException in this stub, whereas a real connection point and
        /// container enumerate their points and connections and report the event interface ID and
        /// the container.
        /// </summary>
        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new System.NotSupportedException(); }

        public void GetConnectionInterface(out System.Guid pIID) { throw new System.NotSupportedException(); }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { throw new System.NotSupportedException(); }

        public void EnumConnections(out IEnumConnections ppEnum) { throw new System.NotSupportedException(); }

        /// <summary>
        /// Does the runtime's part for a coclass: the provider named by the event interface's
        /// ComEventInterfaceAttribute serves the events, with this control as its container.
        /// </summary>
        private _DVideoChatReceiverEvents_Event Provider {
            get {
                if ((this.m_Provider == null)) {
                    System.Type providerType = ((System.Runtime.InteropServices.ComEventInterfaceAttribute)(System.Attribute.GetCustomAttribute(typeof(_DVideoChatReceiverEvents_Event), typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute)))).EventProvider;
                    this.m_Provider = ((_DVideoChatReceiverEvents_Event)(System.Activator.CreateInstance(providerType, new object[] { this })));
                }
                return this.m_Provider;
            }
        }

        public event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection {
            add { this.Provider.OnNewUserConnection += value; }
            remove { this.Provider.OnNewUserConnection -= value; }
        }

        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler OnVideoWindowLButtonDown {
            add { this.Provider.OnVideoWindowLButtonDown += value; }
            remove { this.Provider.OnVideoWindowLButtonDown -= value; }
        }

        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler OnVideoWindowLButtonUp {
            add { this.Provider.OnVideoWindowLButtonUp += value; }
            remove { this.Provider.OnVideoWindowLButtonUp -= value; }
        }

        public event _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler OnVideoWindowDblClick {
            add { this.Provider.OnVideoWindowDblClick += value; }
            remove { this.Provider.OnVideoWindowDblClick -= value; }
        }

        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler OnVideoWindowRButtonDown {
            add { this.Provider.OnVideoWindowRButtonDown += value; }
            remove { this.Provider.OnVideoWindowRButtonDown -= value; }
        }

        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler OnVideoWindowRButtonUp {
            add { this.Provider.OnVideoWindowRButtonUp += value; }
            remove { this.Provider.OnVideoWindowRButtonUp -= value; }
        }
    }
}
