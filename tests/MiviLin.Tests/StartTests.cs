/*
 * Waits until timer1 is positive, then checks that Screen is 100 and still 100 after 4.5 seconds.
 * It must turn to 0 within the next 4 seconds. From the menu, Down then A opens Screen 7, and B
 * returns to Screen 1 with MenuScreen 18.
 */
using Xunit;

namespace MiviLin.Tests {
    public class StartTests {
        [Fact]
        public void SplashGivesWayToTheTitleScreenWhoseStartOpensTheMenuAndHelp() {
            using (var host = new GameHost()) {
                host.WaitFor(() => host.Get<float>("timer1") > 0);
                Assert.Equal(100, host.Get<int>("Screen"));
                System.Threading.Thread.Sleep(4500);
                Assert.Equal(100, host.Get<int>("Screen"));
                host.WaitFor(() => host.Get<int>("Screen") == 0, 4000);

                host.ToMainMenu();
                Assert.Equal(18, host.Get<int>("MenuScreen"));
                host.Press("Down");
                host.Press("A");
                Assert.Equal(7, host.Get<int>("Screen"));
                host.Press("B");
                Assert.Equal(1, host.Get<int>("Screen"));
                Assert.Equal(18, host.Get<int>("MenuScreen"));
            }
        }
    }
}
