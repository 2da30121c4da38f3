/*
 * Decodes a file header received from the device as 16-bit words, and encodes part of it back.
 * LoadFromArray fills the fields from an array of at least eleven words, joining two word pairs
 * into a 32-bit start address and a 32-bit file size. ToArray returns only the first seven words.
 * The StartAddress and FileSize setters keep the split high and low words in step with the
 * combined value. IsSameHeader compares two headers by their name words, type and start address.
 */
using System;

namespace App.Devices
{
    /// <summary>
    /// Dosya Header bilgileri
    /// </summary>
    class FileHeader
    {
        /// <summary>
        /// Dosya adı
        /// </summary>
        private UInt16 _fileNameHI;
        private UInt16 _fileNameMI;
        private UInt16 _fileNameLO;


        /// <summary>
        /// Dosya Tipi
        /// </summary>
        private UInt16 _fileType;

        /// <summary>
        /// Başlangıç adresi
        /// </summary>
        private UInt16 _startAddressHI;
        private UInt16 _startAddressLO;
        /// <summary>
        /// Combined value of _startAddressHI and _startAddressLO; only the StartAddress setter
        /// updates all three together.
        /// </summary>
        private Int32 _startAddress = 0;

        /// <summary>
        /// İşlem Bilgileri
        /// </summary>
        private UInt16 _processInfo;

        /// <summary>
        /// Dosya Boyutu
        /// </summary>
        private UInt16 _fileSizeHI;
        private UInt16 _fileSizeLO;
        /// <summary>
        /// Same pairing for the size: _fileSizeHI and _fileSizeLO follow this value through the
        /// FileSize setter.
        /// </summary>
        private Int32 _fileSize = 0;

        /// <summary>
        /// Okunmış PLC Word Sayısı
        /// </summary>
        private UInt16 _readedWordNo;

        /// <summary>
        /// Okunmuş PLC Byte Sayısı
        /// </summary>
        private UInt16 _readedByteNo;

        /// <summary>
        /// Cihaz tarafından gelen veriyi decode eder. Bunu header olarak yerleştirir.
        /// </summary>
        /// <param name="words"></param>
        public void LoadFromArray(Int32[] words)
        {
            // A null array throws here. An array shorter than eleven words fails later with
            // IndexOutOfRangeException at the first missing index.
            if (words == null)
                throw new Exception("PLC bilgisi alınamadı...");

            // Each Int32 word is cast to UInt16, which keeps only its low 16 bits.
            _fileNameHI = (UInt16)words[0];
            _fileNameMI = (UInt16)words[1];
            _fileNameLO = (UInt16)words[2];
            _fileType = (UInt16)words[3];
            // The high word is shifted up and the low word added. For example, words[4] = 1 and
            // words[5] = 16 give 65552 (0x00010010), which the StartAddress setter splits back
            // into HI 1 and LO 16.
            Int32 startAddress = words[4];
            startAddress <<= 16;
            startAddress += words[5];
            this.StartAddress = startAddress;

            _processInfo = (UInt16)words[6];
            // The size is built the same way, with words[7] as the high word and words[8] as the
            // low word.
            Int32 fileSize = words[7];
            fileSize = words[7] << 16;
            fileSize += words[8];
            this.FileSize = fileSize;
            this.ReadedWordNo = (UInt16)words[9];
            this.ReadedByteNo = (UInt16)words[10];

        }

        public UInt16[] ToArray()
        {
            // Seven words in the same order as words 0 to 6 of LoadFromArray; the file size and
            // read counts are not included.
            UInt16[] res = new UInt16[7];

            res[0] = _fileNameHI;
            res[1] = _fileNameMI;
            res[2] = _fileNameLO;
            res[3] = _fileType;
            res[4] = _startAddressHI;
            res[5] = _startAddressLO;
            res[6] = _processInfo;

            return res;
        }

        /// <summary>
        /// İşlem bilgisinde 2 biti set mi?
        /// </summary>
        public bool IsFlagTwoSet()
        {
            // The three flag tests each check a single bit of _processInfo: mask 2 is bit 1, mask
            // 4 is bit 2, and mask 256 is bit 8.
            return ((_processInfo & 2) > 0);
        }

        /// <summary>
        /// İşlem bilgisinde 4 biti set mi?
        /// </summary>
        public bool IsFlagFourSet()
        {
            return ((_processInfo & 4) > 0);
        }

        /// <summary>
        /// İşlem bilgisinde 256 biti set mi?
        /// </summary>
        public bool IsFlag256Set()
        {
            return ((_processInfo & 256) > 0);
        }

        /// <summary>
        /// Dosya Tipi
        /// </summary>
        public UInt16 FileType
        {
            get { return _fileType; }
        }


        /// <summary>
        /// PLC Deki Bilgi Bloğu başlangıç adresi
        /// </summary>
        public Int32 StartAddress
        {
            get
            {
                return _startAddress;
            }
            set
            {
                this._startAddress = value;
                _startAddressHI = (UInt16)(this._startAddress >> 16);
                _startAddressLO = (UInt16)(this._startAddress & 0xffff);
            }
        }

        /// <summary>
        /// İşlem Bilgisi
        /// </summary>
        public UInt16 ProcessInfo
        {
            get { return this._processInfo; }
            set { this._processInfo = value; }
        }

        /// <summary>
        /// Okutulacak dosya boyutu
        /// </summary>
        public Int32 FileSize
        {
            get
            {
                return this._fileSize;
            }
            set
            {
                this._fileSize = value;
                _fileSizeHI = (UInt16)(this._fileSize >> 16);
                _fileSizeLO = (UInt16)(this._fileSize & 0xffff);
            }
        }

        /// <summary>
        /// Kaç kelime okunmuş
        /// </summary>
        public UInt16 ReadedWordNo
        {
            get { return this._readedWordNo; }
            set
            {
                this._readedWordNo = value;
            }
        }

        /// <summary>
        /// Kaç byte okunmuş
        /// </summary>
        public UInt16 ReadedByteNo
        {
            get { return this._readedByteNo; }
            set
            {
                this._readedByteNo = value;
            }
        }

        /// <summary>
        /// Headerlar karşılaştırılıyor
        /// </summary>
        /// <param name="fileHeader"></param>
        /// <returns></returns>
        public bool IsSameHeader(FileHeader fileHeader)
        {
            // Process info, file size and read counts are ignored, so headers that differ only in
            // those compare equal. fileHeader must not be null.
            return this._fileNameHI == fileHeader._fileNameHI &&
                this._fileNameMI == fileHeader._fileNameMI &&
                this._fileNameLO == fileHeader._fileNameLO &&
                this._fileType == fileHeader.FileType &&
                this._startAddress == fileHeader.StartAddress;
        }
    }
}
