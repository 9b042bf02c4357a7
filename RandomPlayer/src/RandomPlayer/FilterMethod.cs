/*
 * Describes one filter step as a serializable record: a thread id, a method id, two inputs, one
 * output, integer and double parameters, text and two fixed values. Clone makes a separate copy,
 * and FilterMethodInfo starts from different defaults and adds a name.
 */
using System;

namespace RandomPlayer
{
	[Serializable]
    public class FilterMethod
    {
        public int threadId;
        public int methodId;

        public int input1;
        public int input2;
        public int output;

        public int param1;
        public int param2;
        public int param3;
        public int param4;
        
        public double paramD1;
        public double paramD2;
        
        public string text;
		public int def;

		public int fixed1;
        public int fixed2;

        /// <summary>
        /// Starts every number at zero and text at an empty string rather than null.
        /// </summary>
        public FilterMethod()
        {
            threadId = 0;
            methodId = 0;
            input1 = 0;
            input2 = 0;
            output = 0;
            param1 = 0;
            param2 = 0;
            param3 = 0;
            param4 = 0;
            paramD1 = 0.0;
            paramD2 = 0.0;
            text = "";
            def = 0;
            fixed1 = 0;
            fixed2 = 0;
        }

        /// <summary>
        /// def is not copied, so the clone's def is always 0; text refers to the same immutable
        /// string.
        /// </summary>
        public FilterMethod Clone()
        {
            FilterMethod targetM = new FilterMethod();

            targetM.threadId = this.threadId;
            targetM.methodId = this.methodId;
            targetM.input1 = this.input1;
            targetM.input2 = this.input2;
            targetM.output = this.output;
            targetM.param1 = this.param1;
            targetM.param2 = this.param2;
            targetM.param3 = this.param3;
            targetM.param4 = this.param4;
            targetM.paramD1 = this.paramD1;
            targetM.paramD2 = this.paramD2;
            targetM.text = this.text;
			targetM.fixed1 = this.fixed1;
            targetM.fixed2 = this.fixed2;

            return targetM;
        }
    }

    public class FilterMethodInfo : FilterMethod
	{
        public string methodName;
        /// <summary>
        /// The base constructor runs first, so only input1 = 1 and output = 1 differ from
        /// FilterMethod's defaults; methodName stays null.
        /// </summary>
        public FilterMethodInfo()
        {
            input1 = 1;
            input2 = 0;
            output = 1;
            param1 = 0;
            param2 = 0;
            param3 = 0;
            param4 = 0;
            paramD1 = 0.0; //default value
            paramD2 = 0.0;
            def = 0;
            fixed1 = 0;
            fixed2 = 0;

        }
    }
}
