// Example: a form that hosts the receiver control, listens and prints every event it gets.
// Arguments: address port [no-video bitmap] [snapshot file].
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxVideoChatReceiverLib;
using VideoChatReceiverLib;
using VideoChatReceiverLib.Stubs;

public static class Program {
    [STAThread]
    public static void Main(string[] args) {
        // The control is used through the library's VideoChatReceiver interface. The cast to
        // Control on the next line, and the cast to IConnectionPointContainer further down, only
        // work because this one object is all of these.
        VideoChatReceiver receiver = new VideoChatReceiverControl();
        Form form = new Form { Text = "Video chat receiver" };
        form.Controls.Add((Control)receiver);
        form.Resize += (sender, e) => {
            // ResizeControl runs first because AdjustVideoWindowSize reads the control's new
            // client size for the area it draws and snapshots. The short casts wrap any dimension
            // above 32767.
            receiver.ResizeControl((short)form.ClientSize.Width, (short)form.ClientSize.Height);
            receiver.AdjustVideoWindowSize();
        };
        // This is set after the Resize handler is attached, so this resize already sizes the
        // control and its video window to 320 by 240 before the form is shown.
        form.ClientSize = new System.Drawing.Size(320, 240);

        receiver.OnNewUserConnection += (conference, user) => Console.WriteLine("OnNewUserConnection " + conference + " " + user);
        receiver.OnVideoWindowLButtonDown += (x, y) => Console.WriteLine("OnVideoWindowLButtonDown " + x + " " + y);
        receiver.OnVideoWindowLButtonUp += (x, y) => Console.WriteLine("OnVideoWindowLButtonUp " + x + " " + y);
        receiver.OnVideoWindowDblClick += (x, y) => Console.WriteLine("OnVideoWindowDblClick " + x + " " + y);
        receiver.OnVideoWindowRButtonDown += (x, y) => Console.WriteLine("OnVideoWindowRButtonDown " + x + " " + y);
        receiver.OnVideoWindowRButtonUp += (x, y) => Console.WriteLine("OnVideoWindowRButtonUp " + x + " " + y);

        // What AxHost's ConnectionPointCookie does on Windows: advise the wrapper's multicaster on the control.
        AxVideoChatReceiver ax = new AxVideoChatReceiver();
        ax.OnNewUserConnection += (sender, e) => Console.WriteLine("Ax OnNewUserConnection " + e.iConferenceNumber + " " + e.iUserID);
        ax.OnVideoWindowLButtonDown += (sender, e) => Console.WriteLine("Ax OnVideoWindowLButtonDown " + e.x + " " + e.y);
        ax.OnVideoWindowLButtonUp += (sender, e) => Console.WriteLine("Ax OnVideoWindowLButtonUp " + e.x + " " + e.y);
        ax.OnVideoWindowDblClick += (sender, e) => Console.WriteLine("Ax OnVideoWindowDblClick " + e.x + " " + e.y);
        ax.OnVideoWindowRButtonDown += (sender, e) => Console.WriteLine("Ax OnVideoWindowRButtonDown " + e.x + " " + e.y);
        ax.OnVideoWindowRButtonUp += (sender, e) => Console.WriteLine("Ax OnVideoWindowRButtonUp " + e.x + " " + e.y);
        Guid iid = typeof(_DVideoChatReceiverEvents).GUID;
        IConnectionPoint connectionPoint;
        int cookie;
        ((IConnectionPointContainer)receiver).FindConnectionPoint(ref iid, out connectionPoint);
        connectionPoint.Advise(new AxVideoChatReceiverEventMulticaster(ax), out cookie);

        // Address and port are required. Too few arguments or a non-numeric port throw before
        // anything listens, while a failed bind only prints False.
        Console.WriteLine("Listen: " + receiver.Listen(args[0], int.Parse(args[1])) + " " + receiver.GetIPAddress());
        if (args.Length > 2) {
            receiver.ReceiverVideoNoVideoImage(args[2]);
        }
        if (args.Length > 3) {
            // The snapshot waits for Shown so that the resize has already given the video window a
            // nonzero size.
            form.Shown += (sender, e) => Console.WriteLine("SnapShot: " + receiver.SnapShot(args[3]));
        }
        form.FormClosed += (sender, e) => receiver.Disconnect();
        Application.Run(form);
    }
}
