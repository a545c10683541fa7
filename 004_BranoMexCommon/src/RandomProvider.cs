using System;
using System.Threading;

namespace BranoMex.Common
{
    internal static class RandomProvider
    {
        /// <summary>
        /// Keeps a thread-local instance of Random that is safely seeded with 
        /// a different seed from another thread's corresponding instance.
        /// </summary>
        public static Random GetThreadRandom()
        {
            // Random is not thread-safe, so the returned instance must stay on the calling thread.
            return randomWrapper.Value;
        }

        /// <summary>
        /// Keeps a counter that ensures we always start with a new seed.
        /// </summary>
        private static int _seed = Environment.TickCount;

        /// <summary>
        /// Keeps a thread-local instance of Random that is safely seeded with 
        /// a different seed from another thread's corresponding instance.
        /// </summary>
        private static readonly ThreadLocal<Random> randomWrapper 
            = new ThreadLocal<Random>(() => new Random(Interlocked.Increment(ref _seed)));
        
    }
}
