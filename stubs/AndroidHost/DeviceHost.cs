// The device's part for the Android stand-in: starts the app's launcher activity, runs the commands a person would
// give the device (tap, type, back, alarms, broadcasts...) and prints the screen on top.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Android;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace AndroidHost
{
    public sealed class HostOptions
    {
        public string DataDirectory;
        public string HostsFile = Path.Combine(AppContext.BaseDirectory, "hosts.txt");
        public string OwnerName;
        public bool PlayServicesMissing;
    }

    public static class DeviceHost
    {
        private const int IdleMillis = 3000;
        private static int _intentsShown;
        private static int _crashesShown;

        public static void Start(HostOptions options)
        {
            if (options.DataDirectory != null)
                HostDevice.DataDirectory = Path.GetFullPath(options.DataDirectory);
            if (options.OwnerName != null)
                HostDevice.OwnerName = options.OwnerName;
            if (options.PlayServicesMissing)
                HostDevice.PlayServicesAvailable = false;
            if (options.HostsFile != null && File.Exists(options.HostsFile))
                foreach (var line in File.ReadAllLines(options.HostsFile).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
                {
                    var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    HostDevice.Hosts[parts[0]] = parts[1];
                }
            Directory.CreateDirectory(HostDevice.DataDirectory);
            // The app blocks pool threads in its background work (Task.Wait, sleeps); a device gives such work threads at once.
            System.Threading.ThreadPool.SetMinThreads(64, 64);
            HostDevice.AppAssembly = Assembly.Load("Events.Android");
            HostDevice.Install(Stubs.Services.Facebook.ProxyAuth.PackageName, typeof(Stubs.Services.Facebook.ProxyAuth));
            HostDevice.AttachUiThread();
            HostDevice.LaunchApp();
            Frame();
        }

        /// <summary>
        /// Runs one command and returns the screen after it; false in <paramref name="quit"/> ends the session.
        /// </summary>
        public static string Run(string command, out bool quit)
        {
            quit = false;
            var words = (command ?? "quit").Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return Screen();
            string error = null;
            string fired = null;
            string shown = null;
            switch (words[0])
            {
                case "quit":
                    quit = true;
                    return string.Empty;
                case "tap":
                case "longtap":
                    error = Tap(words, words[0] == "longtap");
                    break;
                case "chat":
                    var rooms = Stubs.Services.ServicesHost.ChatRooms();
                    if (words.Length < 3 || rooms.Count == 0)
                        error = words.Length < 3 ? "chat LOGIN TEXT" : "no chat room yet";
                    else
                        foreach (var room in rooms)
                            Stubs.Services.ServicesHost.PostToChatRoom(room, words[1], Events.Services.Chat.MessageConverter.Serialize(
                                new Events.Data.Domain.Entities.ChatMessage { Sender = words[1], SenderId = words[1], Text = words[2], SendTime = DateTime.Now }));
                    break;
                case "type":
                    // Typing replaces the whole text in one assignment, with no key events or
                    // input method involved as on a device.
                    var field = words.Length > 1 ? FindViews(words[1]).FirstOrDefault() as TextView : null;
                    if (field == null)
                        error = "no text field " + (words.Length > 1 ? words[1] : string.Empty);
                    else
                        field.Text = words.Length > 2 ? words[2] : string.Empty;
                    break;
                case "back":
                    HostDevice.Back();
                    break;
                case "swipe":
                    // The pager moves by SetCurrentItem, not by a drag; N is 1-based, so "swipe ID
                    // 3" shows item index 2, and without N it goes one page on.
                    var pager = words.Length > 1 ? FindViews(words[1]).FirstOrDefault() as Android.Support.V4.View.ViewPager : null;
                    if (pager == null)
                        error = "no pager " + (words.Length > 1 ? words[1] : string.Empty);
                    else
                        pager.SetCurrentItem(words.Length > 2 ? int.Parse(words[2]) - 1 : pager.CurrentItem + 1, true);
                    break;
                case "scroll":
                    var offsets = words.Length > 2 ? words[2].Split(' ') : null;
                    // Scrolls by ScrollTo with no touch or fling; DX and DY add to the current
                    // offsets, so "0 300" from ScrollY 100 goes to 400.
                    var scrolled = offsets != null && offsets.Length == 2 ? FindViews(words[1]).FirstOrDefault() : null;
                    if (scrolled == null)
                        error = "scroll ID DX DY";
                    else
                        scrolled.ScrollTo(scrolled.ScrollX + int.Parse(offsets[0]), scrolled.ScrollY + int.Parse(offsets[1]));
                    break;
                case "pull":
                    var pulled = words.Length > 2 ? FindViews(words[1]).FirstOrDefault() : null;
                    if (pulled == null || (words[2] != "down" && words[2] != "up"))
                        error = "pull ID down|up";
                    else
                        Pull(pulled, words[2] == "up");
                    break;
                case "push":
                    var push = command.Trim().Substring(words[0].Length).Split('|');
                    if (push.Length != 2)
                        error = "push ALERT | INAPPMESSAGE";
                    else
                        Stubs.Services.ServicesHost.DeliverPushMessage(new Dictionary<string, string> { { "alert", push[0].Trim() }, { "inAppMessage", push[1].Trim() } });
                    break;
                case "registrations":
                    shown = string.Concat(Stubs.Services.ServicesHost.PushRegistrations.ToArray().Select(r => "gcm: " + r + "\n"))
                        + string.Concat(Stubs.Services.ServicesHost.HubRegistrations.ToArray().Select(r => "hub: " + r + "\n"));
                    break;
                case "analytics":
                    shown = string.Concat(Stubs.Services.ServicesHost.AnalyticsEvents.ToArray().Select(e => "analytics: " + e + "\n"));
                    break;
                case "menu":
                    // Only the key-up is delivered, without the key-down that a real Menu press
                    // sends first.
                    if (HostDevice.TopActivity != null)
                        HostDevice.TopActivity.OnKeyUp(Keycode.Menu, new KeyEvent(KeyEventActions.Up, Keycode.Menu));
                    break;
                case "alarm":
                    var alarm = HostDevice.FireNextAlarm(words.Length > 1 ? words[1] : null);
                    if (alarm == null)
                        error = "no alarm set";
                    else
                        fired = "alarm: " + alarm + "\n";
                    break;
                case "home":
                    HostDevice.Home();
                    break;
                case "boot":
                    HostDevice.Reboot();
                    break;
                case "network":
                    HostDevice.NetworkConnected = words.Length < 2 || words[1] != "off";
                    HostDevice.SendBroadcast(new Intent(Android.Net.ConnectivityManager.ConnectivityAction));
                    break;
                case "wait":
                    var waitUntil = DateTime.UtcNow.AddSeconds(words.Length > 1 ? double.Parse(words[1], System.Globalization.CultureInfo.InvariantCulture) : 1);
                    while (DateTime.UtcNow < waitUntil)
                    {
                        HostDevice.RunPending();
                        System.Threading.Thread.Sleep(10);
                    }
                    break;
                case "notification":
                    var notifications = HostDevice.Notifications.Keys.ToList();
                    var index = words.Length > 1 ? int.Parse(words[1]) - 1 : 0;
                    if (index < 0 || index >= notifications.Count)
                        error = "no notification " + (index + 1);
                    else
                        HostDevice.TapNotification(notifications[index]);
                    break;
                default:
                    error = "commands: tap ID [N], longtap ID [N], chat LOGIN TEXT, type ID TEXT, swipe ID [N], scroll ID DX DY, pull ID down|up, push ALERT | INAPPMESSAGE, registrations, analytics, back, menu, home, alarm [ACTION], boot, network on|off, notification [N], wait [S], quit";
                    break;
            }
            Frame();
            return (error == null ? string.Empty : "! " + error + "\n") + fired + shown + Screen();
        }

        /// <summary>
        /// What the device does between two inputs: runs the posted work, then lays the screen out at the display's size.
        /// </summary>
        private static void Frame()
        {
            // Layout is done once per command for every root, dialogs included, at the full
            // display size, rather than whenever a view asks for it as on a device.
            HostDevice.RunUntilIdle(IdleMillis);
            var metrics = HostDevice.Resources.DisplayMetrics;
            foreach (var root in Roots().ToList())
                ViewRoot.PerformLayout(root, metrics.WidthPixels, metrics.HeightPixels);
            HostDevice.RunUntilIdle(IdleMillis);
        }

        /// <summary>
        /// A finger drags the view from the middle of the screen down (or up) by half its height in small steps, then lets go.
        /// </summary>
        private static void Pull(View view, bool up)
        {
            // Unlike a finger, the events have x 0 and times 0 to 11 ms. The drag starts at half
            // the screen height and moves by that much again: at 1920 px it goes from 960 in ten
            // steps of 96 to 1920 (down) or 0 (up).
            float from = HostDevice.Resources.DisplayMetrics.HeightPixels / 2f, by = up ? -from : from;
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, MotionEventActions.Down, 0, from, 0));
            for (var step = 1; step <= 10; step++)
                view.DispatchTouchEvent(MotionEvent.Obtain(0, step, MotionEventActions.Move, 0, from + by * step / 10, 0));
            view.DispatchTouchEvent(MotionEvent.Obtain(0, 11, MotionEventActions.Up, 0, from + by, 0));
        }

        /// <summary>
        /// A tap here calls the handler directly instead of sending touch events, so touch
        /// listeners and OnTouchEvent code on the way never run, unlike a real finger. It climbs
        /// from the Nth matching view (1-based, default 1) to the first ancestor with a click or
        /// long-click handler, or to a row of an AdapterView, which then gets an item click.
        /// </summary>
        private static string Tap(string[] words, bool longTap)
        {
            if (words.Length < 2)
                return "which view?";
            var nth = words.Length > 2 ? int.Parse(words[2]) : 1;
            var view = FindViews(words[1]).Skip(nth - 1).FirstOrDefault();
            if (view == null)
                return "no view " + words[1] + " " + nth;
            for (var v = view; v != null; v = v.Parent as View)
            {
                var list = v.Parent as AdapterView;
                if (longTap ? v.HasLongClickHandler : v.HasClickHandler)
                {
                    // A finger on a disabled view does nothing.
                    if (!v.Enabled)
                        return words[1] + " is disabled";
                    if (longTap)
                        v.PerformLongClick();
                    else
                        v.PerformClick();
                    return null;
                }
                if (list != null)
                {
                    var position = list.GetPositionForView(v);
                    var id = list.GetItemIdAtPosition(position);
                    if (longTap)
                        list.PerformItemLongClick(v, position, id);
                    else
                        list.PerformItemClick(v, position, id);
                    return null;
                }
            }
            return "nothing listens on " + words[1];
        }

        /// <summary>
        /// The visible views with that id name, in screen order: the open dialogs first, then the top activity.
        /// "-" names a text shown without an id, as the screen prints it.
        /// </summary>
        private static IEnumerable<View> FindViews(string idName)
        {
            return Roots().SelectMany(Walk).Where(v => (IdName(v) ?? (v is TextView && !string.IsNullOrEmpty(((TextView)v).Text) ? "-" : null)) == idName);
        }

        private static IEnumerable<View> Roots()
        {
            foreach (var dialog in Dialog.OpenDialogs.Reverse())
                if (dialog.ContentView != null)
                    yield return dialog.ContentView;
            var top = HostDevice.TopActivity;
            if (top != null && top.Window.DecorView != null)
                yield return top.Window.DecorView;
        }

        private static IEnumerable<View> Walk(View view)
        {
            if (view.Visibility != ViewStates.Visible)
                yield break;
            var list = view as AdapterView;
            if (list != null)
                list.MakeRows();
            yield return view;
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children.ToList())
                    foreach (var v in Walk(child))
                        yield return v;
        }

        private static string IdName(View view)
        {
            if (view.Id > 0)
            {
                try
                {
                    return HostDevice.Resources.GetResourceEntryName(view.Id);
                }
                catch (Android.Content.Res.Resources.NotFoundException)
                {
                }
            }
            var tag = view.Tag as Java.Lang.String;
            if (tag != null)
                return tag.ToString();
            var image = view as ImageView;
            return image == null || image.ImageResource == 0 ? null : ResourceName(image.ImageResource);
        }

        // An icon without an id is named by its drawable, as a person would name what they see.
        private static string ResourceName(int id)
        {
            try
            {
                return HostDevice.Resources.GetResourceEntryName(id);
            }
            catch (Android.Content.Res.Resources.NotFoundException)
            {
                return null;
            }
        }

        public static string Screen()
        {
            var text = new StringBuilder();
            var top = HostDevice.TopActivity;
            if (top == null)
                return "(no activity: the app has ended)\n";
            if (!HostDevice.InForeground)
                text.Append("(home screen: the app is in the background)\n");
            else
            {
                text.Append("== ").Append(top.GetType().Name);
                var fragments = top.FragmentManager.Fragments.Where(f => f.IsAdded && f.View != null && f.View.IsShown).Select(f => f.GetType().Name).ToList();
                if (fragments.Count > 0)
                    text.Append(" [").Append(string.Join(", ", fragments)).Append(']');
                text.Append('\n');
                foreach (var root in Roots().Reverse())
                    Print(root, 1, text);
            }
            var toasts = Toast.TakeShown();
            if (toasts.Length > 0)
                text.Append("toast: ").Append(toasts).Append('\n');
            var intents = HostDevice.StartedIntents;
            foreach (var intent in intents.Skip(_intentsShown))
                text.Append("intent: ").Append(intent.Action).Append(' ').Append(intent.Data).Append(intent.Type == null ? string.Empty : " " + intent.Type).Append('\n');
            _intentsShown = intents.Count;
            var crashes = HostDevice.UncaughtExceptions;
            foreach (var crash in crashes.Skip(_crashesShown))
                text.Append("crash: ").Append(crash.GetType().Name).Append(": ").Append(crash.Message).Append('\n');
            _crashesShown = crashes.Count;
            return text.Append(StatusBar()).ToString();
        }

        /// <summary>
        /// The notifications the device keeps, numbered as the notification command takes them.
        /// </summary>
        private static string StatusBar()
        {
            var text = new StringBuilder();
            var number = 0;
            foreach (var notification in HostDevice.Notifications.Values)
                text.Append("notification ").Append(++number).Append(": ").Append(notification).Append('\n');
            return text.ToString();
        }

        private static void Print(View view, int depth, StringBuilder text)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            var list = view as AdapterView;
            if (list != null)
                list.MakeRows();
            var name = IdName(view);
            var textView = view as TextView;
            var shown = textView == null ? null : textView.Text;
            var bar = view as ProgressBar;
            if (bar != null && bar.Progress > 0)
                shown = bar.Progress * 100 / Math.Max(1, bar.Max) + "%";
            if (name != null || !string.IsNullOrEmpty(shown))
            {
                text.Append(' ', depth * 2).Append(name ?? "-");
                if (!string.IsNullOrEmpty(shown))
                    text.Append(": ").Append(shown.Replace("\n", " "));
                text.Append('\n');
                depth++;
            }
            var map = view as Android.Gms.Maps.MapView;
            if (map != null)
            {
                foreach (var marker in map.Map.Markers)
                    text.Append(' ', depth * 2).Append("marker: ").Append(marker.Title).Append(' ').Append(Place(marker.Position)).Append('\n');
                text.Append(' ', depth * 2).Append("camera: ").Append(Place(map.Map.CameraPosition.Target)).Append(" zoom ").Append(map.Map.CameraPosition.Zoom.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
            }
            var index = list == null ? null : list.RawAdapter as ISectionIndexer;
            if (index != null && index.GetSections() != null)
                text.Append(' ', depth * 2).Append("index: ").Append(string.Join(" ", index.GetSections().Select(s => s.ToString()))).Append('\n');
            var web = view as Android.Webkit.WebView;
            if (web != null && web.Data != null)
                text.Append(' ', depth * 2).Append("page: ").Append(PageText(web.Data)).Append('\n');
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children.ToList())
                    Print(child, depth, text);
        }

        private static string Place(Android.Gms.Maps.Model.LatLng position)
        {
            return string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####})", position.Latitude, position.Longitude);
        }

        /// <summary>
        /// The text a web page shows: the body without its tags, entities decoded, spaces joined.
        /// </summary>
        private static string PageText(string html)
        {
            var body = Regex.Replace(html, "<(head|script|style)[^>]*>.*?</\\1>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            body = System.Net.WebUtility.HtmlDecode(Regex.Replace(body, "<[^>]*>", " "));
            return Regex.Replace(body, "\\s+", " ").Trim();
        }
    }
}
