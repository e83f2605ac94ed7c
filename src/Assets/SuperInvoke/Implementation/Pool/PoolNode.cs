/*
 * Singly linked node pairing a stored object with its following node.
 */
namespace ObreMex.SuperInvoke.Implementation.Pool
{
    class PoolNode
    {
        public object Value { get; set; }
        public PoolNode Next { get; set; }
    }
}
