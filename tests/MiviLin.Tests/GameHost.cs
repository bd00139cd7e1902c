using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiviLin.Tests {
    // Game1 as Program runs it, on a thread of its own; Speed runs its timers faster.
    public class TestGame : Game1 {
        public double Speed = 1;
        protected override void Update(GameTime gameTime) {
            base.Update(new GameTime(gameTime.TotalGameTime, TimeSpan.FromTicks((long)(gameTime.ElapsedGameTime.Ticks * Speed))));
        }
    }

    public class GameHost : IDisposable {
        // MonoGame takes the first thread that runs a game for its UI thread, so every game runs
        // on this one.
        static readonly BlockingCollection<Action> games = new BlockingCollection<Action>();
        static readonly Thread thread = new Thread(() => { foreach (var run in games.GetConsumingEnumerable()) run(); }) { IsBackground = true };
        static GameHost() {
            thread.Start();
        }

        public TestGame Game;
        readonly ManualResetEventSlim ended = new ManualResetEventSlim();

        // A test of the full game passes trial false; the unpaid trial comes back when it ends.
        public GameHost(double speed = 1, bool trial = true) {
            Guide.IsTrialMode = trial;
            var made = new ManualResetEventSlim();
            games.Add(() => {
                try {
                    using (Game = new TestGame { Speed = speed }) {
                        made.Set();
                        Game.Run();
                    }
                    // MonoGame keeps two things past a disposed game: the sound stays marked as
                    // started though it was shut down, and the old GL context waits to be deleted
                    // by the next game after SDL has closed its display. Reset both.
                    var state = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
                    state.SetValue(null, Enum.ToObject(state.FieldType, 0));
                    ((IList)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
                }
                finally {
                    ended.Set();
                }
            });
            made.Wait();
        }

        public bool Running => !ended.IsSet;

        public T Get<T>(string field) => (T)Field(field).GetValue(Game);

        public void Set(string field, object value) => Field(field).SetValue(Game, value);

        static FieldInfo Field(string name) => typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);

        // Waits until the condition holds, then asserts it.
        public void WaitFor(Func<bool> condition, int ms = 15000) {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!condition() && DateTime.Now < end) Thread.Sleep(20);
            Assert.True(condition());
        }

        // Attaches the virtual pad and gives the game a few frames to see it.
        public void AttachPad() {
            VirtualPad.Attach();
            Thread.Sleep(500);
        }

        // From the splash through the title screen to the main menu.
        public void ToMainMenu() {
            WaitFor(() => Get<int>("Screen") == 0);
            AttachPad();
            Press("Start");
            Assert.Equal(1, Get<int>("Screen"));
        }

        // Moves the selection of the menu on screen down to item, then presses A.
        public void Select(int item) {
            var menu = Get<TorlaVio_BasicMenu1[]>("Menu")[Get<int>("MenuScreen")];
            for (int i = 0; i < 10 && menu.curMenuItem != item; i++) Press("Down");
            Assert.Equal(item, menu.curMenuItem);
            Press("A");
        }

        // Holds a button long enough for a few frames, then lets it go; times over.
        public void Press(string button, int times = 1) {
            for (int i = 0; i < times; i++) {
                VirtualPad.Press(button);
                Thread.Sleep(150);
                VirtualPad.Release(button);
                Thread.Sleep(150);
            }
        }

        public void Dispose() {
            if (Running) Game.Exit();
            ended.Wait(10000);
            Guide.IsTrialMode = true;
        }
    }
}
