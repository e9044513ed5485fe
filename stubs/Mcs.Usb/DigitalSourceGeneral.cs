// Stand-in for the driver library Mcs.Usb, written from the program's calls (not from the real library):
// the bit widths of the digital sources.
namespace Mcs.Usb
{
    using System;
    using System.Linq;

    public static class DigitalSourceGeneral
    {
        // The bit width of one source: the distance from its value to the next member's value
        // (0 for the last member, which only ends the list).
        public static int MaxBitNumber(Type digitalSourceEnumType, int value)
        {
            int[] values = Enum.GetValues(digitalSourceEnumType).Cast<object>().Select(v => Convert.ToInt32(v)).OrderBy(v => v).ToArray();
            foreach (int next in values)
                if (next > value)
                    return next - value;
            return 0;
        }
    }
}
