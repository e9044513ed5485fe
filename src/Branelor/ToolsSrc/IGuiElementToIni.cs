namespace Branelor.ToolsSrc
{
    /// <summary>
    /// Interface to encapulate converting a user GUI element to a Ini file element and a Ini file element
    /// to a user GUI element.
    /// </summary>
    interface IGuiElementToIni
    {
        /// <summary>
        /// Parse value and store result based on type.
        /// </summary>
        void Read(string value);

        /// <summary>
        /// Returns the value formatted for the inifile.
        /// </summary>
        string Write();
    }
}
