/*
 * Carries a uint serial, a long session ID and a boolean status flag in a serializable object with
 * the same shape as ArchiveConfirm; only the flag's name differs. The empty constructor leaves the
 * values at 0, 0 and false until the setters are called.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class JobConfirm
    {
        private uint serial;

        private long sessionId;

        /// <summary>
        /// Defaults to false, so any reader sees false unless StatusReceived was set explicitly.
        /// </summary>
        private bool statusReceived;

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

        public bool StatusReceived
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.statusReceived;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.statusReceived = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JobConfirm()
        {
        }
    }
}
