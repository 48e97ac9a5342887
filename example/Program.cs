// Example host: does Growl's part for one notification. It builds the notification from the
// command line, hands it to the display, prints each click callback and exits when the popup closes.
using System;
using System.Drawing;
using System.Windows.Forms;
using Growl.CoreLibrary;
using Growl.DisplayStyle;
using MetroDisplay;

static class Program
{
    [STAThread]
    static int Main(string[] args)
    {
        // Title and Description start as empty strings, so a run without --title or --text still
        // hands the display non-null text.
        Notification n = new Notification { UUID = Guid.NewGuid().ToString(), NotificationID = "Example", ApplicationName = "Example", Title = "", Description = "" };
        MetroVisualDisplay display = new MetroVisualDisplay();
        for (int i = 0; i < args.Length; i++)
        {
            // An option given last reads an empty value instead of indexing past the array.
            string value = i + 1 < args.Length ? args[i + 1] : "";
            switch (args[i])
            {
                case "--app": n.ApplicationName = value; i++; break;
                case "--title": n.Title = value; i++; break;
                case "--text": n.Description = value; i++; break;
                case "--duration": n.Duration = int.Parse(value); i++; break;
                case "--image": n.Image = Image.FromFile(value); i++; break;
                // --sticky takes no value, so i is not advanced past the next argument.
                case "--sticky": n.Sticky = true; break;
                case "--attr": n.CustomTextAttributes[Key(value)] = Value(value); i++; break;
                case "--setting": display.SettingsCollection[Key(value)] = Value(value); i++; break;
                default:
                    Console.Error.WriteLine("usage: MetroExample.exe [--app NAME] [--title TEXT] [--text TEXT] [--duration SECONDS] [--sticky] [--image FILE] [--attr KEY=VALUE]... [--setting KEY=VALUE]...");
                    // Any unknown argument prints usage and exits with 2 before anything is shown.
                    return 2;
            }
        }

        Console.WriteLine("notification " + n.UUID);
        display.NotificationClicked += delegate(NotificationCallbackEventArgs e)
        {
            string line = "callback " + e.NotificationUUID + " " + e.Result;
            foreach (var info in e.CustomInfo)
            {
                line += " " + info.Key + "=" + info.Value;
            }
            Console.WriteLine(line);
        };
        display.ProcessNotification(n, "Metro");
        // Run pumps messages until that form closes; without an opened form the program exits at
        // once.
        if (Application.OpenForms.Count > 0)
        {
            Application.Run(Application.OpenForms[0]);
        }
        return 0;
    }

    static string Key(string pair)
    {
        // "a=b=c" gives key "a". With no '=', IndexOf is -1 and Max turns it into 0, so "x" gives
        // key "".
        return pair.Substring(0, Math.Max(0, pair.IndexOf('=')));
    }

    static string Value(string pair)
    {
        // Everything after the first '=': "a=b=c" gives "b=c". With no '=', -1 + 1 is 0, so "x"
        // gives "x".
        return pair.Substring(pair.IndexOf('=') + 1);
    }
}
