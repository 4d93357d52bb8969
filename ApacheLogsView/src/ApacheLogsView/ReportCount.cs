using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace ApacheLogsView
{
    /// <summary>
    /// Report count structure through time, no device or agent specification
    /// </summary>
    [Serializable]
    public abstract class ReportCount 
    {
        protected ReportCount() { }
    }

    /// <summary>
    /// Supported reports on status code through time
    /// </summary>
    [Serializable]
    public sealed class StatusCodesCount : ReportCount
    {
        public StatusCodesCount() : base() { }

        public StatusCodesCount(DateTime aDt)
            : base()
        {
            Date = aDt;
        }

        /// <summary>
        /// Record date
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// No of reqs
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Status code xxx
        /// </summary>
        public String Name { get; set; }
    }

    /// <summary>
    /// Supported reports on bandwidth consumption through time
    /// </summary>
    [Serializable]
    public sealed class BandwidthCount : ReportCount
    {        
        /// <summary>
        /// A running total in bytes.
        /// </summary>
        int bw;

        public BandwidthCount() : base() { }

        public BandwidthCount(DateTime aDt, int aB)
            : base()
        {
            Date = aDt;
            bw = aB;
        }

        /// <summary>
        /// Record date
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Bandwidth consumed, read in megabytes, set in bytes
        /// </summary>
        public int BW
        {
            get 
            { 
                // Integer division by 1,048,576, so 3,145,727 bytes reads as 2. An int holds at
                // most about 2047 MB, and in the default unchecked context it wraps past that.
                return bw / (1024 * 1024); 
            }

            set 
            { 
                bw = value; 
            }
        }       

        /// <summary>
        /// Adjusts bandwidth
        /// </summary>
        /// <param name="aBW"></param>
        public void AddBytes(int aBW)
        {
            bw += aBW;
        }
    }

    /// <summary>
    /// Time taken per hour: the hourly maximum, or the hourly sum that becomes an average once
    /// divided by Count
    /// </summary>
    [Serializable]
    public sealed class TimeTakenCount : ReportCount
    {
        public TimeTakenCount() : base() { }

        /// <summary>
        /// The first line's time taken counts as one line
        /// </summary>
        public TimeTakenCount(DateTime aDt, long aTT)
            : base()
        {
            Date = aDt;
            TT = aTT;
            Count = 1;
        }

        /// <summary>
        /// Record date
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Time taken
        /// </summary>
        public long TT { get; set; }

        /// <summary>
        /// No of lines summed into TT
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Maximum or average
        /// </summary>
        public String Name { get; set; }

        /// <summary>
        /// Adds one more line's time taken
        /// </summary>
        public void IncrementTT(long aTT)
        {
            TT += aTT;
            Count++;
        }
    }
}
