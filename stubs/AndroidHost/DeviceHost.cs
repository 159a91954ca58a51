// The device's part for the Android stand-in: starts the app's launcher activity, runs the commands a person would
// give the device (tap, type, back, alarms, broadcasts...) and prints the screen on top.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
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
            if (options.HostsFile != null && File.Exists(options.HostsFile))
                foreach (var line in File.ReadAllLines(options.HostsFile).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
                {
                    var parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    HostDevice.Hosts[parts[0]] = parts[1];
                }
            Directory.CreateDirectory(HostDevice.DataDirectory);
            HostDevice.AppAssembly = Assembly.Load("Events.Android");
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
            switch (words[0])
            {
                case "quit":
                    quit = true;
                    return string.Empty;
                case "tap":
                case "longtap":
                    error = Tap(words, words[0] == "longtap");
                    break;
                case "type":
                    var field = words.Length > 1 ? FindViews(words[1]).FirstOrDefault() as TextView : null;
                    if (field == null)
                        error = "no text field " + (words.Length > 1 ? words[1] : string.Empty);
                    else
                        field.Text = words.Length > 2 ? words[2] : string.Empty;
                    break;
                case "back":
                    HostDevice.Back();
                    break;
                case "menu":
                    if (HostDevice.TopActivity != null)
                        HostDevice.TopActivity.OnKeyUp(Keycode.Menu, new KeyEvent(KeyEventActions.Up, Keycode.Menu));
                    break;
                case "alarm":
                    if (!HostDevice.FireNextAlarm())
                        error = "no alarm set";
                    break;
                case "boot":
                    HostDevice.SendBroadcast(new Intent(Intent.ActionBootCompleted));
                    break;
                case "notification":
                    var notifications = HostDevice.Notifications.Values.ToList();
                    var index = words.Length > 1 ? int.Parse(words[1]) - 1 : 0;
                    if (index < 0 || index >= notifications.Count)
                        error = "no notification " + (index + 1);
                    else
                        notifications[index].ContentIntent.Send();
                    break;
                default:
                    error = "commands: tap ID [N], longtap ID [N], type ID TEXT, back, menu, alarm, boot, notification [N], quit";
                    break;
            }
            Frame();
            return (error == null ? string.Empty : "! " + error + "\n") + Screen();
        }

        /// <summary>
        /// What the device does between two inputs: runs the posted work, then lays the screen out at the display's size.
        /// </summary>
        private static void Frame()
        {
            HostDevice.RunUntilIdle(IdleMillis);
            var metrics = HostDevice.Resources.DisplayMetrics;
            foreach (var root in Roots().ToList())
                ViewRoot.PerformLayout(root, metrics.WidthPixels, metrics.HeightPixels);
            HostDevice.RunUntilIdle(IdleMillis);
        }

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
        /// </summary>
        private static IEnumerable<View> FindViews(string idName)
        {
            return Roots().SelectMany(Walk).Where(v => IdName(v) == idName);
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
            return tag == null ? null : tag.ToString();
        }

        public static string Screen()
        {
            var text = new StringBuilder();
            var top = HostDevice.TopActivity;
            if (top == null)
                return "(no activity: the app has ended)\n";
            text.Append("== ").Append(top.GetType().Name);
            var fragments = top.FragmentManager.Fragments.Where(f => f.IsAdded && f.View != null && f.View.IsShown).Select(f => f.GetType().Name).ToList();
            if (fragments.Count > 0)
                text.Append(" [").Append(string.Join(", ", fragments)).Append(']');
            text.Append('\n');
            foreach (var root in Roots().Reverse())
                Print(root, 1, text);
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
            if (name != null || !string.IsNullOrEmpty(shown))
            {
                text.Append(' ', depth * 2).Append(name ?? "-");
                if (!string.IsNullOrEmpty(shown))
                    text.Append(": ").Append(shown.Replace("\n", " "));
                text.Append('\n');
                depth++;
            }
            var group = view as ViewGroup;
            if (group != null)
                foreach (var child in group.Children.ToList())
                    Print(child, depth, text);
        }
    }
}
