// A stand-in for the Xbox Live services (Guide): the game is always the unpaid trial, nobody can
// sign in or reach the store, and the on-screen keyboard is a prompt on the console.
using System;
using System.Threading.Tasks;

namespace Microsoft.Xna.Framework.GamerServices {
    public static class Guide {
        static Task<String> keyboard;

        // Answers true: the game is unpaid. Only a test's own call sets it.
        public static bool IsTrialMode { get; set; } = true;

        // True while a keyboard request is open.
        public static bool IsVisible {
            get { return keyboard != null && !keyboard.IsCompleted; }
        }

        public static void ShowSignIn(int paneCount, bool onlineOnly) {
            Console.WriteLine("Sign-in is not available here.");
        }

        public static void ShowMarketplace(PlayerIndex player) {
            Console.WriteLine("The store is not available here.");
        }

        // Writes the title and the description, then reads one line from standard input in the
        // background; the result completes when the line has been read.
        public static IAsyncResult BeginShowKeyboardInput(PlayerIndex player, String title, String description, String defaultText, AsyncCallback callback, Object state) {
            Console.WriteLine(title);
            Console.WriteLine(description);
            keyboard = Task.Factory.StartNew(s => Console.In.ReadLine(), state);
            if (callback != null) keyboard.ContinueWith(t => callback(t));
            return keyboard;
        }

        // The line that was typed, or null at the end of the input.
        public static String EndShowKeyboardInput(IAsyncResult result) {
            return ((Task<String>)result).Result;
        }
    }
}
