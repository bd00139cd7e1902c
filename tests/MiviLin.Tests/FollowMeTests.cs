/*
 * Plays Follow Me, where the game lights a sequence of colours and the player repeats it with the
 * Y, B, A and X buttons. Start goes from the main menu to the chosen level, setting Game.Speed on
 * the way, and Repeat waits for playback to end (Inprog false) before pressing the buttons for
 * colors[0] through colors[Patsize]. The tests check the countdown, the lit order, the score, the
 * pause menu and a wrong button at level 1, the trial's stop at seven colours, and in the full
 * game the added colours and a run of one hundred.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Xunit;

namespace MiviLin.Tests {
    public class FollowMeTests {
        // The button of each colour: yellow, red, green, blue.
        static readonly string[] Colour = { "Y", "B", "A", "X" };

        static GameHost Start(double speed, int level, bool trial = true) {
            var host = new GameHost(20, trial);
            host.ToMainMenu();
            // A, Down and A reach menu 9; Down pressed level - 1 times then picks the level's row.
            host.Press("A");
            host.Press("Down");
            host.Press("A");
            Assert.Equal(9, host.Get<int>("MenuScreen"));
            // Speed scales the elapsed time each Update sees, so the level starts already running
            // at this speed.
            host.Game.Speed = speed;
            host.Press("Down", level - 1);
            host.Press("A");
            Assert.Equal(11, host.Get<int>("Screen"));
            Assert.Equal(level, host.Get<int>("Levels"));
            return host;
        }

        // Waits for the playback to end, then repeats the whole sequence.
        static void Repeat(GameHost host) {
            host.WaitFor(() => !host.Get<bool>("Inprog"));
            int[] colors = host.Get<int[]>("colors");
            int last = host.Get<int>("Patsize");
            // Patsize is the index of the last colour, so Patsize + 1 buttons are pressed: with
            // Patsize 2, colors[0], colors[1] and colors[2].
            for (int i = 0; i <= last; i++) host.Press(Colour[colors[i]]);
        }

        [Fact]
        public void ALevelOneGameCountsDownPlaysTakesTheRepeatPausesAndEndsOnAWrongButton() {
            using (var host = Start(1, 1)) {
                // The countdown texts must show in t1b in this order.
                host.WaitFor(() => host.Get<bool>("t1c") && host.Get<string>("t1b") == "GET READY...");
                host.WaitFor(() => host.Get<string>("t1b") == "GET SET...");
                var lit = new List<int>();
                bool[] butVis = host.Get<bool[]>("butVis");
                bool was = false;
                var end = DateTime.Now.AddSeconds(15);
                // Polls every 5 ms for up to 15 s, recording the first lit index of butVis each
                // time a light comes on after none, while playback runs or nothing has lit yet.
                while (DateTime.Now < end && (host.Get<bool>("Inprog") || lit.Count == 0)) {
                    int on = Array.IndexOf(butVis, true);
                    if (on >= 0 && !was) lit.Add(on);
                    was = on >= 0;
                    Thread.Sleep(5);
                }
                int[] colors = host.Get<int[]>("colors");
                // A level-one sequence opens with three colours, and they must light in the order
                // of colors.
                Assert.Equal(colors.Take(3), lit);

                Repeat(host);
                // Repeating those three scores 150, grows Patsize to 3, and starts playback again.
                Assert.Equal(150, host.Get<int>("score"));
                Assert.Equal(3, host.Get<int>("Patsize"));
                Assert.True(host.Get<bool>("Inprog"));

                host.WaitFor(() => !host.Get<bool>("Inprog"));
                // Start while the player repeats opens screen 2 with menu 13; A resumes on screen
                // 11.
                host.Press("Start");
                Assert.Equal(2, host.Get<int>("Screen"));
                Assert.Equal(13, host.Get<int>("MenuScreen"));
                host.Press("A");
                Assert.Equal(11, host.Get<int>("Screen"));

                host.WaitFor(() => !host.Get<bool>("Inprog"));
                // (colors[0] + 1) % 4 is never the first colour, so the first press is wrong:
                // colour 3 gives Colour[0], Y.
                host.Press(Colour[(colors[0] + 1) % 4]);
                // A wrong button ends on screen 12, stores 150 in hs[1] at level 1, and within 7 s
                // moves to screen 2 with menu 10.
                Assert.Equal(12, host.Get<int>("Screen"));
                Assert.True(host.Get<bool>("ishs"));
                Assert.Equal(150, host.Get<double[]>("hs")[1]);
                host.WaitFor(() => host.Get<int>("Screen") == 2 && host.Get<int>("MenuScreen") == 10, 7000);
            }
        }

        [Fact]
        public void TheTrialStopsWhenTheSequenceReachesSevenColours() {
            using (var host = Start(20, 3)) {
                // Four repeats at level 3 grow the sequence from three colours to seven, after
                // which the trial goes to screen 17 with Patsize 6.
                for (int n = 3; n < 7; n++) {
                    Assert.Equal(11, host.Get<int>("Screen"));
                    Repeat(host);
                }
                host.WaitFor(() => host.Get<int>("Screen") == 17);
                Assert.Equal(6, host.Get<int>("Patsize"));
            }
        }

        [Fact]
        public void InTheFullGameAddedColoursTakeAllFourAndARunPastOneHundredIsWon() {
            using (var host = Start(20, 3, false)) {
                int[] colors = host.Get<int[]>("colors");
                // The player has repeated all but the last colour; its button adds one more.
                for (int n = 0; n < 30; n++) {
                    host.WaitFor(() => !host.Get<bool>("Inprog"));
                    int last = host.Get<int>("Patsize");
                    // Setting Curpic to Patsize skips the earlier colours, so one press completes
                    // each round and 30 rounds grow Patsize by 30.
                    host.Set("Curpic", last);
                    host.Press(Colour[colors[last]]);
                    Assert.Equal(last + 1, host.Get<int>("Patsize"));
                }
                // Some of the 30 added colours must be 3, and all of the first 33 must lie in
                // 0..3.
                Assert.Contains(3, colors.Skip(3).Take(30));
                Assert.All(colors.Take(33), c => Assert.InRange(c, 0, 3));

                host.WaitFor(() => !host.Get<bool>("Inprog"));
                // With Patsize and Curpic at 99 the player is on the last colour of a 100-colour
                // sequence; pressing it must end on screen 12 with hs[3] equal to the score read
                // before the press.
                host.Game.Speed = 2;
                host.Set("Patsize", 99);
                host.Set("Curpic", 99);
                int score = host.Get<int>("score");
                host.Press(Colour[colors[99]]);
                Assert.Equal(12, host.Get<int>("Screen"));
                Assert.True(host.Get<bool>("ishs"));
                Assert.Equal(score, host.Get<double[]>("hs")[3]);
                host.WaitFor(() => host.Get<int>("Screen") == 2 && host.Get<int>("MenuScreen") == 10);
            }
        }
    }
}
