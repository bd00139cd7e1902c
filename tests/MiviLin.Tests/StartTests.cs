using Xunit;

namespace MiviLin.Tests {
    public class StartTests {
        [Fact]
        public void SplashGivesWayToTheTitleScreenAfterSixSeconds() {
            using (var host = new GameHost()) {
                host.WaitFor(() => host.Get<float>("timer1") > 0);
                Assert.Equal(100, host.Get<int>("Screen"));
                System.Threading.Thread.Sleep(4500);
                Assert.Equal(100, host.Get<int>("Screen"));
                host.WaitFor(() => host.Get<int>("Screen") == 0, 4000);
            }
        }
    }
}
