// Stand-in for the FM.IceLink SDK, which is not served here. The licence check refuses every key;
// the local network, video source and sink, buffers and futures do their work; the connection and
// data-channel types, which nothing reaches past the licence refusal, are declared with no transport.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;

#pragma warning disable CS0067 // events of the transport types, which nothing raises without a transport

namespace FM.IceLink
{
    public static class License
    {
        public static void SetKey(string key)
        {
            throw new Exception("The IceLink licence key could not be verified.");
        }
    }

    public enum AddressType { IPv4, IPv6 }

    public static class LocalNetwork
    {
        public static string[] GetIPAddresses(AddressType[] addressTypes)
        {
            var families = addressTypes.Select(t => t == AddressType.IPv4 ? AddressFamily.InterNetwork : AddressFamily.InterNetworkV6).ToArray();
            return NetworkInterface.GetAllNetworkInterfaces()
                .SelectMany(i => i.GetIPProperties().UnicastAddresses)
                .Where(a => families.Contains(a.Address.AddressFamily))
                .Select(a => a.Address.ToString()).Distinct().ToArray();
        }
    }

    public class Future<T>
    {
        private bool m_resolved;
        private T m_result;
        private readonly List<Action<T>> m_callbacks = new List<Action<T>>();

        protected void Complete(T result)
        {
            Action<T>[] callbacks;
            lock (m_callbacks) {
                m_result = result;
                m_resolved = true;
                callbacks = m_callbacks.ToArray();
                m_callbacks.Clear();
            }
            foreach (var callback in callbacks) callback(result);
        }

        public Future<T> Then(Action<T> resolve)
        {
            lock (m_callbacks) {
                if (!m_resolved) {
                    m_callbacks.Add(resolve);
                    return this;
                }
            }
            resolve(m_result);
            return this;
        }

        public Future<R> Then<R>(Func<T, Future<R>> resolve)
        {
            var promise = new Promise<R>();
            Then(result => resolve(result).Then(promise.Resolve));
            return promise;
        }
    }

    public class Promise<T> : Future<T>
    {
        public void Resolve(T result)
        {
            Complete(result);
        }
    }

    public class VideoFormat
    {
        public static VideoFormat Bgr { get; } = new VideoFormat();
    }

    public class DataBuffer
    {
        public byte[] Data { get; private set; }

        public static DataBuffer Wrap(byte[] data)
        {
            return new DataBuffer { Data = data };
        }
    }

    public class VideoBuffer
    {
        public int Width { get; }
        public int Height { get; }
        public DataBuffer DataBuffer { get; }
        public VideoFormat Format { get; }

        public VideoBuffer(int width, int height, DataBuffer dataBuffer, VideoFormat format)
        {
            Width = width;
            Height = height;
            DataBuffer = dataBuffer;
            Format = format;
        }
    }

    public class VideoFrame
    {
        public VideoBuffer Buffer { get; }
        public long Timestamp { get; set; }

        public VideoFrame(VideoBuffer buffer)
        {
            Buffer = buffer;
        }
    }

    public abstract class VideoSource
    {
        public VideoFormat OutputFormat { get; }

        /// <summary>Raised with each frame the source sends.</summary>
        public event Action<VideoFrame> OnRaiseFrame;

        protected VideoSource(VideoFormat outputFormat)
        {
            OutputFormat = outputFormat;
        }

        public abstract string Label { get; }
        protected abstract Future<object> DoStart();
        protected abstract Future<object> DoStop();

        public Future<object> Start()
        {
            return DoStart();
        }

        public Future<object> Stop()
        {
            return DoStop();
        }

        protected void RaiseFrame(VideoFrame frame)
        {
            frame.Timestamp = DateTime.UtcNow.Ticks;
            OnRaiseFrame?.Invoke(frame);
        }
    }

    public abstract class VideoSink
    {
        protected VideoSink(VideoFormat inputFormat)
        {
        }

        public abstract string Label { get; }
        protected abstract void DoDestroy();
        protected abstract void DoProcessFrame(VideoFrame frame, VideoBuffer inputBuffer);
    }

    public static class MathAssistant
    {
        public static int Max(int a, int b)
        {
            return Math.Max(a, b);
        }
    }

    public enum DataChannelState { New, Connecting, Open, Closing, Closed, Failed }

    public enum ConnectionState { New, Connecting, Connected, Closing, Closed, Failed }

    public class DataChannelReceiveArgs
    {
        public DataBuffer DataBytes { get; set; }
    }

    public class DataChannel
    {
        /// <summary>
        /// State is never set here, so it stays New; in the IceLink SDK a data channel's state
        /// moves on as the channel opens and closes.
        /// </summary>
        public DataChannelState State { get; }
        public Action<DataChannelReceiveArgs> OnReceive { get; set; }
        public event Action<DataChannel> OnStateChange;

        public DataChannel(string label)
        {
        }

        public void SendDataBytes(DataBuffer dataBytes)
        {
            throw new NotSupportedException("This stand-in has no transport.");
        }
    }

    public class DataStream
    {
        public DataStream(DataChannel channel)
        {
        }
    }

    public class SessionDescription
    {
        public string ToJson()
        {
            throw new NotSupportedException("This stand-in has no transport.");
        }

        public static SessionDescription FromJson(string json)
        {
            throw new NotSupportedException("This stand-in has no transport.");
        }
    }

    public class Candidate
    {
        public string ToJson()
        {
            throw new NotSupportedException("This stand-in has no transport.");
        }

        public static Candidate FromJson(string json)
        {
            throw new NotSupportedException("This stand-in has no transport.");
        }
    }

    public class Connection
    {
        /// <summary>
        /// State is never set here, so it stays New, unlike the IceLink SDK, where a connection's
        /// state changes as connecting proceeds.
        /// </summary>
        public ConnectionState State { get; }
        public event Action<Connection, Candidate> OnLocalCandidate;
        public event Action<Connection> OnStateChange;

        public Connection(DataStream stream)
        {
        }

        public Future<SessionDescription> CreateOffer() { throw new NotSupportedException("This stand-in has no transport."); }
        public Future<SessionDescription> CreateAnswer() { throw new NotSupportedException("This stand-in has no transport."); }
        public Future<SessionDescription> SetLocalDescription(SessionDescription description) { throw new NotSupportedException("This stand-in has no transport."); }
        public Future<SessionDescription> SetRemoteDescription(SessionDescription description) { throw new NotSupportedException("This stand-in has no transport."); }
        public Future<object> AddRemoteCandidate(Candidate candidate) { throw new NotSupportedException("This stand-in has no transport."); }
        public void Close() { throw new NotSupportedException("This stand-in has no transport."); }
    }
}
