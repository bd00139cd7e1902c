/*
 * Keeps text items, each at a position the caller gives, and the index of the selected one.
 * selectNext and selectPrev move that index and wrap at either end, update turns total game time
 * into a pulsing scale, and Draw shows the selected item in its colour at that scale and every
 * other item plain.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MiviLin {
    public class TorlaVio_BasicMenu1 {
        Color selected;
        Color normal;
        SpriteFont font;
        /// <summary>
        /// Kept in step with positions: addMenuItem appends to both, so index i names the same item
        /// in each.
        /// </summary>
        List<String> items = new List<String>();
        List<Vector2> positions = new List<Vector2>();
        float scale = 1f;
        public int curMenuItem = 0;
        public TorlaVio_BasicMenu1(Color selected, Color normal, SpriteFont font) {
            this.selected = selected;
            this.normal = normal;
            this.font = font;
        }
        public void addMenuItem(String text, Vector2 position) {
            items.Add(text);
            positions.Add(position);
        }
        public void selectNext() {
            curMenuItem++;
            if (curMenuItem >= items.Count) curMenuItem = 0;
        }
        public void selectPrev() {
            curMenuItem--;
            // With no items this leaves -1, which Draw matches to no item.
            if (curMenuItem < 0) curMenuItem = items.Count - 1;
        }
        // The selected item's size pulses gently, one beat a second.
        public void update(GameTime gameTime) {
            // The angle grows by 2π each second: at 0.25 s the sine is 1 and scale is 1.08, at
            // 0.75 s it is 0.92.
            scale = 1f + 0.08f * (float)Math.Sin(gameTime.TotalGameTime.TotalSeconds * Math.PI * 2);
        }
        // Drawn inside the caller's Begin and End.
        public void Draw(SpriteBatch spriteBatch) {
            for (int i = 0; i < items.Count; i++) {
                if (i == curMenuItem) {
                    // The origin is zero, so the text grows right and down from its position.
                    spriteBatch.DrawString(font, items[i], positions[i], selected, 0f, Vector2.Zero, scale, SpriteEffects.None, 0f);
                }
                else {
                    spriteBatch.DrawString(font, items[i], positions[i], normal);
                }
            }
        }
    }
}
