#pragma warning disable 1591

namespace AxVideoChatReceiverLib {
    
    
    /// <summary>
    /// Holds the left-button-down position on the video window. x and y are stored exactly as
    /// passed, with no range check, so negative or out-of-window values reach handlers unchanged.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEvent {
        public int x;

        public int y;

        public _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Carries the release position as passed; nothing here links it to the matching button-down
    /// object, so a handler must pair the two itself.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEvent {
        public int x;

        public int y;

        public _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Only the position is carried, so a handler cannot tell from this object which button was
    /// double-clicked.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnVideoWindowDblClickEvent {
        public int x;

        public int y;

        public _DVideoChatReceiverEvents_OnVideoWindowDblClickEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Right-button counterpart of the left-button objects, holding only the unchecked x and y of
    /// the press.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEvent {
        public int x;

        public int y;

        public _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    public class _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEvent {
        public int x;

        public int y;

        public _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEvent(int x, int y) {
            this.x = x;
            this.y = y;
        }
    }
    /// <summary>
    /// Both numbers are stored exactly as the control reports them, with no validation or lookup.
    /// </summary>
    public class _DVideoChatReceiverEvents_OnNewUserConnectionEvent {
        public int iConferenceNumber;

        public int iUserID;

        public _DVideoChatReceiverEvents_OnNewUserConnectionEvent(int iConferenceNumber, int iUserID) {
            this.iConferenceNumber = iConferenceNumber;
            this.iUserID = iUserID;
        }
    }

    /// <summary>
    /// The sender handlers receive is the AxVideoChatReceiver host, because the multicaster passes
    /// its parent rather than itself.
    /// </summary>
    public delegate void _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler(object sender, _DVideoChatReceiverEvents_OnNewUserConnectionEvent e);

    public delegate void _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler(object sender, _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEvent e);

    public delegate void _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler(object sender, _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEvent e);

    public delegate void _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler(object sender, _DVideoChatReceiverEvents_OnVideoWindowDblClickEvent e);

    public delegate void _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler(object sender, _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEvent e);

    public delegate void _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler(object sender, _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEvent e);

    /// <summary>
    /// This GUID and the string given to the base constructor name the same class and must stay
    /// identical for AxHost to create the right COM object.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{7dd8afb4-618d-4067-981a-9345df0afcf8}")]
    public class AxVideoChatReceiver : System.Windows.Forms.AxHost {

        /// <summary>
        /// Null until AttachInterfaces runs, and every public method checks it through AttachedOcx
        /// before calling into the control.
        /// </summary>
        private VideoChatReceiverLib._DVideoChatReceiver ocx;

        /// <summary>
        /// Holding the sink here keeps the object the control calls back into referenced by the
        /// host for as long as the host lives.
        /// </summary>
        private AxVideoChatReceiverEventMulticaster eventMulticaster;

        /// <summary>
        /// Records the connection point registration made in CreateSink so DetachSink can undo it.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        public AxVideoChatReceiver() :
                base("7dd8afb4-618d-4067-981a-9345df0afcf8") {
        }

        /// <summary>
        /// Each event is raised only through the matching internal Raise method; with no
        /// subscribers the notification is dropped.
        /// </summary>
        public event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection;

        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler OnVideoWindowLButtonDown;

        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler OnVideoWindowLButtonUp;

        public event _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler OnVideoWindowDblClick;

        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler OnVideoWindowRButtonDown;

        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler OnVideoWindowRButtonUp;

        /// <summary>
        /// Like every method below, this forwards straight to the COM object and throws
        /// InvalidActiveXStateException if the control is not attached yet.
        /// </summary>
        public virtual void AboutBox() {
            this.AttachedOcx("AboutBox").AboutBox();
        }

        /// <summary>
        /// The bool comes back from the control unchanged; this wrapper adds no meaning to true or
        /// false.
        /// </summary>
        public virtual bool Listen(string strIPAddress, int iPortNo) {
            return this.AttachedOcx("Listen").Listen(strIPAddress, iPortNo);
        }

        public virtual void Disconnect() {
            this.AttachedOcx("Disconnect").Disconnect();
        }

        public virtual void ReceiverVideoNoVideoImage(string strBmpFile) {
            this.AttachedOcx("ReceiverVideoNoVideoImage").ReceiverVideoNoVideoImage(strBmpFile);
        }

        public virtual string GetIPAddress() {
            return this.AttachedOcx("GetIPAddress").GetIPAddress();
        }

        /// <summary>
        /// Width and height are shorts, so sizes above 32767 cannot be passed through this call.
        /// </summary>
        public virtual void ResizeControl(short iWidth, short iHeight) {
            this.AttachedOcx("ResizeControl").ResizeControl(iWidth, iHeight);
        }

        public virtual void AdjustVideoWindowSize() {
            this.AttachedOcx("AdjustVideoWindowSize").AdjustVideoWindowSize();
        }

        /// <summary>
        /// Returns the control's own success flag for the snapshot; the file name is passed through
        /// unchecked.
        /// </summary>
        public virtual bool SnapShot(string strFileName) {
            return this.AttachedOcx("SnapShot").SnapShot(strFileName);
        }

        /// <summary>
        /// The name is used only in the exception, with kind MethodInvoke, so a caller can see
        /// which method ran before the control existed.
        /// </summary>
        private VideoChatReceiverLib._DVideoChatReceiver AttachedOcx(string name) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException(name, System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx;
        }

        /// <summary>
        /// A new multicaster is built each time, and the connection point is bound to the events
        /// interface type so the control knows which callbacks it may make.
        /// </summary>
        protected override void CreateSink() {
            this.eventMulticaster = new AxVideoChatReceiverEventMulticaster(this);
            this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(VideoChatReceiverLib._DVideoChatReceiverEvents));
        }

        /// <summary>
        /// Ends the registration made in CreateSink, after which the control no longer calls the
        /// multicaster.
        /// </summary>
        protected override void DetachSink() {
            this.cookie.Disconnect();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the created object does not implement the
        /// expected interface, leaving the stored interface null.
        /// </summary>
        protected override void AttachInterfaces() {
            this.ocx = ((VideoChatReceiverLib._DVideoChatReceiver)(this.GetOcx()));
        }

        /// <summary>
        /// The Raise methods are internal so only the multicaster in this assembly can fire the
        /// public events.
        /// </summary>
        internal void RaiseOnNewUserConnection(object sender, _DVideoChatReceiverEvents_OnNewUserConnectionEvent e) {
            if ((this.OnNewUserConnection != null)) {
                this.OnNewUserConnection(sender, e);
            }
        }

        internal void RaiseOnVideoWindowLButtonDown(object sender, _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEvent e) {
            if ((this.OnVideoWindowLButtonDown != null)) {
                this.OnVideoWindowLButtonDown(sender, e);
            }
        }

        internal void RaiseOnVideoWindowLButtonUp(object sender, _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEvent e) {
            if ((this.OnVideoWindowLButtonUp != null)) {
                this.OnVideoWindowLButtonUp(sender, e);
            }
        }

        internal void RaiseOnVideoWindowDblClick(object sender, _DVideoChatReceiverEvents_OnVideoWindowDblClickEvent e) {
            if ((this.OnVideoWindowDblClick != null)) {
                this.OnVideoWindowDblClick(sender, e);
            }
        }

        internal void RaiseOnVideoWindowRButtonDown(object sender, _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEvent e) {
            if ((this.OnVideoWindowRButtonDown != null)) {
                this.OnVideoWindowRButtonDown(sender, e);
            }
        }

        internal void RaiseOnVideoWindowRButtonUp(object sender, _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEvent e) {
            if ((this.OnVideoWindowRButtonUp != null)) {
                this.OnVideoWindowRButtonUp(sender, e);
            }
        }
    }

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so COM reaches this object
    /// only through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxVideoChatReceiverEventMulticaster : VideoChatReceiverLib._DVideoChatReceiverEvents {

        /// <summary>
        /// Back-reference to the host that created this sink; every callback is routed through it.
        /// </summary>
        private AxVideoChatReceiver m_parent;

        public AxVideoChatReceiverEventMulticaster(AxVideoChatReceiver parent) {
            this.m_parent = parent;
        }

        /// <summary>
        /// A fresh event object is created for every callback, so handlers never share or see an
        /// object reused from an earlier event.
        /// </summary>
        public virtual void OnNewUserConnection(int iConferenceNumber, int iUserID) {
            this.m_parent.RaiseOnNewUserConnection(this.m_parent, new _DVideoChatReceiverEvents_OnNewUserConnectionEvent(iConferenceNumber, iUserID));
        }

        /// <summary>
        /// Coordinates from the control are copied into the event object as is and forwarded with
        /// the host as sender.
        /// </summary>
        public virtual void OnVideoWindowLButtonDown(int x, int y) {
            this.m_parent.RaiseOnVideoWindowLButtonDown(this.m_parent, new _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEvent(x, y));
        }

        public virtual void OnVideoWindowLButtonUp(int x, int y) {
            this.m_parent.RaiseOnVideoWindowLButtonUp(this.m_parent, new _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEvent(x, y));
        }

        public virtual void OnVideoWindowDblClick(int x, int y) {
            this.m_parent.RaiseOnVideoWindowDblClick(this.m_parent, new _DVideoChatReceiverEvents_OnVideoWindowDblClickEvent(x, y));
        }

        public virtual void OnVideoWindowRButtonDown(int x, int y) {
            this.m_parent.RaiseOnVideoWindowRButtonDown(this.m_parent, new _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEvent(x, y));
        }

        /// <summary>
        /// Same forwarding as the other mouse callbacks, with the right-button release position
        /// passed unchanged.
        /// </summary>
        public virtual void OnVideoWindowRButtonUp(int x, int y) {
            this.m_parent.RaiseOnVideoWindowRButtonUp(this.m_parent, new _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEvent(x, y));
        }
    }
}
#pragma warning restore 1591
