using System.Globalization;
using System.Text.RegularExpressions;

namespace Data
{
    public static class Utils
    {
        private static readonly string[] Suffixes = { "", "K", "M", "B", "T" };

        /// <summary>
        /// Short form of a big number with at most one decimal: 1500 gives "1.5K", 2000000 gives "2M".
        /// </summary>
        public static string BigNumberFormat(double number)
        {
            var index = 0;
            while (number >= 1000 && index < Suffixes.Length - 1)
            {
                number /= 1000;
                index++;
            }

            return (System.Math.Floor(number * 10) / 10).ToString("0.#", CultureInfo.InvariantCulture) + Suffixes[index];
        }

        /// <summary>
        /// The id that every tile shares, or -1 when they differ.
        /// </summary>
        public static int GetSameId(TileMap[] tileMaps)
        {
            foreach (var tileMap in tileMaps)
            {
                if (tileMap.id != tileMaps[0].id)
                    return -1;
            }

            return tileMaps[0].id;
        }

        /// <summary>
        /// The number inside a level name ("Level 12" gives 12), or -1 when it holds none.
        /// </summary>
        public static int ExtractInt(string text)
        {
            var match = Regex.Match(text, @"\d+");
            return match.Success ? int.Parse(match.Value, CultureInfo.InvariantCulture) : -1;
        }
    }
}
