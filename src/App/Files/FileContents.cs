/*
 * Pairs one file header with the list of data records that belong to it; both are plain settable
 * references with no checks.
 */
using System.Collections.Generic;
using FileHeaderInfo = App.Devices.FileHeader;
using DataRecord = App.Records.SampleRecord;

namespace App.Files
{
    class FileContents
    {
        private FileHeaderInfo _header;
        private List<DataRecord> _recordList;

        public FileHeaderInfo Header
        {
            get { return _header; }
            set { _header = value; }
        }

        public List<DataRecord> RecordList
        {
            get { return _recordList; }
            set { _recordList = value; }
        }
    }
}
