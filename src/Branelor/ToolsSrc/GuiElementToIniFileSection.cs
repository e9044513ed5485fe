using System;
using System.Linq;
using System.Windows.Forms;

namespace Branelor.ToolsSrc;

/// <summary>
/// Binds Windows Forms controls to keys of an IniFileSection; each control's Name is the key, so
/// two bound controls with the same Name share one value.
/// </summary>
internal class GuiElementToIniFileSection
{
    /// <summary>
    ///     Takes value from config file section <paramref name="section" /> and converts it into given GUI element.
    ///     <code>defaultValue</code> must be the same type as the GUI element.
    /// </summary>
    /// <param name="section"></param>
    /// <param name="obj"></param>
    /// <param name="defaultValue"></param>
    public static void GetGuiElement(IniFileSection section, object obj, object defaultValue)
    {
        // IGuiElementToIni Anpassung
        if (obj is IGuiElementToIni ele)
        {
            // Controls implementing IGuiElementToIni are checked first so a derived ComboBox such
            // as AutoComboBox uses its own string format and not the index path below;
            // defaultValue must then be a string.
            ele.Read(section.GetEscapedString(((Control)ele).Name, (string)defaultValue));
            return;
        }

        if (obj is TextBox)
        {
            var textBox = obj as TextBox;
            textBox.Text = section.GetEscapedString(textBox.Name, (string)defaultValue);
            return;
        }

        // RadioButton derives from ButtonBase, not CheckBox, so the two branches are independent;
        // both store the checked state as a bool.
        if (obj is CheckBox)
        {
            var checkBox = obj as CheckBox;
            checkBox.Checked = section.GetBool(checkBox.Name, (bool)defaultValue);
            return;
        }

        if (obj is RadioButton)
        {
            var radioButton = obj as RadioButton;
            radioButton.Checked = section.GetBool(radioButton.Name, (bool)defaultValue);
            return;
        }

        if (obj is ComboBox)
        {
            var comboBox = obj as ComboBox;
            if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                // A stored index past the end is clamped to the last item, e.g. index 7 with 3
                // items selects index 2. An empty list gives -1, which clears the selection.
                var index = section.GetInt(comboBox.Name, (int)defaultValue);
                comboBox.SelectedIndex = index < comboBox.Items.Count ? index : comboBox.Items.Count - 1;
                return;
            }

            // Only DropDownList combo boxes are handled, because only there is the selected index
            // the whole state; other styles throw.
            throw new NotImplementedException();
        }

        if (obj is NumericUpDown)
        {
            var numericUpDown = obj as NumericUpDown;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored decimal lies
            // outside Minimum..Maximum.
            numericUpDown.Value = section.GetDecimal(numericUpDown.Name, (decimal)defaultValue);
            return;
        }

        // Any other control type throws, so each entry passed in must be one of the types handled
        // above.
        throw new NotImplementedException();
    }

    /// <summary>
    ///     Takes the values from config file section <paramref name="section" /> and converts them into the given GUI
    ///     elements in the array <code>objects[]</code>.
    ///     <code>defaultValue</code> must be the same type as the corresponding GUI element <code>obj</code>.
    /// </summary>
    /// <param name="section"></param>
    /// <param name="objects"></param>
    public static void GetGuiElements(IniFileSection section, (object obj, object defaultValue)[] objects)
    {
        // Entries are applied in array order; an exception on one entry leaves the earlier
        // controls already set and the later ones untouched.
        foreach (var item in objects)
        {
            GetGuiElement(section, item.obj, item.defaultValue);
        }
    }

    /// <summary>
    ///     Takes the value of the given GUI element <paramref name="obj" /> and converts it into the config file section
    ///     <paramref name="section" />.
    /// </summary>
    /// <param name="section"></param>
    /// <param name="obj"></param>
    public static void SetGuiElement(IniFileSection section, object obj)
    {
        // IGuiElementToIni Anpassung
        if (obj is IGuiElementToIni ele)
        {
            // Stored escaped, matching GetEscapedString in GetGuiElement, so line breaks in
            // Write() output cannot split the INI line.
            section.SetEscapedString(((Control)ele).Name, ele.Write());
            return;
        }

        if (obj is TextBox)
        {
            var textBox = obj as TextBox;
            section.SetEscapedString(textBox.Name, textBox.Text);
            return;
        }

        if (obj is CheckBox)
        {
            var checkBox = obj as CheckBox;
            section.SetBool(checkBox.Name, checkBox.Checked);
            return;
        }

        if (obj is RadioButton)
        {
            var radioButton = obj as RadioButton;
            section.SetBool(radioButton.Name, radioButton.Checked);
            return;
        }

        if (obj is ComboBox)
        {
            var comboBox = obj as ComboBox;
            if (comboBox.DropDownStyle == ComboBoxStyle.DropDownList)
            {
                // Stores SelectedIndex, which is -1 when nothing is selected; reading -1 back
                // clears the selection again.
                section.SetInt(comboBox.Name, comboBox.SelectedIndex);
                return;
            }

            throw new NotImplementedException();
        }

        if (obj is NumericUpDown)
        {
            var numericUpDown = obj as NumericUpDown;
            section.SetDecimal(numericUpDown.Name, numericUpDown.Value);
            return;
        }

        throw new NotImplementedException();
    }

    /// <summary>
    ///     Takes the values of the array <code>objects[]</code> and converts them into the corresponding config file section
    ///     <paramref name="section" />.
    /// </summary>
    /// <param name="section"></param>
    /// <param name="objects"></param>
    public static void SetGuiElements(IniFileSection section, object[] objects)
    {
        foreach (var item in objects)
        {
            SetGuiElement(section, item);
        }
    }

    /// <summary>
    ///     Takes the values of the array <code>objects[]</code> and converts them into the corresponding config file section
    ///     <paramref name="section" />.
    /// </summary>
    /// <param name="section"></param>
    /// <param name="objects"></param>
    public static void SetGuiElements(IniFileSection section, (object obj, object defaultValue)[] objects)
    {
        // Takes the same tuple array as GetGuiElements so one list can drive both loading and
        // saving; the defaults are ignored here.
        foreach (var item in objects)
        {
            SetGuiElement(section, item.obj);
        }
    }
}
