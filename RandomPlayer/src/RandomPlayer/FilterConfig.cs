/*
 * Holds one filter's settings as a serializable record: an id, a name, several header integers and
 * an ordered array of FilterMethod steps, each tagged with a threadId. Copy writes this config
 * into another instance, carrying the header integers and either all steps or only those of one
 * thread. When the target already has the right number of steps, Copy reuses its step objects
 * instead of reallocating them.
 */
using System;

namespace RandomPlayer
{
    [Serializable]
    public class FilterConfig
    {
        public int m_FilterId;
        public string m_FilterName;
        public int m_NextThread;
        public int m_OutputLength;
        public int m_Options;
        public int m_TimeLag;
        /// <summary>
        /// Steps in run order; Copy reads threadId on every element, so none may be null when Copy
        /// runs.
        /// </summary>
        public FilterMethod[] m_Methods;
        public FilterMethod[] m_VariableMethods;

        public FilterConfig()
        {

        }

        /// <summary>
        /// Copies the header values and the steps of one thread into target, keeping their order;
        /// threadId 11004 takes every step. m_Methods and target must not be null. m_FilterName and
        /// m_VariableMethods are not copied.
        /// </summary>
        public void Copy(FilterConfig terget, int threadId)
        {
            int count, i;
            FilterMethod[] methods;
            int length = 0;

            if (threadId == 11004) //select all
            {
                length = m_Methods.Length;
            }
            else
            {
                // This first pass only counts matches so the target array can be sized exactly; if
                // no step matches, length stays 0 and the target ends up with an empty array.
                for (i = 0, methods = m_Methods, count = methods.Length; i < count; i++)
                {
                    if (methods[i].threadId == threadId)
                    {
                        length++;
                    }
                }
            }

            // A target array of the right length is kept and its existing FilterMethod objects are
            // overwritten field by field, so anyone holding those objects sees the new values; a
            // new array is filled with fresh objects because the copy loop writes into elements
            // rather than assigning them.
            if (terget.m_Methods == null || terget.m_Methods.Length != length)
            {
                terget.m_Methods = new FilterMethod[length];

                for (i = 0; i < length; i++)
                {
                    terget.m_Methods[i] = new FilterMethod();
                }
            }

            // Header values are copied whichever threadId is chosen.
            terget.m_FilterId = this.m_FilterId;
            terget.m_NextThread = this.m_NextThread;
            terget.m_TimeLag = this.m_TimeLag;
            terget.m_OutputLength = this.m_OutputLength;
            terget.m_Options = this.m_Options;

            // targetIndex packs matching steps together: with step threads 1, 2, 1 and threadId 1,
            // source steps 0 and 2 land at target 0 and 1.
            int targetIndex = 0;
            methods = m_Methods;
            for (int sourceIndex = 0; sourceIndex < methods.Length; sourceIndex++)
            {
                if (threadId == 11004 || methods[sourceIndex].threadId == threadId)
                {
                    // text and def are not copied, so reused target steps keep their old values
                    // and fresh ones keep the constructor's empty text and 0.
                    terget.m_Methods[targetIndex].threadId = methods[sourceIndex].threadId;
                    terget.m_Methods[targetIndex].methodId = this.m_Methods[sourceIndex].methodId;
                    terget.m_Methods[targetIndex].input1 = this.m_Methods[sourceIndex].input1;
                    terget.m_Methods[targetIndex].input2 = this.m_Methods[sourceIndex].input2;
                    terget.m_Methods[targetIndex].output = this.m_Methods[sourceIndex].output;
                    terget.m_Methods[targetIndex].param1 = this.m_Methods[sourceIndex].param1;
                    terget.m_Methods[targetIndex].param2 = this.m_Methods[sourceIndex].param2;
                    terget.m_Methods[targetIndex].param3 = this.m_Methods[sourceIndex].param3;
                    terget.m_Methods[targetIndex].param4 = this.m_Methods[sourceIndex].param4;
                    terget.m_Methods[targetIndex].paramD1 = this.m_Methods[sourceIndex].paramD1;
                    terget.m_Methods[targetIndex].paramD2 = this.m_Methods[sourceIndex].paramD2;
                    terget.m_Methods[targetIndex].fixed1 = this.m_Methods[sourceIndex].fixed1;
                    terget.m_Methods[targetIndex].fixed2 = this.m_Methods[sourceIndex].fixed2;
                    targetIndex++;
                }
                methods = m_Methods;
            }
        }
    }
}
