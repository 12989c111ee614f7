/*
 * Reads and writes the value of a web form control as one string, so that many control kinds can
 * be handled through a single text form. Both public methods choose a branch by the control's
 * runtime type name. Text controls pass their text through, and check and radio controls use their
 * Checked flag as "True" or "False". List controls use the comma-joined values of their selected
 * items. SetControlValue relies on IsSubstring to test, item by item, whether an item's value is a
 * whole comma-separated entry of the string, so a string from GetControlValue can be fed back to
 * select the same items when no item value holds a comma.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;

namespace VELVOZO.Controls
{
    public class ControlUtility
    {
        /// <summary>
        /// Returns the control's value as text. Any control whose type name matches no case,
        /// including a class derived from a listed one, yields an empty string.
        /// </summary>
        public static string GetControlValue(Control c)
        {
            // Accumulator for the list cases; its starting empty value is also what the default
            // branch returns.
            string values = "";
            // Matching is on the exact simple type name, not on inheritance, so only these exact
            // class names are handled.
            switch (c.GetType().Name)
            {
                case "TextBox":
                    return ((TextBox)c).Text;
                case "CheckBox":
                    // bool.ToString gives "True" or "False", which SetControlValue accepts back in
                    // any letter case.
                    return ((CheckBox)c).Checked.ToString();
                case "CheckBoxList":
                    // Selected item values are joined in item order with commas and no spaces.
                    // With items A, B and C where A and C are selected, the result is "A,C"; with
                    // none selected, it stays empty.
                    foreach (ListItem item in ((CheckBoxList)c).Items)
                    {
                        if (!item.Selected)
                        {
                            continue;
                        }
                        if (values.Length > 0)
                        {
                            values += ",";
                        }
                        values += item.Value;
                    }
                    return values;
                case "DropDownList":
                    foreach (ListItem item in ((DropDownList)c).Items)
                    {
                        if (!item.Selected)
                        {
                            continue;
                        }
                        if (values.Length > 0)
                        {
                            values += ",";
                        }
                        values += item.Value;
                    }
                    return values;
                case "ListBox":
                    foreach (ListItem item in ((ListBox)c).Items)
                    {
                        if (!item.Selected)
                        {
                            continue;
                        }
                        if (values.Length > 0)
                        {
                            values += ",";
                        }
                        values += item.Value;
                    }
                    return values;
                case "RadioButton":
                    return ((RadioButton)c).Checked.ToString();
                case "RadioButtonList":
                    foreach (ListItem item in ((RadioButtonList)c).Items)
                    {
                        if (!item.Selected)
                        {
                            continue;
                        }
                        if (values.Length > 0)
                        {
                            values += ",";
                        }
                        values += item.Value;
                    }
                    return values;
                case "WBTB":
                    return ((WBTB)c).Text;
                case "FreeTextBox":
                    return ((FreeTextBoxControls.FreeTextBox)c).Text;
                case "HtmlInputCheckBox":
                    return ((HtmlInputCheckBox)c).Checked.ToString();
                case "HtmlInputHidden":
                    return ((HtmlInputHidden)c).Value;
                case "HtmlInputRadioButton":
                    return ((HtmlInputRadioButton)c).Checked.ToString();
                case "HtmlInputText":
                    return ((HtmlInputText)c).Value;
                case "HtmlSelect":
                    foreach (ListItem item in ((HtmlSelect)c).Items)
                    {
                        if (!item.Selected)
                        {
                            continue;
                        }
                        if (values.Length > 0)
                        {
                            values += ",";
                        }
                        values += item.Value;
                    }
                    return values;
                case "HtmlTextArea":
                    return ((HtmlTextArea)c).Value;
                default:
                    return values;
            }
        }

        /// <summary>
        /// Applies a string to the control in the form GetControlValue produces, and silently
        /// ignores unmatched control types. For the check and list cases value must not be null,
        /// since it is lowercased or its Length is read.
        /// </summary>
        public static void SetControlValue(Control c, string value)
        {
            switch (c.GetType().Name)
            {
                case "TextBox":
                    ((TextBox)c).Text = value;
                    return;
                case "CheckBox":
                    ((CheckBox)c).Checked = value.ToLower() == "true";
                    return;
                case "CheckBoxList":
                    foreach (ListItem item in ((CheckBoxList)c).Items)
                    {
                        // Every item is assigned, so items not named in value are deselected
                        // rather than left as they were.
                        item.Selected = IsSubstring(value, item.Value);
                    }
                    break;
                case "DropDownList":
                    foreach (ListItem item in ((DropDownList)c).Items)
                    {
                        item.Selected = IsSubstring(value, item.Value);
                    }
                    break;
                case "ListBox":
                    foreach (ListItem item in ((ListBox)c).Items)
                    {
                        item.Selected = IsSubstring(value, item.Value);
                    }
                    break;
                case "RadioButton":
                    ((RadioButton)c).Checked = value.ToLower() == "true";
                    return;
                case "RadioButtonList":
                    foreach (ListItem item in ((RadioButtonList)c).Items)
                    {
                        item.Selected = IsSubstring(value, item.Value);
                    }
                    break;
                case "WBTB":
                    ((WBTB)c).Text = value;
                    return;
                case "FreeTextBox":
                    ((FreeTextBoxControls.FreeTextBox)c).Text = value;
                    return;
                case "HtmlInputCheckBox":
                    ((HtmlInputCheckBox)c).Checked = value.ToLower() == "true";
                    return;
                case "HtmlInputHidden":
                    ((HtmlInputHidden)c).Value = value;
                    return;
                case "HtmlInputRadioButton":
                    ((HtmlInputRadioButton)c).Checked = value.ToLower() == "true";
                    return;
                case "HtmlInputText":
                    ((HtmlInputText)c).Value = value;
                    return;
                case "HtmlSelect":
                    foreach (ListItem item in ((HtmlSelect)c).Items)
                    {
                        item.Selected = IsSubstring(value, item.Value);
                    }
                    break;
                case "HtmlTextArea":
                    ((HtmlTextArea)c).Value = value;
                    return;
                default:
                    return;
            }
        }

        /// <summary>
        /// Tells whether sub equals one whole entry of the comma-separated str. An empty str or an
        /// empty sub always gives false before the pattern is tried.
        /// </summary>
        private static bool IsSubstring(string str, string sub)
        {
            if (str.Length == 0 || sub.Length == 0)
            {
                return false;
            }
            // Escaping makes every character of sub match literally. For str "a,bc,d", sub "bc"
            // matches. Sub "b" fails because the leftover "c" is neither a comma nor the end of
            // the string.
            return Regex.IsMatch(str, @"^([^,]*,)*" + Regex.Escape(sub) + "(,[^,]*)*$");
        }
    }
}
