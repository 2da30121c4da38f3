/*
 * Holds the state of one relay channel. The input order number is fixed at construction, while the
 * output order number, the set position and the access status come from a device-reported array.
 * IsMatched compares the two order numbers. ToString formats the loaded values with labels taken
 * from the string table, and GetStatusWords packs position and status into two 16-bit words. The
 * getSetConfig value is only read and written through its property; LoadStatus does not touch it.
 */
using System.Security;

namespace RelayConfig
{
    /// <summary>
    /// 入出力リレー構成情報
    /// </summary>
    class RelayChannel
    {
        private int inputOrder;        //入力リレーの名称順番号
        private int getSetConfig;      //リレー構成/リレー情報の取得および設定
        private int outputOrder;       //出力リレーの名称順番号
        private int position;          //動作状態の設定値
        private int accessStatus;      //動作状態の実測値
        /// <summary>
        /// Created fresh in the constructor, so each channel has its own queue.
        /// </summary>
        public at.EventQueue Log;

        /// <summary>
        /// 入力リレーの名称順番号
        /// </summary>
        public int InputRelayOrder
        {
            get { return inputOrder; }
            set { inputOrder = value; }
        }
        /// <summary>
        /// リレー構成/リレー情報の取得および設定
        /// </summary>
        public int GetSetConfig
        {
            get { return getSetConfig; }
            set { getSetConfig = value; }
        }
        /// <summary>
        /// 出力リレーの名称順番号
        /// </summary>
        public int OutputRelayOrder
        {
            get { return outputOrder; }
            set { outputOrder = value; }
        }
        /// <summary>
        /// 動作状態の設定値
        /// </summary>
        public int Position
        {
            get { return position; }
            set { position = value; }
        }
        /// <summary>
        /// 動作状態の実測値
        /// </summary>
        public int AccessStatus
        {
            get { return accessStatus; }
            set { accessStatus = value; }
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputOrder">入力リレーの名称順番号</param>
        public RelayChannel(int inputOrder)
        {
            Log = new at.EventQueue();
            this.inputOrder = inputOrder;
        }
        /// <summary>
        /// 状態値をセットする
        /// </summary>
        /// <param name="values">渡された値</param>
        public void LoadStatus(int[] values)
        {
            // A null array leaves the previous values in place. Otherwise the array needs at least
            // three entries.
            if (values != null)
            {
                outputOrder = values[0];
                position = values[1];
                accessStatus = values[2];
            }
        }
        /// <summary>
        /// 入力リレーの名称順番号と出力リレーの名称順番号が一致するかどうか
        /// </summary>
        /// <returns></returns>
        public bool IsMatched()
        {
            bool matched;

            // Before LoadStatus runs, outputOrder is 0, so only a channel constructed with input
            // order 0 matches. After a load with values[0] = 3, a channel built with 3 matches.
            matched = inputOrder == outputOrder;

            return matched;
        }

        public override string ToString()
        {
            string separator, text;
            separator = LicenseGuard.StringTable.Get(159236);
            // Each value is followed by the separator, so the text also ends with one.
            text = "" + LicenseGuard.StringTable.Get(159248) + outputOrder + separator;
            text += LicenseGuard.StringTable.Get(169780) + position + separator;
            text += LicenseGuard.StringTable.Get(169806) + accessStatus + separator;

            return text;
        }

        public ushort[] GetStatusWords()
        {
            ushort[] words = new ushort[2];
            // The casts keep only the low 16 bits of each int.
            words[0] = (ushort)(position);
            words[1] = (ushort)(accessStatus);
            return words;
        }
    }
}
