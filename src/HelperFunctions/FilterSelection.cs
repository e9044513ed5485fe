/*
 * Pairs a section name with a filter number, both fixed at construction. The get-prefixed
 * properties return the same two values, and ToString gives only the section name.
 */
namespace TalvoTro.HelperFunctions
{
    public class FilterSelection
    {
        public FilterSelection(string sectionName, int filterNum)
        {
            SectionName = sectionName;
            FilterNumber = filterNum;
        }

        public string SectionName { get; private set; }

        public int FilterNumber { get; private set; }

        public string getSectionName { get { return SectionName; } }

        public int getFilterNumber { get { return FilterNumber; } }

        public override string ToString()
        {
            return SectionName;
        }
    }
}
