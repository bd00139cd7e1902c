// A stand-in for the Xbox Live services' component: a plain GameComponent.
namespace Microsoft.Xna.Framework.GamerServices {
    public class GamerServicesComponent : GameComponent {
        public GamerServicesComponent(Game game) : base(game) {
        }
    }
}
