/*
 * One measurement sample held in public fields, plus a list exposed through a get-only Data
 * property for IDataContainer.
 */
using System;
using System.Collections.Generic;
using Contracts;

namespace App.Records
{
    class SampleRecord : IDataContainer
    {
        private List<object> _DataList;
        public List<object> Data
        {
            get { return _DataList; }
        }

        public DateTime timestamp;
        public float temperature;
        public float humidity;
        public byte statusCode;
        public byte alarmCode;
        public bool isValid;
    }
}
