using System;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using MiviLin;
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
        public TestGame Game;
        readonly Thread thread;

        public GameHost(double speed = 1) {
            var made = new ManualResetEventSlim();
            thread = new Thread(() => {
                using (Game = new TestGame { Speed = speed }) {
                    made.Set();
                    Game.Run();
                }
            });
            thread.Start();
            made.Wait();
        }

        public bool Running => thread.IsAlive;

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

        // Holds a button long enough for a few frames, then lets it go.
        public void Press(string button, int ms = 150) {
            VirtualPad.Press(button);
            Thread.Sleep(ms);
            VirtualPad.Release(button);
            Thread.Sleep(150);
        }

        public void Dispose() {
            if (Running) Game.Exit();
            thread.Join(10000);
        }
    }
}
