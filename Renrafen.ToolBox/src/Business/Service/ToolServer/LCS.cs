/*
 * Finds a longest common subsequence of two strings (its characters need not be adjacent) with a
 * dynamic-programming table, then walks back through the table to rebuild it. It also reports
 * similarity as 2 × subsequence length / (sum of both lengths). Initial loads the inputs into
 * instance arrays, and each GetLCS call overwrites them.
 */
using System;

namespace Renrafen.ToolBox.Business.Service.ToolServer
{
    class LCS
    {
        private char[] _charArrayX = null;
        private char[] _charArrayY = null;
       
        public LCS()
        {
        }

        /// <summary>
        /// Stores each string 1-based behind a padding character at index 0, so table index i
        /// refers directly to the i-th character.
        /// </summary>
        private void Initial(string sa, string sb)
        {
            if (null == sa) { sa = string.Empty; }
            if (null == sb) { sb = string.Empty; }
            _charArrayX = new char[sa.Length + 1];
            _charArrayX[0] = ' ';
            for (int i = 0; i < sa.Length; i++)
            {
                _charArrayX[i + 1] = sa[i];
            }
            _charArrayY = new char[sb.Length + 1];
            _charArrayY[0] = ' ';
            for (int i = 0; i < sb.Length; i++)
            {
                _charArrayY[i + 1] = sb[i];
            }
        }
        /// <summary>
        /// 求两个字符串的公共子串
        /// </summary>
        /// <param name="sa"></param>
        /// <param name="sb"></param>
        /// <param name="similar">相似度</param>
        /// <returns>公共子串</returns>
        public string GetLCS(string sa, string sb,out double similar, bool isCaseSensitive)
        {
            similar = 0;
            // Two empty inputs give similarity 1.0. One empty input, or either input longer than
            // 100 characters, gives 0 and an empty result without building the table.
            if (string.IsNullOrEmpty(sa) && string.IsNullOrEmpty(sb))
            {
                similar = 1.0;
                return string.Empty;
            }
            else if (string.IsNullOrEmpty(sa) || string.IsNullOrEmpty(sb))
            {
                similar = 0;
                return string.Empty;
            }
            else if (sa.Length > 100 || sb.Length > 100)
            {
                similar = 0;
                return string.Empty;
            }

            string strX = isCaseSensitive ? sa : sa.ToLower(),
            strY = isCaseSensitive ? sb : sb.ToLower();
            
            Initial(strX, strY);

            // d[i,j] holds the LCS length of the first i characters of X and the first j of Y; row
            // 0 and column 0 stay zero as the base case.
            int[,] d = new int[_charArrayX.Length + 1, _charArrayY.Length + 1];
            for (int i = 1; i < _charArrayX.Length; i++)
            {
                for (int j = 1; j < _charArrayY.Length; j++)
                {
                    if (_charArrayX[i] == _charArrayY[j])
                    {
                        d[i, j] = d[i - 1, j - 1] + 1;
                    }
                    else
                    {
                        d[i, j] = Max(d[i - 1, j], d[i, j - 1]);
                    }
                }
            }
            string sTemp = "";
            int m = _charArrayX.Length - 1, n = _charArrayY.Length - 1;
            // Walks back from the bottom-right cell, adding a character on each match and
            // otherwise stepping toward the larger neighbour, preferring n on ties; "abc" vs "ac"
            // yields "ac".
            while (m >= 1 && n >= 1)
            {
                if (_charArrayX[m] == _charArrayY[n])
                {
                    sTemp = _charArrayX[m] + sTemp;
                    m--; n--;
                }
                else
                {
                    if (d[m - 1, n] > d[m, n - 1]) m--;
                    else n--;
                }
            }
            // For "abc" and "ac" this gives 2 × 2 / (3 + 2) = 0.8.
            similar = 2.0 * sTemp.Length / (strX.Length + strY.Length);
            return sTemp;
        }
        private int Max(int m, int n)
        {
            return m > n ? m : n;
        }
       
    }
}
