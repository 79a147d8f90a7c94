using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Android.App;
using Android.Bluetooth;
using FreshMvvm;
using Parameters;
using Plugin.CurrentActivity;
using Portable.Common.Communication.Bluetooth;
using ToyDozerHost;
using Xunit;
using Application = Xamarin.Forms.Application;
using Dozer = SimulatedDozer.SimulatedDozer;
using NavigationPage = Xamarin.Forms.NavigationPage;

namespace ToyDozer.Tests
{
    /// <summary>The app, booted once on the stand-ins as the host starts it, with the screen's
    /// alerts captured.</summary>
    public class PhoneFixture
    {
        public readonly Phone Phone = new Phone();
        public readonly StringBuilder Screen = new StringBuilder();
        /// <summary>
        /// A fresh folder for each run, so saved connection and device id files from earlier runs
        /// cannot change what the app does at start.
        /// </summary>
        public readonly string DataFolder = Path.Combine(Path.GetTempPath(), "toydozer-tests-" + Guid.NewGuid().ToString("N"));
        public readonly string FirstShow;

        public PhoneFixture()
        {
            // Set before Boot so that alerts written during start-up are captured too; the battery
            // test counts alerts in this text.
            Console.SetOut(TextWriter.Synchronized(new StringWriter(Screen)));
            Phone.Boot(DataFolder);
            // Taken before any test runs, so the start test sees the first page whatever order
            // xUnit runs the tests in.
            FirstShow = Phone.Execute("show");
        }
    }

    /// <summary>The app: start, touch, scan and connect, drive, battery, names.</summary>
    public class AppTests : IClassFixture<PhoneFixture>
    {
        private readonly PhoneFixture _fixture;
        private readonly Phone _phone;

        public AppTests(PhoneFixture fixture)
        {
            _fixture = fixture;
            _phone = fixture.Phone;
        }

        /// <summary>
        /// Delegates to Wait.For with a default of 20 seconds; steps that should react quickly pass
        /// 5.
        /// </summary>
        static void WaitFor(Func<bool> condition, int seconds = 20)
        {
            Wait.For(condition, seconds);
        }

        string Show() { return _phone.Execute("show"); }
        string Alerts() { lock (_fixture.Screen) return _fixture.Screen.ToString(); }
        IBluetoothConnectionManager Bluetooth { get { return FreshIOC.Container.Resolve<IBluetoothConnectionManager>(); } }
        Dozer Dozer { get { return _phone.Dozer; } }

        object PageModel
        {
            // Read through StandInSystem.Invoke on the UI thread: the binding context of the page
            // on top of the navigation stack.
            get { return StandInSystem.Invoke(() => ((NavigationPage)Application.Current.MainPage).CurrentPage.BindingContext); }
        }

        /// <summary>
        /// Reads the page model's property named Ch, then the number, then Power; for example,
        /// Ch(3) reads Ch3Power, cast to double.
        /// </summary>
        double Ch(int channel)
        {
            var model = PageModel;
            return (double)model.GetType().GetProperty("Ch" + channel + "Power").GetValue(model);
        }

        /// <summary>Android's back button.</summary>
        void BackToTestMode()
        {
            // Pops only when the scan page is on top, so calling it from the test mode page does
            // nothing.
            if (Show().StartsWith("page ScanPage"))
            {
                StandInSystem.Invoke(() => Application.Current.MainPage.Navigation.PopAsync());
                WaitFor(() => Show().StartsWith("page TestModePage"));
            }
        }

        void OpenScanPage()
        {
            BackToTestMode();
            _phone.Execute("tap Bluetooth");
            WaitFor(() => Show().StartsWith("page ScanPage"));
        }

        /// <summary>
        /// Scans and picks the dozer only when not already linked; either way it ends on the test
        /// mode page.
        /// </summary>
        void Connect()
        {
            if (!Bluetooth.IsConnected)
            {
                OpenScanPage();
                _phone.Execute("tap Search");
                WaitFor(() => Show().Contains("rows=[Toy Dozer]"));
                _phone.Execute("pick Toy Dozer");
                WaitFor(() => Bluetooth.IsConnected && Show().StartsWith("page TestModePage"));
            }
            BackToTestMode();
        }

        /// <summary>
        /// Disconnects through the scan page only when linked, then returns to test mode.
        /// </summary>
        void Disconnect()
        {
            if (Bluetooth.IsConnected)
            {
                OpenScanPage();
                _phone.Execute("tap Disconnect");
                WaitFor(() => !Bluetooth.IsConnected);
            }
            BackToTestMode();
        }

        [Fact]
        public void StartShowsTheTestModePageWithTheBatteryUnknown()
        {
            Assert.StartsWith("page TestModePage", _fixture.FirstShow);
            Assert.Contains("Battery Image source=BatteryUnknown.png", _fixture.FirstShow);
            Assert.Contains("Joystick TouchFrame", _fixture.FirstShow);
            Assert.IsType<ToyDozerApp.Droid.MainActivity>(CrossCurrentActivity.Current.Activity);
            Assert.Same(StandInSystem.CurrentActivity, CrossCurrentActivity.Current.Activity);
        }

        [Fact]
        public void TouchingTheControlsSetsTheChannels()
        {
            BackToTestMode();
            // Each tuple is a button, the channel it drives and the power expected while it is
            // held; release must bring that channel back to 0.
            foreach (var (button, channel, power) in new[] { ("RearHeightUp", 0, -90.0), ("RearHeightDown", 0, 90.0), ("RearAngleUp", 5, -90.0), ("RearAngleDown", 5, 90.0), ("BucketUp", 3, -90.0), ("BucketDown", 3, 90.0) })
            {
                _phone.Execute("press " + button);
                Assert.Equal(power, Ch(channel));
                _phone.Execute("release " + button);
                Assert.Equal(0, Ch(channel));
            }
            // A press followed by a cancel must leave the channel at 0, just as a release does.
            _phone.Execute("press BucketUp");
            _phone.Execute("cancel BucketUp"); // a parent took the gesture
            Assert.Equal(0, Ch(3));

            _phone.Execute("drag Joystick 110 90"); // inside the dead band
            Assert.Equal((0.0, 0.0), (Ch(1), Ch(2)));
            _phone.Execute("drag Joystick 100 0"); // full forward
            Assert.Equal((99.0, 99.0), (Ch(1), Ch(2)));
            _phone.Execute("drag Joystick 200 100"); // full right: a turn
            Assert.Equal((-99.0, 99.0), (Ch(1), Ch(2)));
            _phone.Execute("drag Joystick 0 100"); // full left
            Assert.Equal((99.0, -99.0), (Ch(1), Ch(2)));
            // Both release and cancel of the joystick must zero channels 1 and 2.
            _phone.Execute("release Joystick");
            Assert.Equal((0.0, 0.0), (Ch(1), Ch(2)));
            _phone.Execute("drag Joystick 100 0");
            _phone.Execute("cancel Joystick");
            Assert.Equal((0.0, 0.0), (Ch(1), Ch(2)));

            // Leaves through the Bluetooth button and comes back, so the test ends on the test
            // mode page.
            _phone.Execute("tap Bluetooth");
            WaitFor(() => Show().StartsWith("page ScanPage"));
            BackToTestMode();
        }

        [Fact]
        public void ScanConnectReconnectAndDisconnect()
        {
            // Starts unlinked with the Bluetooth adapter off; the search must switch the adapter
            // on again, as checked below.
            Disconnect();
            BluetoothAdapter.DefaultAdapter.Disable();
            var writes = new System.Collections.Generic.List<byte[]>();
            var radio = _phone.Radio.Peripheral;
            var transport = radio.Written;
            // Records every write to the radio, then passes it on to the transport it replaced;
            // the finally puts that transport back for the other tests.
            radio.Written = (characteristic, data) => { lock (writes) writes.Add(data); transport(characteristic, data); };
            try
            {
                OpenScanPage();
                _phone.Execute("tap Search");
                WaitFor(() => Show().Contains("rows=[Toy Dozer]"));
                Assert.True(BluetoothAdapter.DefaultAdapter.IsEnabled);
                _phone.Execute("pick Toy Dozer");
                WaitFor(() => Show().StartsWith("page TestModePage") && Bluetooth.IsConnected);

                lock (writes)
                {
                    // The first two writes after the pick are checked by content, and every write
                    // must be 1 to 20 bytes long.
                    Assert.Equal(new byte[] { 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0xFF }, writes[0]);
                    Assert.Equal(new byte[] { (byte)'C', (byte)'P', 0, 0x02 }, writes[1].Take(4));
                    Assert.All(writes, w => Assert.InRange(w.Length, 1, 20));
                }
                // The serial number is checked only by its start, which ends in a zero byte; the
                // display name is trimmed before it is compared.
                Assert.StartsWith("DZ-0001\0", Bluetooth.FalconDevice.ControllerInformation.SerialNumber);
                Assert.Equal("Toy Dozer", Bluetooth.FalconDevice.ControllerInformation.GetDeviceNameForDisplay().Trim());
                Assert.Equal("Connected to Toy Dozer", Bluetooth.ConnectionStatus);
                var documents = Path.Combine(_fixture.DataFolder, "Documents");
                // The app stores the picked radio's id in last_connection.txt and a numeric device
                // id in device_id.txt; the dozer must receive that id as its DeviceIdId value, in
                // BitConverter byte order.
                Assert.Equal(radio.Id, Guid.Parse(File.ReadAllText(Path.Combine(documents, "last_connection.txt")).Trim()));
                var deviceId = ulong.Parse(File.ReadAllText(Path.Combine(documents, "device_id.txt")).Trim());
                WaitFor(() => Dozer.GetValue(Dozer.DeviceIdId)?.SequenceEqual(BitConverter.GetBytes(deviceId)) == true);
            }
            finally
            {
                radio.Written = transport;
            }

            // Switched off, the dozer is not found, and the link is lost once it times out.
            _phone.Execute("dozer off");
            try
            {
                OpenScanPage();
                _phone.Execute("tap Search");
                // Waits for the search to end, then expects no rows; the link drops later, once it
                // times out.
                WaitFor(() => !Bluetooth.IsSearching);
                Assert.Contains("rows=[]", Show());
                WaitFor(() => !Bluetooth.IsConnected);
                Assert.Equal("Connection lost", Bluetooth.ConnectionStatus);
            }
            finally
            {
                // Runs even when an assert fails, so later tests find the dozer switched on.
                _phone.Execute("dozer on");
            }
            BackToTestMode();
            // Losing the link puts the battery icon back to unknown.
            Assert.Contains("Battery Image source=BatteryUnknown.png", Show());

            OpenScanPage();
            // Reconnect is shown because the earlier pick saved a connection.
            Assert.DoesNotContain("Reconnect Button text=Reconnect (hidden)", Show());
            _phone.Execute("tap Reconnect");
            WaitFor(() => Show().StartsWith("page TestModePage") && Bluetooth.IsConnected);

            OpenScanPage();
            // A user disconnect hides Reconnect and forgets the saved connection, unlike the lost
            // link above.
            _phone.Execute("tap Disconnect");
            WaitFor(() => Show().Contains("Status Label text=Disconnected"));
            Assert.Contains("Reconnect Button text=Reconnect (hidden)", Show());
            Assert.False(Bluetooth.HasSavedConnection);
            BackToTestMode();
        }

        [Fact]
        public void DrivingSendsTheControlWordToTheDozer()
        {
            Connect();
            // The write of a whole packet fails once; the packets after it still go out.
            var radio = _phone.Radio.Peripheral;
            var transport = radio.Written;
            var failed = 0;
            // Interlocked.Exchange lets only the first matching write throw, even when writes come
            // from several threads; writes of 20 bytes or more, or not starting with C, go through
            // untouched.
            radio.Written = (characteristic, data) =>
            {
                if (data.Length < 20 && data[0] == 'C' && Interlocked.Exchange(ref failed, 1) == 0) throw new IOException("write failed");
                transport(characteristic, data);
            };
            try
            {
                // Gives the failure 5 seconds to happen, then restores the transport so the writes
                // below go through.
                WaitFor(() => failed == 1, 5);
            }
            finally
            {
                radio.Written = transport;
            }
            // The control word expected with no control pressed; each step below waits for the
            // dozer's stored word to match.
            var neutral = new byte[] { 128, 128, 128, 128, 128, 128, 128, 0 };
            _phone.Execute("press BucketUp");
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?.SequenceEqual(new byte[] { 128, 128, 128, 13, 128, 128, 128, 0 }) == true, 5);
            _phone.Execute("release BucketUp");
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?.SequenceEqual(neutral) == true, 5);
            _phone.Execute("drag Joystick 100 0");
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?.SequenceEqual(new byte[] { 128, 255, 255, 128, 128, 128, 128, 0 }) == true, 5);
            _phone.Execute("drag Joystick 100 200"); // full back
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?.SequenceEqual(new byte[] { 128, 1, 1, 128, 128, 128, 128, 0 }) == true, 5);
            _phone.Execute("release Joystick");
            _phone.Execute("press RearAngleDown");
            // Only byte 5 is checked while RearAngleDown is held.
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?[5] == 243, 5);
            // Reset must send command 0 and bring the word back to neutral even though
            // RearAngleDown is still held.
            _phone.Execute("tap Reset");
            WaitFor(() => Dozer.GetValue(Dozer.CommandId)?.SequenceEqual(new byte[] { 0 }) == true, 5);
            WaitFor(() => Dozer.GetValue(Dozer.ControlWordId)?.SequenceEqual(neutral) == true, 5);
            _phone.Execute("release RearAngleDown");
        }

        /// <summary>
        /// Counts non-overlapping occurrences from the length removed: for text abcab and part ab,
        /// (5 - 1) / 2 = 2.
        /// </summary>
        static int Count(string text, string part)
        {
            return (text.Length - text.Replace(part, "").Length) / part.Length;
        }

        [Fact]
        public void TheBatteryIconFollowsTheDozer()
        {
            Connect();
            // Starts from a full battery, so that low and dead each add exactly one new alert.
            _phone.Execute("battery clear");
            WaitFor(() => Show().Contains("source=BatteryFull.png"));
            // Alerts from earlier tests stay in the captured text, so the counts below are
            // compared with this snapshot.
            var before = Alerts();

            _phone.Execute("battery low");
            WaitFor(() => Show().Contains("source=BatteryLow.png"));
            // Waits 1.5 s so that a repeated low alert would show up, then expects just one more.
            Thread.Sleep(1500);
            Assert.Equal(Count(before, "Battery Low!") + 1, Count(Alerts(), "Battery Low!"));

            _phone.Execute("battery dead");
            WaitFor(() => Show().Contains("source=BatteryDead.png"));
            WaitFor(() => Count(Alerts(), "Battery Dead!") == Count(before, "Battery Dead!") + 1);

            _phone.Execute("battery clear");
            WaitFor(() => Show().Contains("source=BatteryFull.png"));
            // Two new alerts in all, for low and for dead; going back to full adds none.
            Assert.Equal(Count(before, "[alert]") + 2, Count(Alerts(), "[alert]"));

            Disconnect();
            // Disconnecting puts the icon back to unknown.
            Assert.Contains("Battery Image source=BatteryUnknown.png", Show());
        }

        [Fact]
        public void NamesAreExchangedOnConnect()
        {
            Connect();
            // On connect, the dozer's phone name parameter must be written as the UTF-8 bytes of
            // Toy Dozer.
            WaitFor(() => Dozer.GetValue(Dozer.PhoneNameId)?.SequenceEqual(Encoding.UTF8.GetBytes("Toy Dozer")) == true, 5);
            var app = (ToyDozerApp.App)StandInSystem.Invoke(() => Application.Current);
            // Reads the private _parameters field of the app's ParameterExchange by reflection.
            var parameters = (MasterParameterContainer)typeof(ToyDozerApp.Logics.ParameterExchange)
                .GetField("_parameters", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(app.ParameterExchange);
            // Single throws unless exactly one container holds the Bluetooth name parameters.
            var names = parameters.Containers.OfType<IBluetoothNameParameters>().Single();
            // The name read back from the dozer must arrive, and the update request must be
            // cleared.
            WaitFor(() => names.FalconBluetoothName == "Toy Dozer" && !names.RequestUpdate, 5);
        }
    }
}
