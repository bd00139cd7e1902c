/*
 * Plays the Concentration card game through the virtual pad and reads Game1's private fields to
 * check it. Deal walks from the main menu to a deck, Pairs groups the dealt cards by front
 * texture, and MoveHandTo nudges the hand with the left stick until only the target card is tinted
 * Tomato; Turn then presses A. The tests play a level-one board to the end with a pause between,
 * show that a card left up on an abandoned board is not paired on the next one, and stop the trial
 * after eleven pairs.
 */
using System;
using System.Linq;
using System.Threading;
using Microsoft.Xna.Framework;
using Xunit;

namespace MiviLin.Tests {
    public class ConcentrationTests {
        // From the main menu to a Concentration deck of the level (1 to 3).
        internal static void Deal(GameHost host, int level) {
            // The first item of the main menu and then of the next menu lead to menu 1, where row
            // level - 1 deals the deck: level 1 picks row 0.
            host.Select(0);
            host.Select(0);
            Assert.Equal(1, host.Get<int>("MenuScreen"));
            host.Select(level - 1);
            Assert.Equal(5, host.Get<int>("Screen"));
            Assert.Equal(level, host.Get<int>("Levels"));
        }

        // The deck's pairs of card indices, every front exactly twice.
        static int[][] Pairs(GameHost host, int cards) {
            var deck = host.Get<Cards[]>("Deck");
            Assert.Equal(cards, deck.Length);
            // Cards are grouped by their Front texture; 12 cards must give 6 groups of exactly two
            // indices.
            var pairs = Enumerable.Range(0, cards).GroupBy(i => deck[i].Front).Select(g => g.ToArray()).ToArray();
            Assert.Equal(cards / 2, pairs.Length);
            Assert.All(pairs, p => Assert.Equal(2, p.Length));
            return pairs;
        }

        // Moves the hand with the left stick until the card is the one tinted under it.
        static void MoveHandTo(GameHost host, int card) {
            var deck = host.Get<Cards[]>("Deck");
            var box = deck[card].Box;
            var shade = host.Get<Color[]>("CShade");
            // CShade is fetched once and checked on each pass, so this waits on changes made
            // inside that array; after 60 nudges it gives up and the asserts below fail.
            for (int i = 0; i < 60 && shade[card] != Color.Tomato; i++) {
                // The aim point is 25 px right of and 37 px below the card's corner, inside its
                // box: a box at x 200 with Xx at 150 gives dx 75.
                int dx = box.X + 25 - host.Get<int>("Xx");
                int dy = box.Y + 37 - host.Get<int>("Yy");
                // Within 10 px on an axis the stick rests there; otherwise it pushes 0.4 toward
                // the aim, with y negated because the pad counts up as positive while dy grows
                // downward.
                VirtualPad.Stick(Math.Abs(dx) > 10 ? Math.Sign(dx) * 0.4f : 0, Math.Abs(dy) > 10 ? -Math.Sign(dy) * 0.4f : 0);
                // The push lasts twice the larger distance in ms, clamped to 20..300: dx 75 gives
                // 150 ms, dy 200 gives 300.
                Thread.Sleep(Math.Clamp(Math.Max(Math.Abs(dx), Math.Abs(dy)) * 2, 20, 300));
                VirtualPad.Stick(0, 0);
                Thread.Sleep(60);
            }
            Assert.Equal(Color.Tomato, shade[card]);
            // Only the first deck.Length shades are counted, and exactly one of them may be
            // Tomato.
            Assert.Equal(1, shade.Take(deck.Length).Count(c => c == Color.Tomato));
        }

        static void Turn(GameHost host, int card) {
            MoveHandTo(host, card);
            host.Press("A");
            Assert.True(host.Get<Cards[]>("Deck")[card].Fliped);
        }

        [Fact]
        public void ALevelOneBoardIsPlayedToTheEnd() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                Deal(host, 1);
                var pairs = Pairs(host, 12);
                var deck = host.Get<Cards[]>("Deck");

                int x = host.Get<int>("Xx");
                // A short push right must raise Xx before any card is aimed at.
                VirtualPad.Stick(0.4f, 0);
                Thread.Sleep(200);
                VirtualPad.Stick(0, 0);
                Assert.True(host.Get<int>("Xx") > x);

                // A pair that differs turns back down after about two seconds, also when the
                // second card is turned at second 58 of the clock.
                Turn(host, pairs[0][0]);
                MoveHandTo(host, pairs[1][0]);
                // The loop ends at second 58 or after 61 seconds, long enough for the clock to
                // pass through every second once.
                var wait = DateTime.Now.AddSeconds(61);
                while (DateTime.Now.Second != 58 && DateTime.Now < wait) Thread.Sleep(10);
                host.Press("A");
                Assert.True(deck[pairs[1][0]].Fliped);
                // The first card must still be up 300 ms later, and both must be down within 3 s.
                Thread.Sleep(300);
                Assert.True(deck[pairs[0][0]].Fliped);
                host.WaitFor(() => !deck[pairs[0][0]].Fliped && !deck[pairs[1][0]].Fliped, 3000);

                // Start on the board opens screen 10 with menu 7; A there brings back screen 5.
                host.Press("Start");
                Assert.Equal(10, host.Get<int>("Screen"));
                Assert.Equal(7, host.Get<int>("MenuScreen"));
                host.Press("A");
                Assert.Equal(5, host.Get<int>("Screen"));

                // The screen must still be 5 before each pair; after the sixth the game goes to
                // screen 6 with menu 2, whose first item leads to screen 2 and menu 1.
                foreach (var pair in pairs) {
                    Assert.Equal(5, host.Get<int>("Screen"));
                    Turn(host, pair[0]);
                    Turn(host, pair[1]);
                }
                Assert.All(deck, c => Assert.True(c.Fliped));
                Assert.Equal(6, host.Get<int>("Screen"));
                Assert.Equal(2, host.Get<int>("MenuScreen"));
                host.Select(0);
                Assert.Equal(2, host.Get<int>("Screen"));
                Assert.Equal(1, host.Get<int>("MenuScreen"));
            }
        }

        [Fact]
        public void EachLevelDealsItsCardsAndABoardLeftForTheMenuDoesNotCountInTheNext() {
            using (var host = new GameHost(20, false)) {
                host.ToMainMenu();
                Deal(host, 3);
                var pairs = Pairs(host, 30);
                Turn(host, pairs[0][0]);
                Turn(host, pairs[0][1]);
                Turn(host, pairs[1][0]);
                // Start leaves the level-3 board with one pair matched and pairs[1][0] up, and the
                // second item of the menu it opens returns to screen 1.
                host.Press("Start");
                host.Select(1);
                Assert.Equal(1, host.Get<int>("Screen"));

                // The card left up is not the first of a pair on the next board.
                Deal(host, 1);
                pairs = Pairs(host, 12);
                Turn(host, pairs[0][0]);
                // Three seconds is longer than the turn-back of a differing pair, so a card still
                // up with Waiting false shows it was not paired with the card left up before.
                Thread.Sleep(3000);
                Assert.True(host.Get<Cards[]>("Deck")[pairs[0][0]].Fliped);
                Assert.False(host.Get<bool>("Waiting"));
                Turn(host, pairs[0][1]);
                // Pair 0 is matched; pairs 1 to 5 finish the 12-card board.
                for (int p = 1; p < 6; p++) {
                    Assert.Equal(5, host.Get<int>("Screen"));
                    Turn(host, pairs[p][0]);
                    Turn(host, pairs[p][1]);
                }
                Assert.Equal(6, host.Get<int>("Screen"));

                // From screen 6 the first item leads back to menu 1, whose second row deals level
                // 2, and that deck must hold 20 cards.
                host.Select(0);
                host.Select(1);
                Pairs(host, 20);
            }
        }

        [Fact]
        public void TheTrialEndsAtTheEleventhPair() {
            using (var host = new GameHost(20)) {
                host.ToMainMenu();
                Deal(host, 3);
                var pairs = Pairs(host, 30);
                // In the trial, eleven pairs of the 30-card deck are matched; after the eleventh
                // the game must be on screen 17.
                for (int p = 0; p < 11; p++) {
                    Assert.Equal(5, host.Get<int>("Screen"));
                    Turn(host, pairs[p][0]);
                    Turn(host, pairs[p][1]);
                }
                // A on screen 17 returns to screen 1 with menu 18.
                Assert.Equal(17, host.Get<int>("Screen"));
                host.Press("A");
                Assert.Equal(1, host.Get<int>("Screen"));
                Assert.Equal(18, host.Get<int>("MenuScreen"));
            }
        }
    }
}
