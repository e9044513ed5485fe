/*
 * Exposes one mutable static color, LemonChiffon, under the name GoldenImage.
 */
namespace TalvoTro.DataStructures
{
    using System.Drawing;

    public class Colors
    {
        public static Color GoldenImage = Color.LemonChiffon;

        public Colors()
        {
        }
    }
}
