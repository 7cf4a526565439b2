/*
 * A list of selected entries with a cursor that moves in a cycle. next and prev step selectIndex
 * with wrap-around and return the item at the new position. Find tests whether an entry with a
 * given Csid and Seino exists, and Clear empties the list and resets the cursor to 0.
 */
using System;
using System.Collections.Generic;

namespace Ladybird.Main
{
    /// <summary>
    /// 依頼書作成画面　選択利用者のリスト
    /// <para>次へ、前へボタンの行き先のリスト</para>
    /// </summary>
    public class SelectedRiyousyaList : List<SelectedRiyousyaItem>
    {
        /// <summary>
        /// The setter does no range check; next and prev index the list only after checking that
        /// the moved value lies inside it.
        /// </summary>
        private int selectIndex_;

        /// <summary>
        /// 選択index
        /// </summary>
        public int selectIndex
        {
            get { return this.selectIndex_; }
            set { this.selectIndex_ = value; }
        }

        /// <summary>
        /// 追加
        /// </summary>
        /// <param name="csid"></param>
        /// <param name="seino"></param>
        /// <param name="rino"></param>
        /// <param name="name"></param>
        public void add(string csid, string seino, string rino, string name)
        {
            SelectedRiyousyaItem item = new SelectedRiyousyaItem();
            item.Csid = csid;
            item.Seino = seino;
            item.Rino = rino;
            item.Name = name;
            this.Add(item);
        }

        /// <summary>
        /// 次へ
        /// </summary>
        /// <returns></returns>
        public SelectedRiyousyaItem next()
        {
            SelectedRiyousyaItem result = null;
            // With Count 3, index 2 wraps to 0 and index 0 moves to 1.
            if (this.selectIndex_ + 1 >= this.Count)
            {
                this.selectIndex_ = 0;
            }
            else
            {
                this.selectIndex_++;
            }
            // This guards the empty list: the wrap sets index 0, but there is nothing to return,
            // so null comes back.
            if (this.selectIndex_ >= 0 && this.selectIndex_ < this.Count)
            {
                result = this[this.selectIndex_];
            }
            return (result);
        }

        /// <summary>
        /// 前へ
        /// </summary>
        /// <returns></returns>
        public SelectedRiyousyaItem prev()
        {
            SelectedRiyousyaItem result = null;
            if (this.selectIndex_ - 1 < 0)
            {
                // With Count 3, index 0 wraps to 2; on an empty list the index becomes -1 and null
                // is returned.
                this.selectIndex_ = this.Count - 1;
            }
            else
            {
                this.selectIndex_--;
            }
            if (this.selectIndex_ >= 0 && this.selectIndex_ < this.Count)
            {
                result = this[this.selectIndex_];
            }
            return (result);
        }
        /// <summary>
        /// クリア
        /// </summary>
        public new void Clear()
        {
            // This hides List.Clear with new, so a call made through a List<SelectedRiyousyaItem>
            // reference skips the cursor reset.
            this.selectIndex_ = 0;
            base.Clear();
        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="csid"></param>
        /// <param name="seino"></param>
        /// <returns></returns>
        public bool Find(string csid, string seino)
        {
            bool result = false;
            // A linear scan that stops at the first entry matching both keys; Rino and Name play
            // no part.
            foreach(SelectedRiyousyaItem item in this)
            {
                if (item.Csid == csid && item.Seino == seino)
                {
                    result = true;
                    break;
                }
            }
            return (result);
        }
    }
}
