using System.Linq;
using Xunit;

namespace PokerBlindTimer1.Tests
{
    public class NumberPickerTests : PhoneTest
    {
        [Fact]
        public void DoneWritesThePickIntoTheBoxAndTheNextTapStartsThere()
        {
            Pick("tbxBlindMins", 10);

            Assert.Equal("page: /MainPage.xaml", Phone.Show().First());
            Assert.Equal("10", Shown("tbxBlindMins"));
            Assert.Equal("0", Shown("tbxBlindSecs"));
            Phone.Tap("tbxBlindMins");
            Assert.Equal("10", Shown("NumberLoopSelector"));
        }

        [Fact]
        public void MaxLevelOpensTheLevelsWheel()
        {
            Phone.Tap("BlindsSettings");
            Phone.Tap("tbxMaxLevel");

            // The box's 0 is off the levels wheel, which starts at its first level.
            Assert.Null(Shown("NumberLoopSelector"));
            // Four steps from the levels wheel's first level, 1, land on 5.
            Assert.Equal("1", Shown("NumberLoopSelectorLevels"));
            Phone.Scroll("NumberLoopSelectorLevels", 4);
            Phone.Tap("btnDone");
            Assert.Equal("5", Shown("tbxMaxLevel"));
        }

        [Fact]
        public void WheelsWrapBothWays()
        {
            Phone.Tap("BlindsSettings");
            Phone.Tap("tbxBlindSecs");
            // From 0, one step back wraps to 59, and two steps forward pass 0 to reach 1.
            Phone.Scroll("NumberLoopSelector", -1);
            Assert.Equal("59", Shown("NumberLoopSelector"));
            Phone.Scroll("NumberLoopSelector", 2);
            Assert.Equal("1", Shown("NumberLoopSelector"));
            Phone.Tap("btnCancel");

            // Nineteen steps from level 1 reach 20, the last level on this wheel, so one more step
            // wraps round to 1.
            Pick("tbxMaxLevel", 19);
            Phone.Tap("tbxMaxLevel");
            Assert.Equal("20", Shown("NumberLoopSelectorLevels"));
            Phone.Scroll("NumberLoopSelectorLevels", 1);
            Assert.Equal("1", Shown("NumberLoopSelectorLevels"));
        }

        [Fact]
        public void CancelGoesBackWithoutANewPick()
        {
            Pick("tbxBlindSecs", 30);
            Phone.Tap("tbxBlindSecs");
            // The wheel now shows 35, but Cancel drops that pick.
            Phone.Scroll("NumberLoopSelector", 5);
            Phone.Tap("btnCancel");

            Assert.Equal("page: /MainPage.xaml", Phone.Show().First());
            Assert.Equal("30", Shown("tbxBlindSecs"));
        }
    }
}
