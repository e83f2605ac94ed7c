/*
 * Keeps spare PoolNode objects on a stack linked through their Next fields, so GetNode reuses
 * returned nodes and allocates only when empty.
 */
namespace ObreMex.SuperInvoke.Implementation.Pool
{
    internal class EmptyNodesPool
    {
        private PoolParams poolParams;
        private PoolNode firstNode;
        private int nodesCount;
        public void Clear()
        {
            firstNode = null;
            nodesCount = 0;
        }
        public void ReturnNode(PoolNode node)
        {
            // Once nodesCount reaches maxPoolSize, the returned node is simply not kept.
            if (nodesCount < poolParams.maxPoolSize || poolParams.maxPoolSize < 0u)
            {
                Push(node);
            }
        }
        private PoolNode Pop()
        {
            PoolNode poolNode = firstNode;
            firstNode = firstNode.Next;
            // Clearing Next stops a handed-out node from still pointing into the free stack.
            poolNode.Next = null;
            nodesCount--;
            return poolNode;
        }
        public PoolNode GetNode()
        {
            // Pop assumes a non-empty stack, so an empty pool creates a fresh node instead.
            if (nodesCount <= 0)
            {
                return Create();
            }
            return Pop();
        }
        public EmptyNodesPool(PoolParams poolParams)
        {
            this.poolParams = poolParams;
            // Prewarm 3, for example, starts the pool with nodesCount at 3.
            for (int i = 0; i < poolParams.prewarm; i++)
            {
                Push(Create());
            }
        }
        private PoolNode Create()
        {
            return new PoolNode();
        }
        private void Push(PoolNode node)
        {
            node.Next = firstNode;
            firstNode = node;
            nodesCount++;
        }
    }
}
