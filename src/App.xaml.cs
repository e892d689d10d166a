using System.Windows;
using Microsoft.Phone.Controls;

namespace PokerBlindTimer1
{
    public partial class App : Application
    {
        /// <summary>
        /// The frame that the phone shows, and that its pages navigate in.
        /// </summary>
        public PhoneApplicationFrame RootFrame { get; private set; }

        // Constructor
        public App()
        {
            InitializeComponent();
            RootFrame = new PhoneApplicationFrame();
        }
    }
}
