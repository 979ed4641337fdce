/*
 * Records a serial, a session ID, a count, a completion time and an error text in one serializable
 * object, all set by a five-argument constructor and exposed through plain properties. With no
 * parameterless constructor, every instance starts with caller-supplied values; nothing is
 * checked, so a null or empty error string and a default DateTime are stored as given.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class JobCompleted
    {
        private uint serial;

        private long sessionId;

        /// <summary>
        /// Unsigned 32-bit count taken from a_numOfExecStrs, so it holds values from 0 to
        /// 4294967295 and can never be negative.
        /// </summary>
        private uint numOfExctdStrings;

        /// <summary>
        /// Stored exactly as passed, including its Kind, so whether it holds local or UTC time
        /// depends on the caller.
        /// </summary>
        private DateTime jobCompleteTime;

        private string errorMessage;

        public uint Serial
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.serial;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.serial = value;
            }
        }

        public long SessionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sessionId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sessionId = value;
            }
        }

        public uint NumOfExctdStrings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.numOfExctdStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.numOfExctdStrings = value;
            }
        }

        public DateTime JobCompleteTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jobCompleteTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jobCompleteTime = value;
            }
        }

        public string ErrorMessage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.errorMessage;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.errorMessage = value;
            }
        }

        /// <summary>
        /// Each argument maps one-to-one onto its field. a_serial and a_numOfExecStrs are both
        /// uint, so passing them in swapped order still compiles and silently stores the wrong
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JobCompleted(uint a_serial, long a_sessionid, uint a_numOfExecStrs, DateTime an_endTime, string an_errStr)
        {
            this.serial = a_serial;
            this.sessionId = a_sessionid;
            this.numOfExctdStrings = a_numOfExecStrs;
            this.jobCompleteTime = an_endTime;
            this.errorMessage = an_errStr;
        }
    }
}
