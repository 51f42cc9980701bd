/*
 * Queue that drops its oldest items once Count goes past Limit.
 */
using System.Collections.Generic;

namespace libBELLENIXCore8.Common
{
    public class FixedSizeQueue<T> : Queue<T>
    {
        public int Limit { get; set; }
        public FixedSizeQueue() : base() { }
        public FixedSizeQueue(int limit) : base()
        {
            Limit = limit;
        }

        /// <summary>
        /// Hides Queue.Enqueue rather than overriding it. With Limit 3, adding a fourth item
        /// dequeues the first.
        /// </summary>
        public void Enqueue(T item)
        {
            base.Enqueue(item);
            while (this.Count > Limit)
                Dequeue();
        }
    }
}
