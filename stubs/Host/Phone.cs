// Stand-in for the phone (Android does not run here): it does Android's part, starting the app on
// the stand-in system with the simulated dozer in Bluetooth range, and stands in for the touch
// screen with typed lines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using StandInSystem = Android.App.StandInSystem;
using Android.Views;
using Plugin.BLE;
using SimulatedDozer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace ToyDozerHost
{
    public class Phone
    {
        public const string Help = "show | tap ID | press ID | release ID | cancel ID | drag ID X Y | pick TEXT | battery BITS|low|dead|clear | dozer [off|on] | quit";

        private readonly Dictionary<VisualElement, Point> _touches = new Dictionary<VisualElement, Point>();

        public SimulatedDozer.SimulatedDozer Dozer { get; private set; }
        public BluetoothTransport Radio { get; private set; }

        /// <summary>Gives the app a data folder of its own, puts the dozer in range and boots the
        /// app's MainApplication and MainLauncher activity; returns once the first page shows.</summary>
        public void Boot(string dataFolder)
        {
            Environment.SetEnvironmentVariable("HOME", dataFolder);
            Directory.CreateDirectory(Path.Combine(dataFolder, "Documents"));
            Dozer = new SimulatedDozer.SimulatedDozer(0, 1001, 0x00010002, "DZ-0001", 1, "Toy Dozer");
            Radio = new BluetoothTransport(Dozer, Guid.Parse("0000d0e2-0000-1000-8000-00805f9b34fb"));
            ((InMemoryAdapter)CrossBluetoothLE.Current.Adapter).PutInRange(Radio.Peripheral);
            StandInSystem.Boot(typeof(ToyDozerApp.Droid.MainActivity).Assembly);
            for (var i = 0; i < 200 && StandInSystem.Invoke(() => Application.Current?.MainPage == null); i++)
            {
                Thread.Sleep(50);
            }
        }

        /// <summary>Runs one typed line on the UI thread and returns what the screen says.</summary>
        public string Execute(string line)
        {
            var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return string.Empty;
            }
            try
            {
                return StandInSystem.Invoke(() => Run(words[0], words.Skip(1).ToArray(), line.Trim().Substring(words[0].Length).Trim()));
            }
            catch (Exception e)
            {
                return "error: " + (e.InnerException ?? e).Message;
            }
        }

        private string Run(string command, string[] args, string rest)
        {
            switch (command)
            {
                case "show":
                    return Show();
                case "tap":
                    Touch(args[0], MotionEventActions.Down, null);
                    return Touch(args[0], MotionEventActions.Up, null);
                case "press":
                    return Touch(args[0], MotionEventActions.Down, null);
                case "release":
                    return Touch(args[0], MotionEventActions.Up, null);
                case "cancel":
                    return Touch(args[0], MotionEventActions.Cancel, null);
                case "drag":
                    var point = new Point(double.Parse(args[1]), double.Parse(args[2]));
                    if (!_touches.ContainsKey(Find(args[0])))
                    {
                        Touch(args[0], MotionEventActions.Down, null);
                    }
                    return Touch(args[0], MotionEventActions.Move, point);
                case "pick":
                    return Pick(rest);
                case "battery":
                    Dozer.BatteryStatus = rest == "low" ? (byte)2 : rest == "dead" ? (byte)1 : rest == "clear" ? (byte)0 : byte.Parse(rest);
                    return "dozer battery status " + Dozer.BatteryStatus;
                case "dozer" when rest == "":
                    return DozerState();
                case "dozer":
                    Radio.PoweredOn = rest == "on";
                    return "dozer " + (Radio.PoweredOn ? "on" : "off");
                default:
                    return Help;
            }
        }

        /// <summary>What the dozer holds: power, battery bits and the values last set.</summary>
        private string DozerState()
        {
            Func<ushort, string> hex = id => Dozer.GetValue(id) == null ? "-" : BitConverter.ToString(Dozer.GetValue(id));
            Func<ushort, string> text = id => Dozer.GetValue(id) == null ? "-" : System.Text.Encoding.UTF8.GetString(Dozer.GetValue(id));
            return "dozer " + (Radio.PoweredOn ? "on" : "off") + ", battery status " + Dozer.BatteryStatus
                + ", name (2001) " + text(SimulatedDozer.SimulatedDozer.NameId) + ", phone name (2002) " + text(SimulatedDozer.SimulatedDozer.PhoneNameId)
                + ", command (1108) " + hex(SimulatedDozer.SimulatedDozer.CommandId) + ", control word (1109) " + hex(SimulatedDozer.SimulatedDozer.ControlWordId)
                + ", device id " + hex(SimulatedDozer.SimulatedDozer.DeviceIdId);
        }

        private Page CurrentPage
        {
            get
            {
                var page = Application.Current.MainPage;
                page = (page as NavigationPage)?.CurrentPage ?? page;
                foreach (var element in new[] { page }.Concat(Descendants(page)).OfType<VisualElement>())
                {
                    element.IsPlatformEnabled = true; // as the platform does for what it shows, so it is laid out
                }
                // Lays the page out at a fixed 360 by 640 rather than at a real screen's size.
                // Element sizes follow from this, and so do the centre points that touches default
                // to.
                page.Layout(new Rectangle(0, 0, 360, 640));
                return page;
            }
        }

        private static IEnumerable<Element> Descendants(Element element)
        {
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                yield return child;
                foreach (var descendant in Descendants(child))
                {
                    yield return descendant;
                }
            }
        }

        private VisualElement Find(string automationId)
        {
            return Descendants(CurrentPage).OfType<VisualElement>().FirstOrDefault(e => e.AutomationId == automationId)
                ?? throw new ArgumentException("no element " + automationId + " on this page");
        }

        private string Show()
        {
            var page = CurrentPage;
            var lines = new List<string> { "page " + page.GetType().Name };
            foreach (var element in Descendants(page).OfType<VisualElement>().Where(e => e.AutomationId != null))
            {
                var shows = element is Image image ? "source=" + (image.Source as FileImageSource)?.File
                    : element is Button button ? "text=" + button.Text
                    : element is Label label ? "text=" + label.Text
                    : element is ListView list ? "rows=[" + string.Join(", ", Rows(list)) + "]"
                    : string.Empty;
                lines.Add("  " + element.AutomationId + " " + element.GetType().Name + " " + shows + (element.IsVisible ? "" : " (hidden)"));
            }
            return string.Join(Environment.NewLine, lines);
        }

        private static List<string> Rows(ListView list)
        {
            var rows = new List<string>();
            foreach (var item in (IEnumerable)list.ItemsSource ?? new object[0])
            {
                var cell = (TextCell)list.ItemTemplate.CreateContent();
                cell.BindingContext = item;
                rows.Add(cell.Text);
            }
            return rows;
        }

        /// <summary>Delivers a motion event through the element's registered renderer; without a
        /// point it touches where the finger is, else the element's centre.</summary>
        private string Touch(string automationId, MotionEventActions action, Point? point)
        {
            var element = Find(automationId);
            var renderer = Platform.GetRenderer(element) ?? throw new ArgumentException(automationId + " takes no touch");
            Point at;
            if (point == null && _touches.TryGetValue(element, out at))
            {
                point = at;
            }
            var p = point ?? new Point(element.Width / 2, element.Height / 2);
            _touches[element] = p;
            if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
            {
                _touches.Remove(element);
            }
            // The event goes straight to the chosen element's renderer, with coordinates relative
            // to that element. A phone instead hit-tests a screen position, so here an element
            // covered by another still receives the touch.
            renderer.DispatchTouchEvent(MotionEvent.Obtain(action, (float)p.X, (float)p.Y));
            return action.ToString().ToLowerInvariant() + " " + automationId + " at " + p.X + "," + p.Y;
        }

        private string Pick(string text)
        {
            foreach (var list in Descendants(CurrentPage).OfType<ListView>())
            {
                var index = Rows(list).IndexOf(text);
                if (index >= 0)
                {
                    // Selects the row by calling the list's tap notification with no cell rather
                    // than by touching the row. ItemTapped therefore fires without any renderer
                    // involved.
                    list.NotifyRowTapped(index, null);
                    return "picked " + text;
                }
            }
            throw new ArgumentException("no row " + text);
        }
    }
}
