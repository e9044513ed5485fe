/*
 * A combo box that keeps a most-recent-first history of entered texts and stores it as a single
 * string for the INI helpers. Write puts the current text first, followed by each item, all joined
 * by the separator, and Read splits that string back into text and list. Leaving the control moves
 * its text to the top of the history.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Branelor.ToolsSrc.GuiElements;

internal class AutoComboBox : ComboBox, IGuiElementToIni
{
    private const string separator = "_#_";

    [Description("Number of latest items that are shown")]
    [Category("Misc")]
    [DefaultValue(10)]
    public int NumberOfItems { get; set; } = 10;

    public void Read(string value)
    {
        // The first piece is the edited text and every later piece is a history item, so
        // "a_#_b_#_c" gives Text "a" and items "b", "c".
        var list = value.Split(new[] { separator }, StringSplitOptions.None);
        if (list.Length != 0)
        {
            Text = list[0];
        }

        Items.Clear();
        for (var i = 1; i < list.Length; i++)
        {
            Items.Add(list[i]);
        }
    }

    public string Write()
    {
        var value = Text;
        foreach (string item in Items)
        {
            value = value + separator + item;
        }

        return value;
    }

    protected override void OnLeave(EventArgs e)
    {
        base.OnLeave(e);
        RememberCurrentEntry();
    }


    public void RememberCurrentEntry()
    {
        var text = Text;
        if (Items.Contains(text))
        {
            Items.Remove(text);
            // Text is assigned again after the removal so the entry being moved keeps its value in
            // the edit field.
            Text = text;
        }

        Items.Insert(0, text);
        // With NumberOfItems 10 and 11 items after the insert, RemoveAt(10) drops the oldest
        // entry.
        while (Items.Count > NumberOfItems)
        {
            Items.RemoveAt(NumberOfItems);
        }
    }
}
