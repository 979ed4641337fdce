/*
 * Gathers a serial, a request time, a code byte array, a firmware string, a GCodeType value, a
 * full-name string and a hash byte array into one serializable object. One constructor takes all
 * seven values; the other copies six of them from an existing instance and takes only a new hash,
 * so a caller can produce a variant that differs in its hash alone. Properties read and write the
 * fields without checks.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class PLCMData
    {
        private uint serial;

        private DateTime jobRequestTime;

        /// <summary>
        /// This is an array reference, not a copy; the second constructor shares this same array
        /// with its source object, so editing the bytes through either instance changes both.
        /// </summary>
        private byte[] plcmCode;

        private string firmware;

        /// <summary>
        /// The property below shares the type's name, so inside this class GCodeType can mean
        /// either the type or the property, and C# resolves it by context.
        /// </summary>
        private GCodeType gCodeType;

        private string gcodeFullName;

        private byte[] hash;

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

        public DateTime JobRequestTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jobRequestTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jobRequestTime = value;
            }
        }

        public byte[] PLCMCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.plcmCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.plcmCode = value;
            }
        }

        public string Firmware
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.firmware;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.firmware = value;
            }
        }

        public GCodeType GCodeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gCodeType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gCodeType = value;
            }
        }

        public string GcodeFullName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.gcodeFullName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.gcodeFullName = value;
            }
        }

        public byte[] Hash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.hash;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.hash = value;
            }
        }

        /// <summary>
        /// The assignments run in a different order from the parameter list, and that order has no
        /// effect because they are independent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PLCMData(uint a_serial, DateTime a_time, byte[] a_code, string a_firmware, GCodeType a_type, string a_fullname, byte[] a_hash)
        {
            this.serial = a_serial;
            this.gCodeType = a_type;
            this.jobRequestTime = a_time;
            this.firmware = a_firmware;
            this.plcmCode = a_code;
            this.gcodeFullName = a_fullname;
            this.hash = a_hash;
        }

        /// <summary>
        /// Throws NullReferenceException if obj is null, since its fields are read directly.
        /// Reference fields such as plcmCode and the strings are shared with obj rather than
        /// duplicated, and obj's own hash is replaced by a_hash.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PLCMData(PLCMData obj, byte[] a_hash)
        {
            this.serial = obj.serial;
            // Reads through the property while the other lines read fields; both give the same
            // stored value.
            this.gCodeType = obj.GCodeType;
            this.jobRequestTime = obj.jobRequestTime;
            this.firmware = obj.firmware;
            this.plcmCode = obj.plcmCode;
            this.gcodeFullName = obj.gcodeFullName;
            this.hash = a_hash;
        }
    }
}
