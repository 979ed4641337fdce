/*
 * Holds a serial, a session ID, three boolean flags and a byte array in one serializable object.
 * The parameterless constructor leaves the flags false, the numbers zero and the array null, so
 * each value must be set through its property. Nothing links the flags to each other or to the
 * array, and the Serial and SessionID pair has the same types and names as in the other classes
 * here.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class SrvPermission
    {
        private uint serial;

        private long sessionId;

        private bool accessPermission;

        /// <summary>
        /// False by default; the class itself does not tie this flag to AccessPermission, so the
        /// two may be both true, both false or mixed.
        /// </summary>
        private bool archiveNeeded;

        /// <summary>
        /// Null until set; the setter keeps the caller's array reference rather than a copy, and
        /// the class itself neither encrypts nor checks these bytes.
        /// </summary>
        private byte[] encryptedCode;

        /// <summary>
        /// Also false by default and independent of the other flags, so readers must not assume it
        /// is set when AccessPermission is true.
        /// </summary>
        private bool jobCompleteNeeded;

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

        public bool AccessPermission
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.accessPermission;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.accessPermission = value;
            }
        }

        public bool ArchiveNeeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.archiveNeeded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.archiveNeeded = value;
            }
        }

        public byte[] EncryptedCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.encryptedCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.encryptedCode = value;
            }
        }

        public bool JobCompleteNeeded
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.jobCompleteNeeded;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.jobCompleteNeeded = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SrvPermission()
        {
        }
    }
}
