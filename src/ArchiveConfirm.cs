/*
 * Stores a uint serial, a long session ID and a boolean received flag in a serializable object
 * whose properties read and write private fields directly, with no validation. The parameterless
 * constructor leaves the fields at 0, 0 and false, so callers fill them through the setters after
 * creating an instance.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    /// <summary>
    /// Formatters that honour this attribute write the private fields, so renaming a field changes
    /// the serialized form.
    /// </summary>
    [Serializable]
    public class ArchiveConfirm
    {
        private uint serial;

        private long sessionId;

        private bool archiveReceived;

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

        public bool ArchiveReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.archiveReceived;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.archiveReceived = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ArchiveConfirm()
        {
        }
    }
}
