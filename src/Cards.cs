/*
 * One card: back and front textures, a 100 by 125 box placed at (x, y), and Alive and Fliped flags
 * starting true and false.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MiviLin {
    public class Cards {
        public Texture2D Back;
        public Texture2D Front;
        public Rectangle Box;
        public Boolean Alive = true;
        public Boolean Fliped = false;
        public Cards(Texture2D back, int x, int y) {
            Back = back;
            Box = new Rectangle(x, y, 100, 125);
        }
    }
}
