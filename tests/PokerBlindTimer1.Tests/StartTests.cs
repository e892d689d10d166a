/*
 * Checks the state the app opens in: MainPage on the timer pivot at level 1, with only the first
 * application bar button enabled.
 */
using System.Linq;
using Xunit;

namespace PokerBlindTimer1.Tests
{
    public class StartTests : PhoneTest
    {
        [Fact]
        public void AppStartsOnTheTimerPivotAtLevelOne()
        {
            Assert.Equal(new[] { "page: /MainPage.xaml", "pivot: timer" }, Phone.Show().Take(2));
            Assert.Equal("1", Shown("lblBlindLevel"));
            Assert.Equal("enabled disabled disabled", AppBar);
        }
    }
}
