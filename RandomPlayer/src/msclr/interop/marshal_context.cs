using System;
using System.Collections.Generic;

namespace msclr.interop
{
    /// <summary>
    /// Marshalling context. Disposes every node it holds when it is disposed.
    /// </summary>
    internal class marshal_context : IDisposable
    {
        /// <summary>
        /// Nodes are disposed in insertion order. Entries that do not implement IDisposable are
        /// skipped.
        /// </summary>
        internal readonly LinkedList<object> _clean_up_list = new LinkedList<object>();

        public marshal_context()
        {
        }

        /// <summary>
        /// Disposes every disposable node in the clean-up list.
        /// </summary>
        private void CleanUp()
        {
            foreach (object node in _clean_up_list)
            {
                IDisposable disposable = node as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Cleared afterwards, so a second Dispose of the context disposes no node again.
            _clean_up_list.Clear();
        }

        /// <summary>
        /// Clean-up runs only on an explicit Dispose. The disposing == false path releases none of
        /// the held nodes.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                CleanUp();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // No finalizer is declared here, so this only affects a finalizer added by a derived
            // class.
            GC.SuppressFinalize(this);
        }

        public class ContextKey
        {
        }

        public class DisposeGuard
        {
        }
    }
}
