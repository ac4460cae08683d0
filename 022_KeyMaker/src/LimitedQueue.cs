/*
 * A fixed-capacity FIFO queue in which a full Push drops the oldest item, with every operation
 * guarded by one lock.
 */
namespace KeyMaker
{
    public class LimitedQueue<T>
    {
        private Queue<T> _queue;
        private object _lock;
        private int _size;

        public LimitedQueue(int size)
        {
            _lock = new object();
            _size = size;
            _queue = new Queue<T>();
        }

        public void Push(T item)
        {
            lock (_lock)
            {
                // With capacity 3 holding a, b, c, pushing d drops a and leaves b, c, d.
                if (_queue.Count == _size)
                {
                    _queue.Dequeue();
                }
                _queue.Enqueue(item);
            }
        }

        public T Pop()
        {
            lock (_lock)
            {
                // Queue.Dequeue throws InvalidOperationException when the queue is empty.
                return _queue.Dequeue();
            }
        }

        public bool Contains(T item)
        {
            lock (_lock)
            {
                return _queue.Contains(item);
            }
        }

        public int Count
        {
            get
            {
                lock (_lock)
                {
                    return _queue.Count;
                }
            }
        }

        public void Clear()
        {
            lock (_lock)
            {
                _queue.Clear();
            }
        }
    }

}
