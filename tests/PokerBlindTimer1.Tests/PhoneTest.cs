using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using PokerBlindTimer1;
using WindowsPhoneStandIn;
using Xunit;

// The app and the phone share static state (the current application, its settings, the clock).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PokerBlindTimer1.Tests
{
    /// <summary>Starts the app on the stand-in phone, with empty settings, and reads what it shows.</summary>
    public abstract class PhoneTest
    {
        protected readonly StringWriter Printed = new StringWriter();
        protected Phone Phone;

        protected PhoneTest()
        {
            Console.SetOut(Printed);
            IsolatedStorageSettings.ApplicationSettings.Clear();
            Phone = new Phone(new App().RootFrame, "/MainPage.xaml");
        }

        /// <summary>Picks a settings box's number on the number picker, scrolled from where it starts.</summary>
        protected void Pick(string box, int scroll)
        {
            Phone.Tap("BlindsSettings");
            Phone.Tap(box);
            Phone.Scroll(box == "tbxMaxLevel" ? "NumberLoopSelectorLevels" : "NumberLoopSelector", scroll);
            Phone.Tap("btnDone");
        }

        /// <summary>Whether start, pause and stop are enabled on the app bar.</summary>
        protected string AppBar => string.Join(" ", new[] { "start", "pause", "stop" }.Select(button => Shown("appbar " + button)));

        /// <summary>What the screen shows for a name, or null where it shows none.</summary>
        protected string Shown(string name) =>
            Phone.Show().Where(line => line.StartsWith(name + ": ")).Select(line => line.Substring(name.Length + 2)).SingleOrDefault();
    }
}
