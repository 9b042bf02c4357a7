namespace msclr.interop
{
    /// <summary>
    /// Base class of the nodes held by a marshalling context.
    /// </summary>
    internal class context_node_base
    {
        public context_node_base()
        {
        }

        /// <summary>
        /// Static, so a single flag shared by every node type rather than one per node.
        /// </summary>
        public static bool _Needs_Context = true;
    }
}
