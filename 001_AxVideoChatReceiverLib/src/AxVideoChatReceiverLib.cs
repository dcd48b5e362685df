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
}
#pragma warning restore 1591
