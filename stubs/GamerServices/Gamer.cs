// A stand-in for the Xbox Live services (gamers and their presence): nobody is ever signed in.
using System;

namespace Microsoft.Xna.Framework.GamerServices {
    public enum GamerPresenceMode {
        AtMenu,
        InGameStore,
        DifficultyEasy,
        DifficultyMedium,
        DifficultyHard
    }

    public class GamerPresence {
        public GamerPresenceMode PresenceMode { get; set; }
    }

    public class GamerPrivileges {
        public bool AllowPurchaseContent { get; }
    }

    public class Gamer {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamer : Gamer {
        public bool IsSignedInToLive { get; }
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();
        public GamerPresence Presence { get; } = new GamerPresence();
    }

    public class SignedInGamerCollection {
        // Nobody is signed in on any pad.
        public SignedInGamer this[PlayerIndex index] {
            get { return null; }
        }
    }
}
