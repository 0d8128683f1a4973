using System;
using System.Linq;
using System.Text;

namespace Renrafen.ToolBox.Business.Service.ToolServer
{
    /*
    该类是实现GST比较两个字符串.为了各位更好的理解算法，请先阅读一下GST算法描述。
    */


    class GST
    {
        /// <summary>
        /// Set by CalSimilarity on each call, so one instance must not be shared by concurrent
        /// callers.
        /// </summary>
        private int _MIN_LENGTH = 2;  // 最小匹配长度

        private System.Collections.ArrayList _titles = new System.Collections.ArrayList();// 结果集
        private System.Collections.ArrayList _matchs = new System.Collections.ArrayList();// 临时结果集

        #region 实现核心方法CalculateGST

        /*
        pwd1 := 源码1
        pwd2 := 源码2

        下文中给出一些源码的描述，含义如下：
        令S代表被处理串 Token[1,2,3,..n]代表标记(以下简为T),
        p1代表池1（源串）P1代表池1中元素个数，p2代表池2（调查串）P2代表池2中元素个数。
        RES代表结果集，GST_ITEM代表结果集中的单个结构对象,其中包括属性POS1 POS2
        POS1 代表T在池1中的偏移量 POS2 代表T在池2中的偏移量。
        MML := MaxMatchLength（串之间匹配的最大长度）
        MIN_MATCH_LEN : 最小匹配长度
        同时令，Pool1中的元素x1[p1]和Pool2中的第x2[p2]为相应串的首元素项i=1
        STATUS[p]:p标识节点状态(i=0标识未访问状态i=1标识访问状态)
        */
        /* 
        result @ RES 
        Array [ token ] → @GST_ITEM

        GST_ITEM {
        pos1
        pos2
        length
        }


        var SCORE ← 0; 
        var MARCH_POOL ← [];
        DO {
        SCORE ← MIN_MATCH_LEN;
        FOR p1 in (1,P1] {
        if (STATUS[p1] == true) {
        continue;
        }
        for (p2 in (1,P2]) {
        if (STATUS[p2] == true) {
        continue;
        }
        cSCORE ← 0;
        while (p1 + cSCORE ≤ P1 && p2 + cSCORE ≤ P2 && s1[p1 + cSCORE] == s2[p2 + cSCORE] && STATUS[p1 + cSCORE] == false && STATUS[p2 + cSCORE] == false) {
        cSCORE ← cSCORE + 1;
        }
        if (cSCORE == SCORE) {
        MARCH_POOL[] ← new GST_ITEM(p1, p2, cSCORE);
        } else if (cSCORE > SCORE) {
        MARCH_POOL ← [];
        MARCH_POOL[] ← new GST_ITEM(p1, p2, cSCORE);
        SCORE ← cSCORE;
        }
        }
        }
        foreach(x, y, z in MARCH_POOL) {
        for (i in [0, z)) {
        STATUS[x + i] ← true;
        STATUS[y + i] ← true;
        }
        RES[] ← x;
        }

        }
        while (SCORE <> MIN_MATCH_LEN);

        */
        private void CalculateGST(string pwd1, string pwd2)
        {
            int tempToken = 0;
            int p = 0;


            int p1 = pwd1.Length;
            int p2 = pwd2.Length;
            // Both lists are instance fields and are reset here, so each call starts with an empty
            // result.
            _titles.Clear();
            _matchs.Clear();

            int[] bPwd1 = new int[p1];
            int[] bPwd2 = new int[p2];

            for (int i = 0; i < p1; i++)
                bPwd1[i] = 0;

            for (int i = 0; i < p2; i++)
                bPwd2[i] = 0;

            do
            {
                _matchs.Clear();
                // Only runs longer than or equal to the minimum count; a round that finds nothing
                // longer leaves the score at the minimum and ends the loop.
                tempToken = _MIN_LENGTH;

                for (int pd1 = 0; pd1 < p1; pd1++)
                {
                    if (bPwd1[pd1] == 1)
                        continue;

                    for (int pd2 = 0; pd2 < p2; pd2++)
                    {
                        if (bPwd2[pd2] == 1)
                            continue;

                        p = 0;
                        // A run stops at the first character already marked on either side, so
                        // tiles never overlap.
                        while (pd1 + p < p1 && pd2 + p < p2 && pwd1[pd1 + p] == pwd2[pd2 + p] && bPwd1[pd1 + p] != 1 && bPwd2[pd2 + p] != 1)
                        {
                            p = p + 1;
                        }

                        // Runs tied with the longest length so far are kept together and all
                        // marked in one round.
                        if (p == tempToken)
                        {
                            _matchs.Add(new Stats(pd1, pd2, p));
                        }
                        else if (p > tempToken)
                        {
                            _matchs.Clear();
                            _matchs.Add(new Stats(pd1, pd2, p));

                            tempToken = p;
                        }
                    }
                }

                int posFirst, posSecond, length;

                // Tied runs found in the same round may cross each other, since marking happens
                // only after the round's search.
                foreach (Stats stats in _matchs)
                {
                    posFirst = stats.GetPosFirst();
                    posSecond = stats.GetPosSecond();
                    length = stats.GetLength();

                    bool occluded = false;
                    for (int i = 0; i < length; i++)
                    {
                        if (bPwd1[posFirst + i] == 1 || bPwd2[posSecond + i] == 1)
                            occluded = true;
                    }
                    if (occluded)
                        continue;

                    for (int i = 0; i < length; i++)
                    {
                        bPwd1[posFirst + i] = 1;
                        bPwd2[posSecond + i] = 1;
                    }
                    _titles.Add(stats);
                }

            } while (tempToken != _MIN_LENGTH);

        }
        #endregion

        /// <summary>获取结果集</summary>
        private string GetTitles(string pwd1)
        {
            System.Text.StringBuilder titlesBuilder = new System.Text.StringBuilder();
            foreach (Stats stats in _titles)
            {
                int posFirst = stats.GetPosFirst();
                int length = stats.GetLength();
                for (int i = 0; i < length; i++) titlesBuilder.Append(pwd1[posFirst + i]);
                titlesBuilder.Append("\t");
            }
            return titlesBuilder.ToString();
        }
        /// <summary>
        /// 计算相似度
        /// </summary>
        /// <param name="pwd1"></param>
        /// <param name="pwd2"></param>
        /// <param name="isCaseSensitive">区分大小写</param>
        /// <param name="minLength">相似子串的最小长度</param>
        /// <param name="similarStrs">输出相似子串数组</param>
        /// <returns>相似度</returns>
        public double CalSimilarity(string pwd1, string pwd2, bool isCaseSensitive, int minLength, out string[] similarStrs)
        {
            similarStrs = new string[0];
            // Two empty strings score 1.0, one empty scores 0.0, and texts over 100 characters
            // score 0.0 without a search.
            if (string.IsNullOrEmpty(pwd1) && string.IsNullOrEmpty(pwd2)) return 1.0;
            else if (string.IsNullOrEmpty(pwd1) || string.IsNullOrEmpty(pwd2)) return 0.0;
            else if(pwd1.Length>100 || pwd2.Length>100)    return 0.0;

            // A non-positive minimum falls back to 2.
            if (minLength <= 0) minLength = 2;//取默认值
            _MIN_LENGTH = minLength;

            string b = isCaseSensitive ? pwd1 : pwd1.ToLower();
            string a = isCaseSensitive ? pwd2 : pwd2.ToLower();
            CalculateGST(b, a);

            int len = 0;
            // The builder ends every tile with a tab, so the split always leaves one empty last
            // element.
            similarStrs = GetTitles(b).Split('\t');//相似子串组合数组

            foreach (string s in similarStrs) len += s.Length;
            // Score is twice the matched characters over the total length, e.g. 4 matched in texts
            // of 5 and 7 gives 8 / 12 = 0.67.
            return 2.0 * len / (b.Length + a.Length);
        }
        /// <summary>自定义的一个结构体，用于保存匹配的子串</summary>
        private class Stats
        {
            private int _posFirst;
            private int _posSecond;
            private int _length;
            /// <param name="posM">匹配的子串开始位置</param>
            /// <param name="posN">匹配的子串开始位置</param>
            /// <param name="length">匹配的子串长度</param>
            public Stats(int posM, int posN, int length)
            {
                _posFirst = posM;
                _posSecond = posN;
                _length = length;
            }
            public int GetPosFirst() { return _posFirst; }
            public int GetPosSecond() { return _posSecond; }
            public int GetLength() { return _length; }
        }
    }
}
