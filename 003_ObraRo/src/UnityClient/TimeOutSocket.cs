/*
 * Opens a TcpClient with a connect timeout by starting an asynchronous connect and blocking on a
 * per-call event. ConnectCallback runs when the attempt ends, stores the success flag or the
 * caught exception in the ConnectState, and signals the event. Connect then returns the client or
 * rethrows that exception. If the wait expires first, it closes the client and throws
 * TimeoutException.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace UnityClient
{
    // 连接Timeout的控制
    internal sealed class TimeOutSocket
    {
        private static bool s_IsConnected = false;
        private static ManualResetEvent s_ConnectDone = new ManualResetEvent(false);
        private static Exception s_ConnectException;

        /// <summary>
        /// Per-call state passed to the callback through the IAsyncResult, so each Connect reads
        /// only its own attempt's result.
        /// </summary>
        private sealed class ConnectState
        {
            public TcpClient Client;
            public bool IsConnected;
            public Exception ConnectException;
            public readonly ManualResetEvent ConnectDone = new ManualResetEvent(false);
        }

        public TimeOutSocket()
        {
        }

        public static TcpClient Connect(IPEndPoint remoteEndPoint, int timeoutMs)
        {
            s_ConnectDone.Reset();
            s_ConnectException = null;
            ConnectState state = new ConnectState();
            string text = Convert.ToString(remoteEndPoint.Address);
            int port = remoteEndPoint.Port;
            TcpClient tcpClient = new TcpClient();
            state.Client = tcpClient;
            IAsyncResult asyncResult = tcpClient.BeginConnect(text, port, new AsyncCallback(ConnectCallback), state);
            // Blocks the calling thread for up to timeoutMs; a value of -1 waits without limit.
            bool signaled = state.ConnectDone.WaitOne(timeoutMs, false);
            if (signaled)
            {
                if (state.IsConnected)
                {
                    return tcpClient;
                }
                // Throwing the stored exception object from here replaces its original stack
                // trace.
                throw state.ConnectException;
            }
            else
            {
                tcpClient.Close();
                throw new TimeoutException("TimeOut Exception");
            }
        }

        private static void ConnectCallback(IAsyncResult asyncResult)
        {
            ConnectState state = asyncResult.AsyncState as ConnectState;
            try
            {
                state.IsConnected = false;
                TcpClient tcpClient = state.Client;
                // EndConnect runs only while the TcpClient still has its socket; without one,
                // IsConnected stays false and ConnectException stays null.
                if (tcpClient.Client != null)
                {
                    tcpClient.EndConnect(asyncResult);
                    state.IsConnected = true;
                }
                    
            }
            catch (Exception ex)
            {
                state.IsConnected = false;
                state.ConnectException = ex;
            }
            finally
            {
                // Set in finally, so Connect wakes whether the attempt succeeded or threw.
                state.ConnectDone.Set();
            }
        }
    }
}
