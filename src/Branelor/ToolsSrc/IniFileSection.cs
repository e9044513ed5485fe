using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Branelor.ToolsSrc;

/// <summary>
/// One named INI section with case-insensitive keys. Reads fall back to the given default; writes
/// also register a section that so far exists only as a temporary entry in the handler.
/// </summary>
internal class IniFileSection(string sectionName, IniFileHandler iniFileHandler) : IEnumerable<KeyValuePair<string, IniFileKeyValue>>
{
    private readonly Dictionary<string, IniFileKeyValue> data = new(StringComparer.InvariantCultureIgnoreCase);
    private readonly IniFileHandler IniFileHandler = iniFileHandler;
    public string SectionName { get; private set; } = sectionName;

    public IEnumerator<KeyValuePair<string, IniFileKeyValue>> GetEnumerator() => data.GetEnumerator();
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

    public void Clear()
    {
        data.Clear();
    }

    public void Add(string key, IniFileKeyValue value)
    {
        data.Add(key, value);
    }

    public void Remove(string key)
    {
        data.Remove(key);
    }

    public bool HasKey(string key)
    {
        return data.ContainsKey(key);
    }

    public bool TryGetValue(string key, out IniFileKeyValue value)
    {
        return data.TryGetValue(key, out value);
    }

    public string[] AllKeys => data.Keys.ToArray();

    public (string Key, IniFileKeyValue IniFileKeyValue)[] AllKeyValues
    {
        get
        {
            var values = new List<(string Key, IniFileKeyValue IniFileKeyValue)>();
            foreach (var key in AllKeys)
            {
                values.Add((key, data[key]));
            }

            return values.ToArray();
        }
    }

    /// <summary>
    /// Returns null for a missing key instead of throwing, unlike GetKeyValue.
    /// </summary>
    public string this[string key] => data.TryGetValue(key, out var value) ? value.Value : null;

    public IniFileKeyValue GetKeyValue(string key)
    {
        return data.ContainsKey(key) ? data[key] : throw new KeyNotFoundException(key);
    }

    /// <summary>
    /// Retries a number written with the other decimal separator by swapping '.' and ','. Example:
    /// "3.5" becomes "3,5". A value with neither separator, or one that still fails, yields the
    /// default.
    /// </summary>
    private static object GetDoubleValueFromStringInCaseOfError(object defaultValue, TypeConverter conv, string v)
    {
        // note: this handles invalid floating point formats in the ini files that might have been created 
        //       in different regional settings
        // first try if we have a different decimal separator
        string newv;
        if (v.Contains('.'))
        {
            newv = v.Replace(".", ",");
        }
        else if (v.Contains(','))
        {
            newv = v.Replace(",", ".");
        }
        else
        {
            return defaultValue;
        }

        try
        {
            return conv.ConvertFrom(newv) ?? defaultValue;
        }
        catch
        {
            return defaultValue;
        }
    }

    private string EscapeString(string value)
    {
        // Backslashes are doubled first; otherwise the backslashes added for \n and \r would be
        // doubled too.
        value = value.Replace("\\", "\\\\");
        value = value.Replace("\n", "\\n");
        value = value.Replace("\r", "\\r");
        return value;
    }

    private string UnescapeString(string value)
    {
        // Pairs are read left to right, so "\\\\n" (escaped backslash followed by n) turns into a
        // backslash followed by n, not into a newline.
        var sb = new StringBuilder(value.Length);
        for (var i = 0; i < value.Length; i++)
        {
            var c = value[i];
            if (c == '\\' && i + 1 < value.Length)
            {
                var next = value[i + 1];
                if (next == '\\' || next == 'n' || next == 'r')
                {
                    sb.Append(next == 'n' ? '\n' : next == 'r' ? '\r' : '\\');
                    i++;
                    continue;
                }
            }

            sb.Append(c);
        }

        return sb.ToString();
    }

    private object GetValue(string key, object defaultValue, Type t)
    {
        if (!data.TryGetValue(key, out var iniFileKeyValue))
        {
            return defaultValue;
        }

        var conv = TypeDescriptor.GetConverter(t);
        if (!conv.CanConvertFrom(typeof(string)))
        {
            return defaultValue;
        }

        try
        {
            // TypeConverter parsing uses the current culture, so a value saved under one regional
            // setting can fail under another; the catch below covers that case.
            return conv.ConvertFrom(iniFileKeyValue.Value) ?? defaultValue;
        }
        catch (Exception)
        {
            if (t == typeof(double))
            {
                return GetDoubleValueFromStringInCaseOfError(defaultValue, conv, iniFileKeyValue.Value);
            }

            // Accepts "1" as true, since the bool converter only parses "True"/"False". Any other
            // unparsable value, such as "0", gives the default rather than false.
            if (t == typeof(bool) && iniFileKeyValue.Value == "1")
            {
                return true;
            }

            return defaultValue;
        }
    }

    public T GetValue<T>(string key, T defaultValue)
    {
        // Throws InvalidCastException if T is not a type the converter returns, or if defaultValue
        // is null for a value type.
        return (T)GetValue(key, defaultValue, typeof(T));
    }

    /// <summary>
    ///     Returns the string for the {key}
    /// </summary>
    public string GetString(string key, string defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    public string GetEscapedString(string key, string defaultValue)
    {
        return UnescapeString(GetValue(key, defaultValue));
    }

    /// <summary>
    ///     Returns the bool associated to the entered {key}
    /// </summary>
    public bool GetBool(string key, bool defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the bool associated to the entered {key}
    /// </summary>
    public bool GetBoolean(string key, bool defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the byte associated to the entered {key}
    /// </summary>
    public byte GetByte(string key, byte defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the sbyte associated to the entered {key}
    /// </summary>
    public sbyte GetSByte(string key, sbyte defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the short associated to the entered {key}
    /// </summary>
    public short GetShort(string key, short defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the ushort associated to the entered {key}
    /// </summary>
    public ushort GetUShort(string key, ushort defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the int associated to the entered {key}
    /// </summary>
    public int GetInt(string key, int defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the uint associated to the entered {key}
    /// </summary>
    public uint GetUInt(string key, uint defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the long associated to the entered {key}
    /// </summary>
    public long GetLong(string key, long defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the ulong associated to the entered {key}
    /// </summary>
    public ulong GetULong(string key, ulong defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the double associated to the entered {key}
    /// </summary>
    public double GetDouble(string key, double defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the decimal associated to the entered {key}
    /// </summary>
    public decimal GetDecimal(string key, decimal defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    /// <summary>
    ///     Returns the DateTime associated to the entered {key}
    /// </summary>
    public DateTime GetDateTime(string key, DateTime defaultValue)
    {
        return GetValue(key, defaultValue);
    }

    private void SetValueToString(string key, object value)
    {
        if (data.ContainsKey(key))
        {
            data.Remove(key);
        }

        // Must run before the value is stored so that a section obtained through the indexer is
        // written by Save once it holds a value.
        IniFileHandler.MoveSectionFromTempToMainList(this);
        // Values are stored with ToString() under the current culture, so a double saved with a
        // comma separator relies on the fallback parser when read elsewhere.
        data.Add(key, new IniFileKeyValue(value.ToString() ?? string.Empty, null));
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetString(string key, string value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetEscapedString(string key, string value)
    {
        value = EscapeString(value);
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetBool(string key, bool value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetByte(string key, byte value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetsByte(string key, sbyte value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetShort(string key, short value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetInt(string key, int value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetLong(string key, long value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetUShort(string key, ushort value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetUInt(string key, uint value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetULong(string key, ulong value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetDouble(string key, double value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetDecimal(string key, decimal value)
    {
        SetValueToString(key, value);
    }

    /// <summary>
    ///     Associates the {key} with {value}
    /// </summary>
    public void SetDateTime(string key, DateTime value)
    {
        SetValueToString(key, value);
    }
}
