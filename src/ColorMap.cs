/*
 * Turns a ColorID into a Unity Color as an extension method, using two blended colors and falling
 * back to white for any value that has no case.
 */
using UnityEngine;

namespace Game
{
    public static class ColorMap
    {
        public static Color Map(this ColorID id)
        {
            switch (id)
            {
                case ColorID.Red:
                    return Color.red;
                case ColorID.Green:
                    return Color.green;
                case ColorID.Blue:
                    return Color.blue;
                case ColorID.Yellow:
                    return Color.yellow;
                case ColorID.Purple:
                    // Color arithmetic covers all four channels, so this gives RGB (0.6, 0, 0.6)
                    // with alpha 0.6 + 0.6 = 1.2, unclamped.
                    return Color.blue * 0.6f + Color.red * 0.6f;
                case ColorID.Orange:
                    // Gives RGB (1, 0.5, 0) with alpha 1 + 0.5 = 1.5.
                    return Color.red + Color.green * 0.5f;
                default:
                    return Color.white;
            }
        }
    }
}
