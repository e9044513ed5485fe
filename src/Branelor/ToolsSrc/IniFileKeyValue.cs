/*
 * Immutable pair of a raw INI value and the hierarchy marker that was active when it was read.
 */
namespace Branelor.ToolsSrc;

internal class IniFileKeyValue(
    string Value,
    string Hierarchy
)
{
    public string Value { get; } = Value;
    public string Hierarchy { get; } = Hierarchy;

    public override string ToString()
    {
        return Value;
    }
}
