using UnityEngine;

namespace Bravivio
{
    /// <summary>
    /// General Utils
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Gets the number of levels.
        /// </summary>
        /// <returns>The number levels.</returns>
        /// <param name="world">World.</param>
        /// <param name="subWorld">Sub world.</param>
        public static int GetNumLevels(int world, int subWorld)
        {
            // Every asset under the path counts, whatever its type, so a stray non-level file in
            // the folder inflates the count. A missing folder gives zero rather than an error.
            Object[] objArr = Resources.LoadAll ("World_" + world + "/SubWorld_" + subWorld);
            
            return objArr.Length;
        }


        /// <summary>
        /// Replaces the target with replace
        /// </summary>
        /// <returns>The string with all instances of target replaced with replace.</returns>
        /// <param name="input">Input.</param>
        /// <param name="target">Target.</param>
        /// <param name="replace">Replace.</param>
        private static string ReplaceAll(string input, char target, char replace)
        {
            string retStr = string.Empty;

            // Concatenating inside the loop builds a new string each step, so cost grows with the
            // square of the input length. An empty input returns an empty string.
            for (int i = 0; i < input.Length; i++)
            {
                if (input[i] == target)
                {
                    retStr += replace;
                }
                else
                {
                    retStr += input[i];
                }
            }
            return retStr;
        }
    }
}
