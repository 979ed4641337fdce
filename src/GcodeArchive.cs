/*
 * Bundles a serial, a session ID and a byte array into a serializable object filled by its only
 * constructor, after which each property can still replace its value. The Serial and SessionID
 * pair has the same names and types as in ArchiveConfirm in this namespace.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class GcodeArchive
    {
        private uint serial;

        private long sessionId;

        /// <summary>
        /// Held by reference: the constructor and the setter store the caller's array without
        /// copying it, so later changes to that array show through Archive, and a null argument is
        /// kept as null.
        /// </summary>
        private byte[] archive;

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

        public byte[] Archive
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.archive;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.archive = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GcodeArchive(uint a_serial, long a_sessionid, byte[] a_file)
        {
            this.serial = a_serial;
            this.sessionId = a_sessionid;
            this.archive = a_file;
        }
    }
}
