// The host's part of the stand-in phone: it creates App, opens /MainPage.xaml on its frame, then
// reads the user's input from standard input, one command a line:
//   tap NAME | type NAME TEXT | scroll NAME N | back | wait SECONDS | show
// It ends at the end of its input, or when Back leaves the app.
using System;
using System.Globalization;
using PokerBlindTimer1;
using WindowsPhoneStandIn;

var phone = new Phone(new App().RootFrame, "/MainPage.xaml");
for (string line; !phone.Left && (line = Console.ReadLine()) != null;)
{
    var words = line.Split(' ', 3);
    var name = words.Length > 1 ? words[1] : "";
    try
    {
        switch (words[0])
        {
            case "tap": phone.Tap(name); break;
            case "type": phone.Type(name, words.Length > 2 ? words[2] : ""); break;
            case "scroll": phone.Scroll(name, int.Parse(words[2], CultureInfo.InvariantCulture)); break;
            case "back": phone.Back(); break;
            case "wait": phone.Wait(double.Parse(name, CultureInfo.InvariantCulture)); break;
            case "show": Console.WriteLine(string.Join(Environment.NewLine, phone.Show())); break;
            case "": break;
            default: Console.WriteLine("Unknown command " + words[0]); break;
        }
    }
    catch (InputException e)
    {
        Console.WriteLine(e.Message);
    }
}
