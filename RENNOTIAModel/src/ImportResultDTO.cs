/*
 * Holds one import result row as strings. XmlSerializer maps each public property to an element of
 * the same name, so a batch of results can be written to or read back from XML without any type
 * conversion.
 */
using System;
using System.Xml.Serialization;
using RENNOTIA.Common;

namespace RENNOTIA.Model
{
	[Serializable]
    public class ImportResultDTO
    {
        [XmlElement("Index")]
        public string Index { get; set; }

        [XmlElement("Account")]
        public string Account { get; set; }

        [XmlElement("AccountID")]
        public string AccountID { get; set; }

        private long _accountID;

        [XmlElement("FileName")]
        public string FileName { get; set; }

        [XmlElement("OpType")]
        public string OpType { get; set; }

        [XmlElement("OpDateTime")]
        public string OpDateTime { get; set; }

        [XmlElement("OpResult")]
        public string OpResult { get; set; }

        [XmlElement("FailedReason")]
        public string FailedReason { get; set; }
    }
}
