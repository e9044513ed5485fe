/*
 * Loads an INI-style file or stream into a dictionary of sections, hands out sections by name, and
 * writes them back. Reading strips comment and blank lines, matches each remaining line as a
 * section header, a key=value pair or a '#' hierarchy marker, tags each value with the active
 * hierarchy, and then merges '*Include' links between sections. A section asked for through the
 * indexer but not yet known is kept in a second dictionary until a value is set on it or
 * AddSection is called, so a plain lookup does not make Save write an empty section.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Branelor.ToolsSrc;

internal class IniFileHandler
{
    /// <summary>
    /// Sections that Save writes and HasSection and SectionNames report.
    /// </summary>
    private readonly Dictionary<string, IniFileSection> data;
    /// <summary>
    /// Sections handed out by the indexer that hold no values yet; they move to data on their first
    /// set value.
    /// </summary>
    private readonly Dictionary<string, IniFileSection> tmp_data;
    /// <summary>
    /// Key takes everything up to the first '=', so trailing blanks before '=' end up in Key and
    /// are trimmed later; Value keeps its trailing blanks. "[]" matches with an empty SectionName,
    /// which is the same section as keys placed before any header.
    /// </summary>
    private readonly Regex regParseIniData = new(
        @"
                (?<IsSection>
                    ^\s*\[(?<SectionName>[^\]]+)?\]\s*$
                )
                |
                (?<IsKeyValue>
                    ^\s*(?<Key>[^=]+)\s*=\s*(?<Value>.*)$
                )
                |
                (?<IsHierarchy>
                    ^\s*\#(?<HierarchyName>.*)$
                )"
        , RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

    /// <summary>
    /// Each run of ';' comment lines, and each line break followed by blank lines, collapses into
    /// one "\n"; for "a\r\n\r\n;c\r\nb" this leaves "a\n\nb", and the empty piece is dropped by the
    /// later split.
    /// </summary>
    private readonly Regex regRemoveEmptyAndCommentLines = new("(^\\s*;.*\\r?\\n)+|\\r?\\n(\\s*\\r?\\n)*", RegexOptions.Multiline | RegexOptions.Compiled);

    public IniFileHandler(bool caseSensitive = false) : this(Encoding.UTF8, caseSensitive)
    {
    }

    /// <summary>
    /// An empty file name makes the reader find no file, so the handler starts with no sections and
    /// Save() without a name throws.
    /// </summary>
    public IniFileHandler(Encoding encoding, bool caseSensitive = false) : this(string.Empty, encoding, caseSensitive)
    {
    }
    
    public IniFileHandler(string fileName, bool caseSensitive = false) : this(fileName, Encoding.UTF8, caseSensitive)
    {
    }

    /// <summary>
    /// When set, a blank line is written before every named section except the first one.
    /// </summary>
    public bool WriteWithEmptyLineAfterSection { get; set; } = true;

    public IniFileHandler(string fileName, Encoding encoding, bool caseSensitive = false)
    {
        CurrentFileName = fileName;
        CurrentEncoding = encoding;
        IsSectionNameCaseSensitive = caseSensitive;
        // Only section names follow the flag; keys inside a section are always compared ignoring
        // case.
        data = new Dictionary<string, IniFileSection>((caseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase));
        tmp_data = new Dictionary<string, IniFileSection>((caseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase));
        ReadIniData(fileName, encoding);
    }

    private IniFileHandler(Stream stream, bool caseSensitive = false) : this(stream, Encoding.UTF8, caseSensitive)
    {
    }

    /// <summary>
    /// CurrentFileName stays null here, so only the Save overloads that take a target work.
    /// </summary>
    private IniFileHandler(Stream stream, Encoding encoding, bool caseSensitive = false)
    {
        CurrentEncoding = encoding;
        IsSectionNameCaseSensitive = caseSensitive;
        data = new Dictionary<string, IniFileSection>((caseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase));
        tmp_data = new Dictionary<string, IniFileSection>((caseSensitive ? StringComparer.InvariantCulture : StringComparer.InvariantCultureIgnoreCase));
        ReadIniData(stream, encoding);
    }


    public string CurrentFileName { get; private set; }
    public Encoding CurrentEncoding { get; private set; }
    public bool IsSectionNameCaseSensitive { get; private set; }
    /// <summary>
    /// When set, pairs are written as "key = value" instead of "key=value".
    /// </summary>
    public bool WriteWithBlanks { get; set; }

    /// <summary>
    ///     Call this when adding a value to an {IniFileSection} so it can be added to the list of saved variables even if it was created with this.Add() (1. Call)
    /// </summary>
    /// <param name="section"></param>
    internal void MoveSectionFromTempToMainList(IniFileSection section)
    {
        // A section already in data is left alone, so repeated calls from every setter do nothing
        // after the first.
        if (tmp_data.ContainsKey(section.SectionName))
        {
            data.Add(section.SectionName, section);
            tmp_data.Remove(section.SectionName);
        }
    }

    public IniFileSection this[string sectionName]
    {
        get
        {
            // Never returns null: an unknown name yields an empty temporary section, and later
            // calls return that same instance until it is moved to data.
            if (!data.ContainsKey(sectionName))
            {
                if (!tmp_data.ContainsKey(sectionName))
                {
                    tmp_data.Add(sectionName, new IniFileSection(sectionName, this));
                }

                return tmp_data[sectionName];
            }

            return data[sectionName];
        }
    }

    /// <summary>
    ///     Neue oder vorhandene Section erzeugen
    /// </summary>
    public IniFileSection AddSection(string sectionName)
    {
        var s = this[sectionName];
        MoveSectionFromTempToMainList(s);
        return s;
    }

    /// <summary>
    ///     Liefert ein Array aller Sections
    /// </summary>
    public string[] SectionNames => data.Keys.ToArray();

    /// <summary>
    ///     Ermittelt, ob eine Section mit dem Name {sectionName} vorhanden ist
    /// </summary>
    public bool HasSection(string sectionName)
    {
        // Sections that exist only in the temporary list report false.
        return data.ContainsKey(sectionName);
    }

    /// <summary>
    ///     Aktuelle Datei überschreiben
    /// </summary>
    public void Save()
    {
        if (!string.IsNullOrEmpty(CurrentFileName))
        {
            Save(CurrentFileName);
        }
        else
        {
            throw new FileNotFoundException("Filename is null or empty");
        }
    }

    /// <summary>
    ///     in neue Datei schreiben
    /// </summary>
    /// <param name="fileName"></param>
    public void Save(string fileName)
    {
        Save(fileName, CurrentEncoding);
    }

    public void Save(string fileName, Encoding encoding)
    {
        var directory = Path.GetDirectoryName(fileName);
        if (directory != null)
        {
            Directory.CreateDirectory(directory);
        }

        // FileMode.Create truncates an existing file before the sections are written.
        using var filestream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.None);
        Save(filestream, encoding);
    }

    public void Save(Stream stream)
    {
        Save(stream, Encoding.UTF8);
    }

    public void Save(Stream stream, Encoding encoding)
    {
        // Stream.Null is rejected like null.
        if (stream == null || stream == Stream.Null)
        {
            throw new ArgumentNullException("stream");
        }

        if (encoding == null)
        {
            throw new ArgumentNullException("encoding");
        }

        using var sw = new StreamWriter(stream, new UTF8Encoding(false)); // always write ini files in UTF8 for now (would require a check going through all values that are actually saved and comparing the length in encodings UTF8/ANSI)
        var first_section = true;
        // Sections come out in dictionary order; the unnamed section is written without a header
        // line.
        foreach (var pair in data)
        {
            if (!string.IsNullOrEmpty(pair.Key))
            {
                if (!first_section && WriteWithEmptyLineAfterSection)
                {
                    sw.WriteLine();
                }

                first_section = false;
                sw.WriteLine("[{0}]", pair.Key);
            }

            foreach (var keyValuePair in pair.Value)
            {
                // Entries with an empty key or a null value are not written; hierarchy markers are
                // not written back either.
                if (string.IsNullOrEmpty(keyValuePair.Key) || keyValuePair.Value == null)
                {
                    continue;
                }

                if (WriteWithBlanks)
                {
                    sw.WriteLine("{0} = {1}", keyValuePair.Key, keyValuePair.Value.Value);
                }
                else
                {
                    sw.WriteLine("{0}={1}", keyValuePair.Key, keyValuePair.Value.Value);
                }
            }
        }

        // Disposing the writer also closes the stream passed in, so it cannot be reused after
        // Save.
        sw.Flush();
    }

    private void ReadIniData(string fileName, Encoding encoding)
    {
        // A missing file is not an error; the handler simply stays empty.
        if (File.Exists(fileName))
        {
            using var filestream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            ReadIniData(filestream, encoding);
        }
    }

    private void ReadIniData(Stream stream, Encoding encoding)
    {
        // Starts empty so that keys before the first header go into the unnamed section.
        var sectionName = string.Empty;
        string[] lines;
        string hierarchy;
        using (var sr = new StreamReader(stream, encoding))
        {
            var content = sr.ReadToEnd();
            content = regRemoveEmptyAndCommentLines.Replace(content, "\n");
            lines = content.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            hierarchy = string.Empty;
        }

        // Get matches and start reading each line which produced a match
        foreach (var line in lines)
        {
            var match = regParseIniData.Match(line);
            if (!match.Success)
            {
                continue;
            }

            // Only the alternative that matched has a non-empty group, which picks the line type.
            if (match.Groups["IsSection"].Length > 0)
            {
                hierarchy = string.Empty;
                var curSectionName = match.Groups["SectionName"].Value;
                // A section header that appears again later finds its existing section, so its
                // keys merge into it.
                if (sectionName != curSectionName)
                {
                    sectionName = curSectionName;
                    if (!data.ContainsKey(curSectionName))
                    {
                        data.Add(curSectionName, new IniFileSection(curSectionName, this));
                    }
                }
            }
            else if (match.Groups["IsKeyValue"].Length > 0)
            {
                if (!data.ContainsKey(sectionName))
                {
                    data.Add(sectionName, new IniFileSection(sectionName, this));
                }

                // A key repeated within one section makes Add throw and stops the load.
                data[sectionName].Add(match.Groups["Key"].Value.Trim(), new IniFileKeyValue(match.Groups["Value"].Value, hierarchy));
            }
            else if (match.Groups["IsHierarchy"].Length > 0)
            {
                // The marker applies to every following key until the next section header or
                // marker.
                hierarchy = match.Groups["HierarchyName"].Value.Trim();
            }
        }

        // Include includes
        foreach (var section in data)
        {
            var iniFileSection = section.Value;
            // A section holding "*Include=A" receives every key of section A; its own non-empty
            // keys win, and its own empty keys remove the key entirely. With A: X=1, Y=2 and the
            // section holding X=5 and Y= (empty), it ends with X=5 and no Y.
            if (iniFileSection.TryGetValue("*Include", out var iniFileKeyValue))
            {
                if (iniFileKeyValue.Value != null && data.TryGetValue(iniFileKeyValue.Value, out var includeDataSection))
                {
                    // AllKeyValues is a copied array, so changing the section inside this loop
                    // does not disturb the iteration.
                    foreach (var item in includeDataSection.AllKeyValues)
                    {
                        if (iniFileSection.AllKeys.Contains(item.Key))
                        {
                            var ikv = iniFileSection.GetKeyValue(item.Key);
                            iniFileSection.Remove(item.Key);
                            if (!string.IsNullOrEmpty(ikv.Value))
                            {
                                iniFileSection.Add(item.Key, ikv);
                            }
                        }
                        else
                        {
                            iniFileSection.Add(item.Key, item.IniFileKeyValue);
                        }
                    }
                }

                iniFileSection.Remove("*Include"); // Remove Include link
            }
        }
    }
}
