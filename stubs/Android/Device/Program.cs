// The device program: a stand-in of the phone's system that loads the app assembly, starts its launcher activity
// (or the activity named, or a fragment in a plain activity of the device's own), then reads commands on standard
// input, one a line, as touches on the screen, and prints the screen after each.
//
//   Device [--app CynoTro] [--data DIR] [ActivityClass | --host FragmentClass]
//
// Commands: tap ID [ROW] | longtap ID [ROW] | type ID TEXT | submit ID | back | swipe ID PAGE | pull ID
//           | clock +N(m|h|d) | start ActivityClass | host FragmentClass | link ID TEXT | screen | quit
// ID is the name of a view's android:id; ROW a row of the list on the screen (tap "" 2 taps the row itself);
// link taps the link with that text on the page a web view shows.
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;

static class Program
{
    static int Main(string[] args)
    {
        var appName = "CynoTro";
        string start = null, host = null;
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--app": appName = args[++i]; break;
                case "--data": Device.DataDir = args[++i]; break;
                case "--host": host = args[++i]; break;
                default: start = args[i]; break;
            }
        }
        var app = appName.EndsWith(".dll") ? Assembly.LoadFrom(appName) : Assembly.Load(appName);
        Device.Install(app);
        if (!Try(() => { if (host != null) Host(app, host); else if (start != null) Device.Start(start); else Device.Launch(app); }))
            return 1;
        Console.Write(Device.Screen());
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            if (words[0] == "quit")
                break;
            if (Try(() => Command(app, words)))
                Console.Write(Device.Screen());
        }
        return 0;
    }

    static void Command(Assembly app, string[] w)
    {
        string Arg(int i) => w.Length > i ? w[i].Trim('"') : throw new ArgumentException("missing argument");
        int Row(int i) => w.Length > i ? int.Parse(w[i]) : -1;
        switch (w[0])
        {
            case "tap": Device.Tap(Arg(1), Row(2)); break;
            case "longtap": Device.LongTap(Arg(1), Row(2)); break;
            case "type": Device.Type(Arg(1), w.Length > 2 ? w[2] : ""); break;
            case "submit": Device.Submit(Arg(1)); break;
            case "back": Device.Back(); break;
            case "swipe": Device.Swipe(Arg(1), int.Parse(Arg(2))); break;
            case "pull": Device.Pull(Arg(1)); break;
            case "clock": Device.Wait(Span(Arg(1))); break;
            case "start": Device.Start(Arg(1)); break;
            case "host": Host(app, Arg(1)); break;
            case "link": Device.TapLink(Arg(1), w.Length > 2 ? w[2] : ""); break;
            case "screen": break;
            default: throw new ArgumentException("unknown command " + w[0]);
        }
    }

    /// <summary>"+90m", "2h", "+1d" (minutes when no unit).</summary>
    static TimeSpan Span(string text)
    {
        text = text.TrimStart('+');
        var unit = char.IsLetter(text[text.Length - 1]) ? text[text.Length - 1] : 'm';
        var n = double.Parse(char.IsLetter(unit) && char.IsLetter(text[text.Length - 1]) ? text.Substring(0, text.Length - 1) : text);
        return unit == 'd' ? TimeSpan.FromDays(n) : unit == 'h' ? TimeSpan.FromHours(n) : TimeSpan.FromMinutes(n);
    }

    /// <summary>Hosts the fragment its class's static NewInstance() makes.</summary>
    static void Host(Assembly app, string name)
    {
        var type = app.GetTypes().FirstOrDefault(t => t.Name == name || t.FullName == name)
            ?? throw new ArgumentException("No fragment " + name);
        var fragment = (Android.Support.V4.App.Fragment)type.GetMethod("NewInstance", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        Device.Host(fragment);
    }

    static bool Try(Action action)
    {
        try
        {
            action();
            return true;
        }
        catch (Exception e)
        {
            Console.WriteLine("!! " + (e is ArgumentException || e is InvalidOperationException ? e.Message + (e.InnerException != null ? "\n" + e.InnerException : "") : e.ToString()));
            return false;
        }
    }
}
