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
        public FilterMethod[] m_Methods;
        public FilterMethod[] m_VariableMethods;

        public FilterConfig()
        {

        }

        /// <summary>
        /// Copies the header values and the steps of one thread into terget, keeping their order;
        /// threadId 11004 takes every step. m_Methods and terget must not be null. m_FilterName and
        /// m_VariableMethods are not copied.
        /// </summary>
        public void Copy(FilterConfig terget, int threadId)
        {
            int num2, num3;
            FilterMethod[] methods;
            int length = 0;

            if (threadId == 11004) //select all
            {
                length = m_Methods.Length;
            }
            else
            {
                for (num3 = 0, methods = m_Methods, num2 = methods.Length; num3 < num2; num3++)
                {
                    if (methods[num3].threadId == threadId)
                    {
                        length++;
                    }
                }
            }

            // The target array is rebuilt only when its size differs. Otherwise its existing steps
            // are overwritten in place, so each of them must be non-null. If no step matches, the
            // target ends with an empty array.
            if (terget.m_Methods == null || terget.m_Methods.Length != length)
            {
                terget.m_Methods = new FilterMethod[length];

                for (num3 = 0; num3 < length; num3++)
                {
                    terget.m_Methods[num3] = new FilterMethod();
                }
            }

            terget.m_FilterId = this.m_FilterId;
            terget.m_NextThread = this.m_NextThread;
            terget.m_TimeLag = this.m_TimeLag;
            terget.m_OutputLength = this.m_OutputLength;
            terget.m_Options = this.m_Options;

            // num4 packs matching steps together: with step threads 1, 2, 1 and threadId 1, source
            // steps 0 and 2 land at target 0 and 1.
            int num4 = 0;
            methods = m_Methods;
            for (int num5 = 0; num5 < methods.Length; num5++)
            {
                if (threadId == 11004 || methods[num5].threadId == threadId)
                {
                    // text and def are not copied, so a reused target step keeps its own values
                    // for them.
                    terget.m_Methods[num4].threadId = methods[num5].threadId;
                    terget.m_Methods[num4].methodId = this.m_Methods[num5].methodId;
                    terget.m_Methods[num4].input1 = this.m_Methods[num5].input1;
                    terget.m_Methods[num4].input2 = this.m_Methods[num5].input2;
                    terget.m_Methods[num4].output = this.m_Methods[num5].output;
                    terget.m_Methods[num4].param1 = this.m_Methods[num5].param1;
                    terget.m_Methods[num4].param2 = this.m_Methods[num5].param2;
                    terget.m_Methods[num4].param3 = this.m_Methods[num5].param3;
                    terget.m_Methods[num4].param4 = this.m_Methods[num5].param4;
                    terget.m_Methods[num4].paramD1 = this.m_Methods[num5].paramD1;
                    terget.m_Methods[num4].paramD2 = this.m_Methods[num5].paramD2;
                    terget.m_Methods[num4].fixed1 = this.m_Methods[num5].fixed1;
                    terget.m_Methods[num4].fixed2 = this.m_Methods[num5].fixed2;
                    num4++;
                }
                methods = m_Methods;
            }
        }
    }
}
