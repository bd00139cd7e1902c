/*
 * Polls help (Screen 7) for 7.5 seconds, noting each new helpc value and when it appeared. The
 * pages must advance by one modulo 3, about three seconds apart. It then opens Screen 8 from menu
 * entry 3, where each A press moves swap through 1, 2, 0. B from either screen returns to Screen 1
 * with MenuScreen 18.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Xunit;

namespace MiviLin.Tests {
    public class PagesTests {
        [Fact]
        public void HelpRotatesEveryThreeSecondsAndCreditsTurnWithA() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                host.Game.Speed = 1;
                host.Select(1);
                Assert.Equal(7, host.Get<int>("Screen"));
                var pages = new List<int> { host.Get<int>("helpc") };
                var turned = new List<DateTime>();
                var end = DateTime.Now.AddSeconds(7.5);
                while (DateTime.Now < end) {
                    int page = host.Get<int>("helpc");
                    if (page != pages[pages.Count - 1]) {
                        pages.Add(page);
                        turned.Add(DateTime.Now);
                    }
                    Thread.Sleep(10);
                }
                // At about three seconds a page, 7.5 seconds gives two or three turns, so three or
                // four pages counting the first. Only the first gap is timed, and it must fall
                // between 2700 and 3300 ms.
                Assert.InRange(pages.Count, 3, 4);
                for (int i = 1; i < pages.Count; i++) Assert.Equal((pages[i - 1] + 1) % 3, pages[i]);
                Assert.InRange((turned[1] - turned[0]).TotalMilliseconds, 2700, 3300);
                host.Press("B");
                Assert.Equal(1, host.Get<int>("Screen"));
                Assert.Equal(18, host.Get<int>("MenuScreen"));

                host.Select(3);
                Assert.Equal(8, host.Get<int>("Screen"));
                foreach (int page in new[] { 1, 2, 0 }) {
                    host.Press("A");
                    Assert.Equal(page, host.Get<int>("swap"));
                }
                host.Press("B");
                Assert.Equal(1, host.Get<int>("Screen"));
                Assert.Equal(18, host.Get<int>("MenuScreen"));
            }
        }
    }
}
