/*
 * Declares the COM types through which managed code drives an ActiveX control by dispatch ID and
 * receives its outgoing events as delegate calls. Calls such as Listen, Disconnect, GetIPAddress,
 * ResizeControl and SnapShot go straight to the control through IDispatch. For events, subscribing
 * on the control goes to the event provider named on _DVideoChatReceiverEvents_Event. The provider
 * builds one sink helper per handler, advises it on the control's connection point and keeps it in
 * a list. The control then calls the helper's methods, and the helper forwards each call to its
 * delegate. Removing a handler or disposing the provider unadvises the matching helpers, under a
 * lock that guards the connection point and the list.
 */
namespace VideoChatReceiverLib {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden from type library browsers; it exists only to route control events to managed
    /// delegates.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DVideoChatReceiverEvents_SinkHelper : _DVideoChatReceiverEvents {
        
        /// <summary>
        /// Each delegate field may be null; an event that arrives with no handler set is ignored,
        /// never queued.
        /// </summary>
        public _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler m_OnNewUserConnectionDelegate;
        
        /// <summary>
        /// The provider's add accessor fills in just one of these fields on a fresh helper, so each
        /// advised helper forwards one event kind and drops the other five as they arrive.
        /// </summary>
        public _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler m_OnVideoWindowLButtonDownDelegate;
        
        public _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler m_OnVideoWindowLButtonUpDelegate;
        
        public _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler m_OnVideoWindowDblClickDelegate;
        
        public _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler m_OnVideoWindowRButtonDownDelegate;
        
        public _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler m_OnVideoWindowRButtonUpDelegate;
        
        /// <summary>
        /// Cookie from the connection point for this sink; stays zero until the sink is advised and
        /// is needed again to unadvise it.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Receives the event from the control and passes it on to the host; the null check keeps
        /// an unsubscribed event from throwing back into the control.
        /// </summary>
        public void OnNewUserConnection(int iConferenceNumber, int iUserID) {
            if ((this.m_OnNewUserConnectionDelegate != null)) {
                this.m_OnNewUserConnectionDelegate(iConferenceNumber, iUserID);
                return;
            }
        }
        
        /// <summary>
        /// Forwards x and y unchanged; the same forward-or-drop pattern holds for the four mouse
        /// methods below.
        /// </summary>
        public void OnVideoWindowLButtonDown(int x, int y) {
            if ((this.m_OnVideoWindowLButtonDownDelegate != null)) {
                this.m_OnVideoWindowLButtonDownDelegate(x, y);
                return;
            }
        }
        
        public void OnVideoWindowLButtonUp(int x, int y) {
            if ((this.m_OnVideoWindowLButtonUpDelegate != null)) {
                this.m_OnVideoWindowLButtonUpDelegate(x, y);
                return;
            }
        }
        
        public void OnVideoWindowDblClick(int x, int y) {
            if ((this.m_OnVideoWindowDblClickDelegate != null)) {
                this.m_OnVideoWindowDblClickDelegate(x, y);
                return;
            }
        }
        
        public void OnVideoWindowRButtonDown(int x, int y) {
            if ((this.m_OnVideoWindowRButtonDownDelegate != null)) {
                this.m_OnVideoWindowRButtonDownDelegate(x, y);
                return;
            }
        }
        
        public void OnVideoWindowRButtonUp(int x, int y) {
            if ((this.m_OnVideoWindowRButtonUpDelegate != null)) {
                this.m_OnVideoWindowRButtonUpDelegate(x, y);
                return;
            }
        }
        
        /// <summary>
        /// Starts with no handlers and a zero cookie, so every event is dropped until a delegate is
        /// assigned.
        /// </summary>
        internal _DVideoChatReceiverEvents_SinkHelper() {
            // These assignments match the field defaults; the cookie is overwritten by Advise in
            // the provider's Add before the helper is stored.
            this.m_dwCookie = 0;
            this.m_OnNewUserConnectionDelegate = null;
            this.m_OnVideoWindowLButtonDownDelegate = null;
            this.m_OnVideoWindowLButtonUpDelegate = null;
            this.m_OnVideoWindowDblClickDelegate = null;
            this.m_OnVideoWindowRButtonDownDelegate = null;
            this.m_OnVideoWindowRButtonUpDelegate = null;
        }
    }
    
    /// <summary>
    /// The GUID must match the coclass registered by the control, or creation fails.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7DD8AFB4-618D-4067-981A-9345DF0AFCF8")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("VideoChatReceiverLib._DVideoChatReceiverEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FLicensed)]
    public class VideoChatReceiverClass : _DVideoChatReceiver, VideoChatReceiver, _DVideoChatReceiverEvents_Event {
            /// <summary>
            /// DispId -552 is the standard About box dispatch ID used by ActiveX controls.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(-552)]
            public virtual extern void AboutBox();
        
            /// <summary>
            /// Calls resolve by dispatch ID, not by member order, so every DispId here must match
            /// the interface below and the control's type library. Returns whether listening
            /// started on the given address and port.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(1)]
            public virtual extern bool Listen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIPAddress, int iPortNo);
        
            /// <summary>
            /// DispId 2; the method DispIds in use are 1, 2, 7, 8, 37, 38 and 39, and -552 for
            /// AboutBox, and each one must match the control's type library.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(2)]
            public virtual extern void Disconnect();
        
            /// <summary>
            /// Takes the path of a bitmap file, passed as a BSTR, to show when no video is
            /// arriving.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(7)]
            public virtual extern void ReceiverVideoNoVideoImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strBmpFile);
        
            /// <summary>
            /// The returned BSTR becomes a managed string.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(8)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            public virtual extern string GetIPAddress();
        
            /// <summary>
            /// Width and height are 16-bit values, so sizes above 32767 do not fit and must be
            /// narrowed by the caller.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(37)]
            public virtual extern void ResizeControl(short iWidth, short iHeight);
        
            /// <summary>
            /// Takes no arguments; DispId 38 sits between ResizeControl (37) and SnapShot (39), and
            /// that ID, not this position, is what the call is resolved by.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(38)]
            public virtual extern void AdjustVideoWindowSize();
        
            /// <summary>
            /// Returns whether the snapshot was written to the given file name.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispId(39)]
            public virtual extern bool SnapShot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName);
        
            /// <summary>
            /// Subscribing to these extern events is handled by the runtime through
            /// _DVideoChatReceiverEvents_Event, which names _DVideoChatReceiverEvents_EventProvider
            /// as the object that does the advising.
            /// </summary>
            public virtual extern event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection;
        
            public virtual extern event _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler OnVideoWindowLButtonDown;
        
            public virtual extern event _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler OnVideoWindowLButtonUp;
        
            public virtual extern event _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler OnVideoWindowDblClick;
        
            public virtual extern event _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler OnVideoWindowRButtonDown;
        
            public virtual extern event _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler OnVideoWindowRButtonUp;
    }
    
    /// <summary>
    /// Shares its GUID with _DVideoChatReceiver, and through CoClass, code that writes new
    /// VideoChatReceiver() gets a VideoChatReceiverClass instance, which carries both the call
    /// interface and the event interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("903DBC8F-4C72-4FFF-932A-8542FBAE1C0B")]
    [System.Runtime.InteropServices.CoClassAttribute(typeof(VideoChatReceiverClass))]
    public interface VideoChatReceiver : _DVideoChatReceiver, _DVideoChatReceiverEvents_Event {
    }
    
    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch by DispId, so the DispIds, not
    /// the method order, must stay in step with the control.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("903DBC8F-4C72-4FFF-932A-8542FBAE1C0B")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DVideoChatReceiver {
        
        /// <summary>
        /// Same dispatch ID as AboutBox on the class; the two declarations must stay identical.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// DispId 1 matches Listen on the class; the address string is marshalled as a BSTR and the
        /// port is passed as a 32-bit int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        bool Listen([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strIPAddress, int iPortNo);
        
        /// <summary>
        /// Same DispId 2 as Disconnect on the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(2)]
        void Disconnect();
        
        /// <summary>
        /// Same DispId 7 and BSTR marshalling of the bitmap path as on the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void ReceiverVideoNoVideoImage([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strBmpFile);
        
        /// <summary>
        /// Same DispId 8 and BSTR return marshalling as GetIPAddress on the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(8)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string GetIPAddress();
        
        /// <summary>
        /// Same 16-bit limit on width and height as ResizeControl on the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(37)]
        void ResizeControl(short iWidth, short iHeight);
        
        /// <summary>
        /// Same DispId 38 as AdjustVideoWindowSize on the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(38)]
        void AdjustVideoWindowSize();
        
        /// <summary>
        /// Same DispId 39 as SnapShot on the class; the result is returned as a bool and the file
        /// name is passed as a BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(39)]
        bool SnapShot([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName);
    }
    
    /// <summary>
    /// Outgoing event interface; the control calls these members through IDispatch, so each DispId
    /// must match what the control fires.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7535AD5F-7FA3-40BC-BE5A-BB5D53B59E4E")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface _DVideoChatReceiverEvents {
        
        /// <summary>
        /// Conference number and user ID are passed as the control gives them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(1)]
        void OnNewUserConnection(int iConferenceNumber, int iUserID);
        
        /// <summary>
        /// Event IDs run 1, 3, 4, 5, 6, 7 with no 2; a handler given ID 2 would never be called.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(3)]
        void OnVideoWindowLButtonDown(int x, int y);
        
        /// <summary>
        /// The sink helper implements this interface, so the control's call with DispId 4 lands in
        /// the helper's OnVideoWindowLButtonUp.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(4)]
        void OnVideoWindowLButtonUp(int x, int y);
        
        /// <summary>
        /// DispId 5 is routed to the helper's OnVideoWindowDblClick, which forwards x and y to the
        /// double-click delegate if one is set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(5)]
        void OnVideoWindowDblClick(int x, int y);
        
        /// <summary>
        /// DispId 6 is routed to the helper's OnVideoWindowRButtonDown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(6)]
        void OnVideoWindowRButtonDown(int x, int y);
        
        /// <summary>
        /// Coordinates for all mouse events are given in the video window, as sent by the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(7)]
        void OnVideoWindowRButtonUp(int x, int y);
    }
    
    /// <summary>
    /// ComEventInterface ties this managed event interface to the source interface
    /// _DVideoChatReceiverEvents and to the provider class that implements the add and remove
    /// logic.
    /// </summary>
    [System.Runtime.InteropServices.ComEventInterfaceAttribute(typeof(_DVideoChatReceiverEvents), typeof(_DVideoChatReceiverEvents_EventProvider))]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public interface _DVideoChatReceiverEvents_Event {
        
        /// <summary>
        /// Each event's delegate type has the same parameters as the method of the same name in
        /// _DVideoChatReceiverEvents, so the helper can pass its arguments straight through.
        /// </summary>
        event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection;
        
        event _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler OnVideoWindowLButtonDown;
        
        event _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler OnVideoWindowLButtonUp;
        
        event _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler OnVideoWindowDblClick;
        
        event _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler OnVideoWindowRButtonDown;
        
        event _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler OnVideoWindowRButtonUp;
    }
    
    /// <summary>
    /// Serves the events of <see cref="_DVideoChatReceiverEvents_Event"/> on a control: each handler
    /// gets its own sink helper, advised on the control's connection point for
    /// <see cref="_DVideoChatReceiverEvents"/> and unadvised when the handler is removed.
    /// </summary>
    internal sealed class _DVideoChatReceiverEvents_EventProvider : _DVideoChatReceiverEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set once in the constructor; only FindConnectionPoint is called on it, and only on the
        /// first Add.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first Add looks it up; after that it is reused by every later Add, Remove
        /// and Dispose and is not cleared by Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Holds one helper per successful add, in the order they were advised; Remove takes out
        /// the first match, and Dispose empties the list.
        /// </summary>
        private System.Collections.Generic.List<_DVideoChatReceiverEvents_SinkHelper> m_aEventSinkHelpers = new System.Collections.Generic.List<_DVideoChatReceiverEvents_SinkHelper>();
        
        /// <summary>
        /// The cast queries the object for IConnectionPointContainer, so an object without it
        /// throws InvalidCastException here, while the connection point lookup waits until a
        /// handler is added.
        /// </summary>
        public _DVideoChatReceiverEvents_EventProvider(object obj) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(obj));
        }
        
        public event _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler OnNewUserConnection {
            // The lambda captures value and stores it in the fresh helper's matching field, so
            // that helper forwards only this one event.
            add { this.Add(h => h.m_OnNewUserConnectionDelegate = value); }
            // Passes the handler being removed and a getter for this event's field, so Remove
            // compares only against delegates of this event kind.
            remove { this.Remove(value, h => h.m_OnNewUserConnectionDelegate); }
        }
        
        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler OnVideoWindowLButtonDown {
            add { this.Add(h => h.m_OnVideoWindowLButtonDownDelegate = value); }
            remove { this.Remove(value, h => h.m_OnVideoWindowLButtonDownDelegate); }
        }
        
        public event _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler OnVideoWindowLButtonUp {
            add { this.Add(h => h.m_OnVideoWindowLButtonUpDelegate = value); }
            remove { this.Remove(value, h => h.m_OnVideoWindowLButtonUpDelegate); }
        }
        
        public event _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler OnVideoWindowDblClick {
            add { this.Add(h => h.m_OnVideoWindowDblClickDelegate = value); }
            remove { this.Remove(value, h => h.m_OnVideoWindowDblClickDelegate); }
        }
        
        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler OnVideoWindowRButtonDown {
            add { this.Add(h => h.m_OnVideoWindowRButtonDownDelegate = value); }
            remove { this.Remove(value, h => h.m_OnVideoWindowRButtonDownDelegate); }
        }
        
        public event _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler OnVideoWindowRButtonUp {
            add { this.Add(h => h.m_OnVideoWindowRButtonUpDelegate = value); }
            remove { this.Remove(value, h => h.m_OnVideoWindowRButtonUpDelegate); }
        }
        
        /// <summary>
        /// Runs under lock(this), so concurrent adds cannot both look up the connection point or
        /// interleave their list updates.
        /// </summary>
        private void Add(System.Action<_DVideoChatReceiverEvents_SinkHelper> setDelegate) {
            lock (this) {
                if ((this.m_ConnectionPoint == null)) {
                    // The interface ID comes from the GUID attribute on _DVideoChatReceiverEvents,
                    // and it is passed by ref because FindConnectionPoint takes the GUID by
                    // reference.
                    System.Guid iid = typeof(_DVideoChatReceiverEvents).GUID;
                    this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out this.m_ConnectionPoint);
                }
                _DVideoChatReceiverEvents_SinkHelper helper = new _DVideoChatReceiverEvents_SinkHelper();
                // The delegate is set before Advise, so a callback that arrives as soon as the
                // helper is connected already has its handler.
                setDelegate(helper);
                // Advise writes the connection cookie straight into the helper, which is what
                // Remove and Dispose later pass to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                // Added to the list only after Advise returns, so if Advise throws, the list holds
                // no helper with an unused cookie.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }
        
        /// <summary>
        /// Also runs under lock(this). Adding the same handler twice gives two helpers, and each
        /// remove takes out one of them: the first in the list whose field equals d.
        /// </summary>
        private void Remove(System.Delegate d, System.Func<_DVideoChatReceiverEvents_SinkHelper, System.Delegate> getDelegate) {
            lock (this) {
                // A helper for another event has null in this field, and d.Equals(null) is false,
                // so only helpers of this event match; a null d matches nothing, so removing null
                // does nothing.
                _DVideoChatReceiverEvents_SinkHelper helper = this.m_aEventSinkHelpers.Find(h => (d != null) && d.Equals(getDelegate(h)));
                if ((helper != null)) {
                    // Unadvise comes before the list removal, so if Unadvise throws, the helper
                    // stays listed and can still be unadvised by Dispose.
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                    this.m_aEventSinkHelpers.Remove(helper);
                }
            }
        }
        
        /// <summary>
        /// Unadvises every listed helper with its cookie; with an empty list the loop is skipped,
        /// so a provider that never had a handler added never touches the null connection point.
        /// </summary>
        public void Dispose() {
            lock (this) {
                foreach (_DVideoChatReceiverEvents_SinkHelper helper in this.m_aEventSinkHelpers) {
                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                }
                // Clearing the list means a second Dispose unadvises nothing, while a later Add
                // can still advise new helpers on the kept connection point.
                this.m_aEventSinkHelpers.Clear();
            }
        }
    }
    
    /// <summary>
    /// Kept out of COM so these delegates are only seen by managed code that subscribes to the
    /// events.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnNewUserConnectionEventHandler(int iConferenceNumber, int iUserID);
    
    /// <summary>
    /// Each event delegate has the same parameter list as its method in _DVideoChatReceiverEvents;
    /// the sink helper relies on this to forward x and y, or the conference number and user ID,
    /// without conversion.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler(int x, int y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnVideoWindowLButtonUpEventHandler(int x, int y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnVideoWindowDblClickEventHandler(int x, int y);
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnVideoWindowRButtonDownEventHandler(int x, int y);
    
    /// <summary>
    /// Receives the coordinates the control sends when the right mouse button is released over the
    /// video window.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public delegate void _DVideoChatReceiverEvents_OnVideoWindowRButtonUpEventHandler(int x, int y);
}
