/*
 * For each speed from 1 to 3, picks that setting through menu entry 2 (Screen 9, then back to 1)
 * and deals a game. It then holds the stick and checks that the smallest change seen in Xx equals
 * 15 times the speed. Each round ends with Start and menu entry 1 before the next pick.
 */
using System;
using System.Threading;
using Xunit;

namespace MiviLin.Tests {
    public class OptionsTests {
        [Fact]
        public void CursorSpeedSetsHowFarOnePushMovesTheHand() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                for (int speed = 1; speed <= 3; speed++) {
                    host.Select(2);
                    Assert.Equal(9, host.Get<int>("Screen"));
                    host.Select(speed - 1);
                    Assert.Equal(1, host.Get<int>("Screen"));
                    ConcentrationTests.Deal(host, 1);

                    // A full push moves the hand by a step a frame: the smallest move seen.
                    int side = speed == 2 ? -1 : 1;
                    // step starts at int.MaxValue, so the first change always lowers it. If Xx
                    // never moves, step stays there and the assertion fails. For example, speed 2
                    // pushes the negative way and expects 30.
                    int x = host.Get<int>("Xx"), step = int.MaxValue;
                    VirtualPad.Stick(side, 0);
                    var end = DateTime.Now.AddMilliseconds(150);
                    while (DateTime.Now < end) {
                        int now = host.Get<int>("Xx");
                        if (now != x) step = Math.Min(step, Math.Abs(now - x));
                        x = now;
                    }
                    VirtualPad.Stick(0, 0);
                    Assert.Equal(15 * speed, step);

                    host.Press("Start");
                    host.Select(1);
                }
            }
        }
    }
}
