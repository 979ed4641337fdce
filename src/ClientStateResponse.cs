/*
 * Pairs a uint serial with a double value in a serializable object; the empty constructor leaves
 * both at zero, and the setters accept any value, including negative, infinite or NaN doubles.
 */
using System;
using System.Runtime.CompilerServices;

namespace PLCMServer.SharedData
{
    [Serializable]
    public class ClientStateResponse
    {
        private uint serial;

        /// <summary>
        /// Backing field for UpdFreq; no unit or range is enforced here, so any check belongs to
        /// the code that sets or reads it.
        /// </summary>
        private double updFreq;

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

        public double UpdFreq
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.updFreq;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.updFreq = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ClientStateResponse()
        {
        }
    }
}
