/*
 * Plays Number Scene by answering its questions through standard input. Keyboard makes each line
 * read by the Guide's keyboard prompt signal Asked and block until the test types a line, while
 * Shown gathers what the prompt writes. Each test instance swaps Console.In and Console.Out for
 * these and restores them in Dispose, ending the keyboard first so a pending read returns null.
 * Begin reaches a level from the main menu and Play answers fifteen questions by a plan, checking
 * the score after each; the tests cover a full game and its high score, the pause and the trial's
 * stop, a pause after leaving Follow Me, and the answers built from a given list of numbers.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace MiviLin.Tests {
    // Standard input for the Guide's keyboard stand-in: each question waits for the test's line.
    class Keyboard : TextReader {
        /// <summary>
        /// Lines typed by the test, handed out one per read in the order typed.
        /// </summary>
        readonly BlockingCollection<string> lines = new BlockingCollection<string>();
        public readonly SemaphoreSlim Asked = new SemaphoreSlim(0);
        public readonly StringWriter Shown = new StringWriter();

        public override string ReadLine() {
            // Released before blocking, so Question returns as soon as the prompt starts reading,
            // before any answer is typed.
            Asked.Release();
            // Timeout -1 waits without limit; after End completes the queue and it is empty,
            // TryTake returns false and the read gives null, the end of input.
            return lines.TryTake(out string line, -1) ? line : null;
        }

        public void Type(string line) => lines.Add(line);

        // Waits for the next question and gives the text it was asked with.
        public string Question() {
            Assert.True(Asked.Wait(20000));
            // The prompt writes the title and then the description, so the last non-empty line is
            // the description; Trim drops a trailing carriage return.
            return Shown.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Last().Trim();
        }

        public void End() => lines.CompleteAdding();
    }

    public class NumberSceneTests : IDisposable {
        readonly Keyboard keyboard = new Keyboard();
        readonly TextReader stdin = Console.In;
        readonly TextWriter stdout = Console.Out;

        public NumberSceneTests() {
            Console.SetIn(keyboard);
            Console.SetOut(keyboard.Shown);
        }

        public void Dispose() {
            // Ending the keyboard first lets a read still waiting in the background return null
            // instead of blocking for good.
            keyboard.End();
            Console.SetIn(stdin);
            Console.SetOut(stdout);
        }

        // From the main menu to Number Scene at the level (1 to 3).
        static void Begin(GameHost host, int level) {
            host.Select(0);
            host.Select(2);
            Assert.Equal(11, host.Get<int>("MenuScreen"));
            host.Select(level - 1);
            Assert.Equal(13, host.Get<int>("Screen"));
            // interval14 is 60000 at level 1, 50000 at level 2 and 40000 at level 3, and ntimer
            // starts between 1 and 60, 50 or 40.
            Assert.Equal((70 - 10 * level) * 1000, host.Get<float>("interval14"));
            Assert.InRange(host.Get<int>("ntimer"), 1, 70 - 10 * level);
        }

        // Plays three rounds, answering each question as the plan says (r right, w wrong, e
        // empty), and checks the score and the feedback that each next question carries.
        void Play(GameHost host, string plan) {
            var feedback = host.Get<string[]>("nfeedback");
            var questions = host.Get<string[]>("nquestion");
            int level = host.Get<int>("Levels"), score = 0;
            // Fifteen questions make three rounds of five.
            for (int q = 0; q < 15; q++) {
                string asked = keyboard.Question();
                Assert.True(host.Get<bool>("nproc"));
                int ncq = host.Get<int>("ncq");
                // The first question of a round is bare; each later one starts with feedback on
                // the previous answer, taken from feedback[5..9] after a right answer and
                // feedback[0..4] after a wrong or empty one.
                if (q % 5 == 0) {
                    Assert.Equal(questions[ncq], asked);
                }
                else {
                    int from = plan[q - 1] == 'r' ? 5 : 0;
                    Assert.Contains(asked, Enumerable.Range(from, 5).Select(f => feedback[f] + ", " + questions[ncq]));
                }
                if (q == 14) host.Game.Speed = 4;
                string right = host.Get<string[]>("nanswer")[ncq];
                // A wrong answer is the right one with 1 appended, which changes the number; wrong
                // and empty answers add nothing to the expected score.
                keyboard.Type(plan[q] == 'r' ? right : plan[q] == 'w' ? right + "1" : "");
                // Each right answer is worth 50 times the level: seven r at level 2 give 700.
                if (plan[q] == 'r') score += 50 * level;
                host.WaitFor(() => host.Get<int>("nscore") == score);
            }
        }

        [Fact]
        public void AGameOfThreeRoundsScoresTheRightAnswersAndKeepsTheHighScore() {
            using (var host = new GameHost(20, false)) {
                host.ToMainMenu();
                host.Game.Speed = 40;
                Begin(host, 2);
                // The first question is read only once t1c2 and nproc are both false.
                host.WaitFor(() => !host.Get<bool>("t1c2") && !host.Get<bool>("nproc"));
                Play(host, "rweerrrwrerreww");
                host.WaitFor(() => host.Get<int>("Screen") == 14);
                Assert.Equal(700, host.Get<int>("nscore"));
                // 700 is the new level-2 high score in nhs[1], and the game then moves to screen 2
                // with menu 12.
                Assert.True(host.Get<bool>("nishs"));
                Assert.Equal(700, host.Get<double[]>("nhs")[1]);
                host.WaitFor(() => host.Get<int>("Screen") == 2 && host.Get<int>("MenuScreen") == 12);

                host.Game.Speed = 40;
                host.Select(0);
                host.Select(2);
                Assert.Equal(13, host.Get<int>("Screen"));
                // On this second game interval14 is 40000, not the 50000 Begin checked for the
                // first.
                Assert.Equal(40000, host.Get<float>("interval14"));
                // Fifteen empty answers keep the score at 0 and set no high score.
                Play(host, "eeeeeeeeeeeeeee");
                host.WaitFor(() => host.Get<int>("Screen") == 14);
                Assert.Equal(0, host.Get<int>("nscore"));
                Assert.False(host.Get<bool>("nishs"));
            }
        }

        [Fact]
        public void StartPausesTheTimersAndTheTrialStopsBeforeTheThirdRound() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                Begin(host, 1);
                host.WaitFor(() => !host.Get<bool>("t1c2") && host.Get<bool>("timeron14"));
                // Start stops both timers, so ntimer must not change over half a second; A
                // restarts them and ntimer falls again.
                host.Press("Start");
                Assert.Equal(2, host.Get<int>("Screen"));
                Assert.Equal(14, host.Get<int>("MenuScreen"));
                Assert.False(host.Get<bool>("timeron14") || host.Get<bool>("timeron17"));
                int left = host.Get<int>("ntimer");
                Thread.Sleep(500);
                Assert.Equal(left, host.Get<int>("ntimer"));
                host.Press("A");
                Assert.Equal(13, host.Get<int>("Screen"));
                Assert.True(host.Get<bool>("timeron14") && host.Get<bool>("timeron17"));
                host.WaitFor(() => host.Get<int>("ntimer") < left);

                // Ten empty answers finish two rounds; the trial then goes to screen 17 and asks
                // nothing more within half a second.
                for (int q = 0; q < 10; q++) {
                    keyboard.Question();
                    keyboard.Type("");
                }
                host.WaitFor(() => host.Get<int>("Screen") == 17);
                Thread.Sleep(500);
                Assert.False(keyboard.Asked.Wait(0));
            }
        }

        [Fact]
        public void AFollowMeGameLeftThroughItsPauseMenuLetsTheNextGamePause() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                // Starts Follow Me, pauses it once playback ends and leaves through the second
                // item of its pause menu; Start in Number Scene must then open menu 14.
                host.Select(0);
                host.Select(1);
                host.Select(0);
                Assert.Equal(11, host.Get<int>("Screen"));
                host.WaitFor(() => !host.Get<bool>("Inprog"));
                host.Press("Start");
                host.Select(1);
                Begin(host, 1);
                host.WaitFor(() => !host.Get<bool>("t1c2") && host.Get<bool>("timeron14"));
                host.Press("Start");
                Assert.Equal(14, host.Get<int>("MenuScreen"));
            }
        }

        [Fact]
        public void EachQuestionHasTheAnswerOfItsNumbers() {
            using (var host = new GameHost()) {
                // Once timer1 is above 0, the fifteen numbers are copied into numlist and answer()
                // is called directly to rebuild nanswer.
                host.WaitFor(() => host.Get<float>("timer1") > 0);
                int[] numbers = { 7, 2, 9, 45, 83, 20, 0, 5, 3, 15, 12, 20, 512, 999, 7 };
                numbers.CopyTo(host.Get<int[]>("numlist"), 0);
                host.Game.answer();
                // The first forty follow from each run of three numbers in turn: for 7, 2, 9 they
                // are the three numbers, then 2 and 9 as smallest and largest, 7 as their
                // difference, 11 as their sum and 18 as the total.
                string[] expected = {
                    "7", "2", "9", "2", "9", "7", "11", "18",
                    "45", "83", "20", "20", "83", "63", "103", "148",
                    "0", "5", "3", "0", "5", "5", "5", "8",
                    "15", "12", "20", "12", "20", "8", "32", "47",
                    "512", "999", "7", "7", "999", "992", "1006", "1518",
                    "512", "999", "7", "0", "999", "999", "999", "1511", "1006", "519" };
                Assert.Equal(expected, host.Get<string[]>("nanswer"));
            }
        }
    }
}
