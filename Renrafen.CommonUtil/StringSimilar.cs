using System;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 字符串相似度
    /// </summary>
    public static class StringSimilar
    {
        /// <summary>
        /// Damerau-Levenshtein 编辑距离；score 为 0 到 1 的相似度（1 - 距离/较长串长度）
        /// </summary>
        public static int DamerauLevenshteinDistance(string str1, string str2, out double score, bool isCaseSensitive)
        {
            string a = str1 ?? string.Empty;
            string b = str2 ?? string.Empty;
            if (!isCaseSensitive)
            {
                a = a.ToLowerInvariant();
                b = b.ToLowerInvariant();
            }
            int[,] d = new int[a.Length + 1, b.Length + 1];
            for (int i = 0; i <= a.Length; i++) d[i, 0] = i;
            for (int j = 0; j <= b.Length; j++) d[0, j] = j;
            for (int i = 1; i <= a.Length; i++)
            {
                for (int j = 1; j <= b.Length; j++)
                {
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                    if (i > 1 && j > 1 && a[i - 1] == b[j - 2] && a[i - 2] == b[j - 1])
                    {
                        d[i, j] = Math.Min(d[i, j], d[i - 2, j - 2] + cost);
                    }
                }
            }
            int distance = d[a.Length, b.Length];
            int max = Math.Max(a.Length, b.Length);
            score = max == 0 ? 1 : 1 - (double)distance / max;
            return distance;
        }
    }
}
