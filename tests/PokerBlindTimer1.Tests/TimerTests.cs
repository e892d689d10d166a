/*
 * Runs the timer pivot through simulated seconds. Start checks the set-up; after that, each second
 * counts the blind clock down and game time up. At zero the level rises with a beep until the max
 * level is reached, and from then on the blind clock holds at 00:00. Pause, Stop and Back are
 * checked along with the application bar's enabled states, and the last test compares the colours
 * a blind box takes under the default theme resources and under light ones. Phone.Wait advances by
 * whole seconds, and Printed collects the text that message boxes would show.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using PokerBlindTimer1;
using WindowsPhoneStandIn;
using Xunit;

namespace PokerBlindTimer1.Tests
{
    public class TimerTests : PhoneTest
    {
        /// <summary>Picks the blind time and max level, and types the blinds of levels 1 to 3.</summary>
        private void SetUp(int mins, int secs, int maxLevel)
        {
            Pick("tbxBlindMins", mins);
            Pick("tbxBlindSecs", secs);
            // The levels wheel starts at 1, so maxLevel - 1 steps pick maxLevel; SetUp(0, 3, 2),
            // for example, gives a 3 second blind time over two levels.
            Pick("tbxMaxLevel", maxLevel - 1);
            for (var level = 1; level <= 3; level++)
            {
                // Shifting doubles the blinds each level: small blinds are 25, 50, 100 and big
                // blinds 50, 100, 200 for levels 1 to 3.
                Phone.Type("tbxSmBlindLevel" + level, (25 << (level - 1)).ToString());
                Phone.Type("tbxBgBlindLevel" + level, (50 << (level - 1)).ToString());
            }
        }

        /// <summary>
        /// Minutes and seconds, as in 00:02; GameTime below adds hours, as in 0:00:01.
        /// </summary>
        private string BlindClock => Shown("lblBlindMins") + ":" + Shown("lblBlindSecs");

        private string GameTime => Shown("lblGameHours") + ":" + Shown("lblGameMins") + ":" + Shown("lblGameSecs");

        [Fact]
        public void StartWithAnIncompleteSetUpCountsNothing()
        {
            // With nothing set up, Start is refused with a message box.
            Phone.Tap("btnStart");
            Assert.Equal("MessageBox: Incomplete Set up!\n", Printed.ToString());

            // The blind time alone is not enough: the max level is still 0.
            Pick("tbxBlindSecs", 3);
            Phone.Tap("btnStart");
            Phone.Wait(2);
            Assert.Equal("MessageBox: Incomplete Set up!\nMessageBox: Incomplete Set up!\n", Printed.ToString());
            // Two seconds after the refused Start, neither clock has moved.
            Assert.Equal("00:00", BlindClock);
            Assert.Equal("0:00:00", GameTime);
        }

        [Fact]
        public void StartedLevelCountsDownAndGameTimeUp()
        {
            SetUp(0, 3, 2);
            Phone.Tap("btnStart");
            Phone.Wait(1);

            Assert.Equal("timer", Shown("pivot"));
            Assert.Equal("25", Shown("lblSmBlind"));
            // The next big blind is level 2's, 50 << 1 = 100.
            Assert.Equal("100", Shown("lblNextBgBlind"));
            // One second off the 3 second blind time.
            Assert.Equal("00:02", BlindClock);
            Assert.Equal("0:00:01", GameTime);
            Assert.Equal("disabled enabled enabled", AppBar);
        }

        [Fact]
        public void AtZeroBelowTheMaxLevelTheLevelRisesWithABeep()
        {
            SetUp(0, 3, 2);
            Phone.Tap("btnStart");
            // Level 2 begins with a fresh 3 second blind time, so four seconds into the game its
            // clock shows 00:02.
            Phone.Wait(4);

            Assert.Equal("2", Shown("lblBlindLevel"));
            Assert.Equal("50", Shown("lblSmBlind"));
            Assert.Equal("100", Shown("lblBgBlind"));
            // The next blinds are level 3's, 100 and 200 from SetUp.
            Assert.Equal("100", Shown("lblNextSmblind"));
            Assert.Equal("200", Shown("lblNextBgBlind"));
            Assert.Equal("00:02", BlindClock);
            Assert.Equal("0:00:04", GameTime);
            // playSound shows any failure to play the beep in a message box.
            Assert.Equal("", Printed.ToString());
        }

        [Fact]
        public void OnTheLastLevelTheClockHoldsWhileGameTimeCarriesOn()
        {
            // One minute per level, and level 1 is also the max level.
            SetUp(1, 0, 1);
            Phone.Tap("btnStart");
            Phone.Wait(1);
            Assert.Equal("00:59", BlindClock);

            // Fifty-nine more seconds bring the clock to 00:00 at one minute of game time.
            Phone.Wait(59);
            Assert.Equal("00:00", BlindClock);
            Assert.Equal("0:01:00", GameTime);

            // Another 3540 seconds make 3600 in all, shown as 1:00:00, while the level and the
            // blind clock stay where they were.
            Phone.Wait(3540);
            Assert.Equal("1", Shown("lblBlindLevel"));
            Assert.Equal("00:00", BlindClock);
            Assert.Equal("1:00:00", GameTime);
        }

        [Fact]
        public void PauseHoldsBothClocksAndStartResumes()
        {
            SetUp(0, 10, 1);
            Phone.Tap("btnStart");
            Phone.Wait(2);
            Phone.Tap("btnPause");
            // Five paused seconds leave both clocks where they were after 2 seconds: 10 - 2 = 8 on
            // the blind clock.
            Phone.Wait(5);

            Assert.Equal("00:08", BlindClock);
            Assert.Equal("0:00:02", GameTime);
            Assert.Equal("enabled disabled enabled", AppBar);
            Phone.Tap("btnStart");
            Phone.Wait(1);
            // One more second after resuming gives 10 - 3 = 7 on the blind clock and 3 seconds of
            // game time.
            Assert.Equal("00:07", BlindClock);
            Assert.Equal("0:00:03", GameTime);
        }

        [Fact]
        public void StopResetsTheClocksLevelAndBlinds()
        {
            SetUp(0, 3, 2);
            Phone.Tap("btnStart");
            // Five seconds put the game into level 2 before the pause.
            Phone.Wait(5);
            Phone.Tap("btnPause");
            Phone.Tap("btnStop");
            // These two seconds after Stop show that the clocks no longer run.
            Phone.Wait(2);

            Assert.Equal("1", Shown("lblBlindLevel"));
            Assert.Equal("25", Shown("lblSmBlind"));
            // The next small blind is level 2's 50 again, as at the start.
            Assert.Equal("50", Shown("lblNextSmblind"));
            Assert.Equal("00:00", BlindClock);
            Assert.Equal("0:00:00", GameTime);
            Assert.Equal("enabled disabled disabled", AppBar);

            // After a stop, Start loads the blind time from the settings again.
            Phone.Tap("btnStart");
            Phone.Wait(1);
            // The 3 second blind time less the one second waited.
            Assert.Equal("00:02", BlindClock);
        }

        [Fact]
        public void BackStepsThroughThePivotsThenLeaves()
        {
            Phone.Tap("BlindsPresets");
            // Back moves one pivot to the left each time, to settings even though presets was
            // reached straight from timer; only on timer does Back leave the app.
            Phone.Back();
            Assert.Equal("settings", Shown("pivot"));
            Phone.Back();
            Assert.Equal("timer", Shown("pivot"));
            Assert.False(Phone.Left);
            Phone.Back();
            Assert.True(Phone.Left);
        }

        [Fact]
        public void FocusedBlindBoxTakesTheThemesColours()
        {
            // With the theme resources as the test base leaves them, the focused box gets black
            // text, its text turns white after typing, and it has no solid border.
            Assert.Equal((Colors.Black, Colors.White, null), TypeAndWatch());

            // A new App whose resources show the light theme, and a new Phone opened on MainPage
            // with it, so the page is built after these resources are set.
            var app = new App();
            app.Resources["PhoneLightThemeVisibility"] = Visibility.Visible;
            app.Resources["PhoneDarkThemeVisibility"] = Visibility.Collapsed;
            Phone = new Phone(app.RootFrame, "/MainPage.xaml");
            Assert.Equal((Colors.White, Colors.White, Colors.White), TypeAndWatch());
        }

        /// <summary>Types into a blind box: its text colour on focus and after, and its border after.</summary>
        private (Color, Color, Color?) TypeAndWatch()
        {
            var box = (TextBox)Phone.Frame.Content.FindName("tbxSmBlindLevel1");
            // focused keeps the default colour unless GotFocus fires, and that default differs
            // from Colors.Black.
            Color focused = default;
            // The handler is attached before typing so it reads Foreground at the moment of focus,
            // before the box loses focus.
            box.GotFocus += (sender, e) => focused = ((SolidColorBrush)box.Foreground).Color;
            Phone.Tap("BlindsSettings");
            Phone.Type("tbxSmBlindLevel1", "25");
            // The border is null unless it is a SolidColorBrush, which gives the null expected in
            // the first case.
            return (focused, ((SolidColorBrush)box.Foreground).Color, (box.BorderBrush as SolidColorBrush)?.Color);
        }
    }
}
