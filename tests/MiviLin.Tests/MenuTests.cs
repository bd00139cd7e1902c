/*
 * Checks the main menu's purchase, Back and quit paths in the trial, and its quit path in the full
 * game. The trial test captures standard output to see the message that Guide.ShowSignIn writes,
 * and puts the old writer back in finally so later tests write to the real console.
 */
using System;
using System.IO;
using Xunit;

namespace MiviLin.Tests {
    public class MenuTests {
        [Fact]
        public void InTheTrialPurchaseAndBackAskForSignInAndQuitAsksFirst() {
            var console = new StringWriter();
            var before = Console.Out;
            Console.SetOut(console);
            try {
                using (var host = new GameHost(10)) {
                    host.ToMainMenu();
                    // In the trial the main menu is menu 18; in the full game below it is menu 0.
                    Assert.Equal(18, host.Get<int>("MenuScreen"));
                    // The item four rows down calls for sign-in, and the screen and menu must stay
                    // as they were.
                    host.Press("Down", 4);
                    host.Press("A");
                    Assert.Contains("Sign-in is not available here.", console.ToString());
                    Assert.Equal(1, host.Get<int>("Screen"));
                    Assert.Equal(18, host.Get<int>("MenuScreen"));

                    // Cleared so the next Contains sees only what Back writes.
                    console.GetStringBuilder().Clear();
                    host.Press("Back");
                    Assert.Contains("Sign-in is not available here.", console.ToString());
                    Assert.Equal(1, host.Get<int>("Screen"));

                    // The next item opens screen 16, whose first item returns to the main menu;
                    // choosing that item again and then the second item of screen 16 ends the
                    // game, so Running turns false.
                    host.Press("Down");
                    host.Press("A");
                    Assert.Equal(16, host.Get<int>("Screen"));
                    host.Press("A");
                    Assert.Equal(1, host.Get<int>("Screen"));
                    Assert.Equal(18, host.Get<int>("MenuScreen"));

                    host.Press("A");
                    Assert.Equal(16, host.Get<int>("Screen"));
                    host.Press("Down");
                    host.Press("A");
                    host.WaitFor(() => !host.Running, 5000);
                }
            }
            finally {
                Console.SetOut(before);
            }
        }

        [Fact]
        public void InTheFullGameQuitAsksFirst() {
            using (var host = new GameHost(10, false)) {
                host.ToMainMenu();
                Assert.Equal(0, host.Get<int>("MenuScreen"));
                // In the full game the item four rows down asks first, on screen 16.
                host.Press("Down", 4);
                host.Press("A");
                Assert.Equal(16, host.Get<int>("Screen"));
            }
        }
    }
}
