/*
 * Tests the receiver control through the library interface and through the AxHost wrapper. A
 * MouseReceiver subclass calls the protected mouse handlers directly, so no window or message loop
 * is needed, and the Listen helper gives the control a free loopback port. Connection events come
 * from the control's background accept thread, so those tests wait on a BlockingCollection with a
 * timeout. Mouse events fire synchronously and are checked right after. The wrapper test advises
 * the multicaster on the control's connection point, the same hookup the example program makes.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using AxVideoChatReceiverLib;
using VideoChatReceiverLib;
using VideoChatReceiverLib.Stubs;
using Xunit;

public class ReceiverTests {
    private class MouseReceiver : VideoChatReceiverControl {
        /// <summary>
        /// A clicks value of 2 raises a double click, 1 a button press, and any other count a
        /// button release.
        /// </summary>
        public void Mouse(MouseButtons button, int clicks, int x, int y) {
            MouseEventArgs e = new MouseEventArgs(button, clicks, x, y, 0);
            if (clicks == 2) {
                this.OnMouseDoubleClick(e);
            } else if (clicks == 1) {
                this.OnMouseDown(e);
            } else {
                this.OnMouseUp(e);
            }
        }
    }

    private static int Listen(VideoChatReceiver receiver) {
        // Port 0 lets the system choose a free loopback port, which is read back and released so
        // the receiver can bind it.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        Assert.True(receiver.Listen("127.0.0.1", port));
        return port;
    }

    [Fact]
    public void EachClientThatConnectsCallsTheHandlerOnce() {
        VideoChatReceiver receiver = new VideoChatReceiverControl();
        BlockingCollection<string> calls = new BlockingCollection<string>();
        receiver.OnNewUserConnection += (conference, user) => calls.Add(conference + " " + user);
        int port = Listen(receiver);
        string first, second;
        using (new TcpClient("127.0.0.1", port)) {
            Assert.True(calls.TryTake(out first, 5000));
            using (new TcpClient("127.0.0.1", port)) {
                Assert.True(calls.TryTake(out second, 5000));
            }
        }
        receiver.Disconnect();
        Assert.Equal(new[] { "1 1", "1 2" }, new[] { first, second });
        Assert.Empty(calls);
    }

    [Fact]
    public void RemovingOneHandlerLeavesTheOther() {
        MouseReceiver control = new MouseReceiver();
        VideoChatReceiver receiver = control;
        int kept = 0, removed = 0;
        VideoChatReceiverLib._DVideoChatReceiverEvents_OnVideoWindowLButtonDownEventHandler remove = (x, y) => removed++;
        receiver.OnVideoWindowLButtonDown += (x, y) => kept++;
        receiver.OnVideoWindowLButtonDown += remove;
        control.Mouse(MouseButtons.Left, 1, 0, 0);
        receiver.OnVideoWindowLButtonDown -= remove;
        control.Mouse(MouseButtons.Left, 1, 0, 0);
        // The first press reaches both handlers and the second only the kept one, giving 2 and 1.
        Assert.Equal(new[] { 2, 1 }, new[] { kept, removed });
    }

    [Fact]
    public void EachMouseEventReachesItsOwnHandler() {
        MouseReceiver control = new MouseReceiver();
        VideoChatReceiver receiver = control;
        List<string> calls = new List<string>();
        receiver.OnVideoWindowLButtonDown += (x, y) => calls.Add("LDown " + x + " " + y);
        receiver.OnVideoWindowLButtonUp += (x, y) => calls.Add("LUp " + x + " " + y);
        receiver.OnVideoWindowRButtonDown += (x, y) => calls.Add("RDown " + x + " " + y);
        receiver.OnVideoWindowRButtonUp += (x, y) => calls.Add("RUp " + x + " " + y);
        receiver.OnVideoWindowDblClick += (x, y) => calls.Add("DblClick " + x + " " + y);
        control.Mouse(MouseButtons.Left, 1, -1, 2);
        control.Mouse(MouseButtons.Left, 0, 3, 4);
        control.Mouse(MouseButtons.Right, 1, 5, -6);
        control.Mouse(MouseButtons.Right, 0, 7, 8);
        control.Mouse(MouseButtons.Left, 2, 9, 10);
        Assert.Equal(new[] { "LDown -1 2", "LUp 3 4", "RDown 5 -6", "RUp 7 8", "DblClick 9 10" }, calls);
    }

    [Fact]
    public void TheMulticasterBringsTheControlsEventsToTheWrapper() {
        MouseReceiver control = new MouseReceiver();
        AxVideoChatReceiver ax = new AxVideoChatReceiver();
        BlockingCollection<string> calls = new BlockingCollection<string>();
        ax.OnNewUserConnection += (sender, e) => calls.Add(e.iConferenceNumber + " " + e.iUserID);
        ax.OnVideoWindowRButtonDown += (sender, e) => calls.Add((sender == ax) + " " + e.x + " " + e.y);
        System.Guid iid = typeof(_DVideoChatReceiverEvents).GUID;
        IConnectionPoint connectionPoint;
        int cookie;
        control.FindConnectionPoint(ref iid, out connectionPoint);
        connectionPoint.Advise(new AxVideoChatReceiverEventMulticaster(ax), out cookie);
        using (new TcpClient("127.0.0.1", Listen(control))) {
            Assert.True(calls.TryTake(out string connection, 5000));
            Assert.Equal("1 1", connection);
        }
        control.Disconnect();
        // The sink stays advised after Disconnect, so this mouse event still reaches the wrapper,
        // with the wrapper as sender. The connection event was already taken, leaving only this
        // entry.
        control.Mouse(MouseButtons.Right, 1, 11, -12);
        Assert.Equal(new[] { "True 11 -12" }, calls.ToArray());
    }

    [Fact]
    public void AWrapperWithNoControlThrows() {
        // A wrapper whose control was never created has nothing to call, so its methods throw.
        Assert.Throws<AxHost.InvalidActiveXStateException>(() => new AxVideoChatReceiver().Listen("127.0.0.1", 5000));
    }
}
