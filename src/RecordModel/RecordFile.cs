/*
 * Groups one recording's header with its list of sample records. Both are plain settable
 * references that start as null, so callers must assign them before use.
 */
using System.Collections.Generic;

using FileHeaderInfo = App.Devices.FileHeader;
using App.Records;

namespace RecordModel
{
    /// <summary>
    /// 記録情報
    /// </summary>
    class RecordFile
    {
        private FileHeaderInfo header;            //記録情報のヘッダ部
        private List<SampleRecord> records;       //記録情報のレコードの配列

        /// <summary>
        /// 記録ヘッダ情報
        /// </summary>
        public FileHeaderInfo Header
        {
            get { return header; }
            set { header = value; }
        }
        /// <summary>
        /// 記録レコード情報
        /// </summary>
        public List<SampleRecord> RecordList
        {
            get { return records; }
            set { records = value; }
        }
    }
}
