/*
 * Holds a filter frequency as an integer in millihertz and shows it in hertz with at most one
 * decimal, or "Off" when it is zero.
 */
using System;

namespace TalvoTro.HelperFunctions
{
    public class FilterParameter
    {
        public FilterParameter(int frequencymHz)
        {
            FrequencymHz = frequencymHz;
        }

        public int FrequencymHz { get; private set; }

        /// <summary>
        /// Divides as double, so 1500 mHz gives 1.5 and ToString shows "1.5 Hz", while 2000 mHz
        /// shows "2 Hz".
        /// </summary>
        public double Frequency { get { return FrequencymHz / 1000d; } }

        public override string ToString()
        {
            String Stringvalue;
            if (FrequencymHz != 0)
            {
                Stringvalue = String.Format("{0:0.#} Hz", Frequency);
            }
            else
            {
                Stringvalue = "Off";
            }

            return Stringvalue;
        }
    }
}
