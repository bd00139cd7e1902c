using System;

namespace MiviLin {
    public class Randompicker {
        Random randomno = new Random();
        // A whole number from 0 to Amount-1.
        public int Pick(int Amount) {
            return randomno.Next(Amount);
        }
        // A whole number from min up to max.
        public int Pick(int max, int min) {
            return randomno.Next(min, max + 1);
        }
    }
}
