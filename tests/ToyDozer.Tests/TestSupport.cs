using System;
using System.Collections.Generic;
using Common.Logging;
using Portable.Common.Tools;

namespace ToyDozer.Tests
{
    static class ThreadPoolSetup
    {
        /// <summary>
        /// The code under test polls on pool threads and some of it blocks them; the test runner
        /// blocks others. Enough threads up front keep the pollers on time on a 2-core machine.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Init()
        {
            System.Threading.ThreadPool.SetMinThreads(64, 64);
        }
    }

    class TestLogProvider : ILogProvider
    {
        public ILog GetLogger<T>() { return LogManager.GetLogger<T>(); }
        public void CloseAndFlush() { }
    }

    /// <summary>Runs everything at once on the calling thread.</summary>
    class ImmediateFormsDevice : IFormsDevice
    {
        public void StartTimer(TimeSpan interval, Func<bool> callback) { callback(); }
        public void FireOnUiThread(Delegate del, object sender, EventArgs e) { del.Fire(sender, e); }
        public void FireOnUiThreadGeneric(Delegate del, object sender, object e) { del.Fire(sender, e); }
        public void BeginInvokeOnMainThread(Action action) { action(); }
        public bool IsIOS() { return false; }
        public bool IsAndroid() { return true; }
        public bool IsUWP() { return false; }
    }

    static class Wait
    {
        /// <summary>Polls the condition until it holds; fails the test after the given seconds.</summary>
        public static void For(Func<bool> condition, int seconds)
        {
            var deadline = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Xunit.Assert.True(DateTime.Now < deadline, "timed out");
                System.Threading.Thread.Sleep(50);
            }
        }
    }

    static class Frames
    {
        /// <summary>Bitwise CRC-32 (reflected 0xEDB88320, seed 0xFFFFFFFF, no final xor).</summary>
        public static uint Crc(IList<byte> data)
        {
            uint crc = 0xFFFFFFFF;
            foreach (var b in data)
            {
                crc ^= b;
                for (var k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc;
        }

        /// <summary>'C' 'P' address type length(2, little endian) payload CRC(4, little endian).</summary>
        public static byte[] Frame(byte address, byte type, params byte[] payload)
        {
            var bytes = new List<byte> { (byte)'C', (byte)'P', address, type, (byte)payload.Length, (byte)(payload.Length >> 8) };
            bytes.AddRange(payload);
            var crc = Crc(bytes);
            bytes.AddRange(new[] { (byte)crc, (byte)(crc >> 8), (byte)(crc >> 16), (byte)(crc >> 24) });
            return bytes.ToArray();
        }
    }
}
