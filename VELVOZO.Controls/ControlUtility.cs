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
        public static string GetControlValue(Control c)
        {
            string text1;
            text1 = "";
            switch (c.GetType().Name)
            {
                case "TextBox":
                    return ((TextBox)c).Text;
                case "CheckBox":
                    return ((CheckBox)c).Checked.ToString();
                case "CheckBoxList":
                    foreach (ListItem item1 in ((CheckBoxList)c).Items)
                    {
                        if (!item1.Selected)
                        {
                            continue;
                        }
                        if (text1.Length > 0)
                        {
                            text1 += ",";
                        }
                        text1 += item1.Value;
                    }
                    return text1;
                case "DropDownList":
                    foreach (ListItem item2 in ((DropDownList)c).Items)
                    {
                        if (!item2.Selected)
                        {
                            continue;
                        }
                        if (text1.Length > 0)
                        {
                            text1 += ",";
                        }
                        text1 += item2.Value;
                    }
                    return text1;
                case "ListBox":
                    foreach (ListItem item3 in ((ListBox)c).Items)
                    {
                        if (!item3.Selected)
                        {
                            continue;
                        }
                        if (text1.Length > 0)
                        {
                            text1 += ",";
                        }
                        text1 += item3.Value;
                    }
                    return text1;
                case "RadioButton":
                    return ((RadioButton)c).Checked.ToString();
                case "RadioButtonList":
                    foreach (ListItem item4 in ((RadioButtonList)c).Items)
                    {
                        if (!item4.Selected)
                        {
                            continue;
                        }
                        if (text1.Length > 0)
                        {
                            text1 += ",";
                        }
                        text1 += item4.Value;
                    }
                    return text1;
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
                    foreach (ListItem item5 in ((HtmlSelect)c).Items)
                    {
                        if (!item5.Selected)
                        {
                            continue;
                        }
                        if (text1.Length > 0)
                        {
                            text1 += ",";
                        }
                        text1 += item5.Value;
                    }
                    return text1;
                case "HtmlTextArea":
                    return ((HtmlTextArea)c).Value;
                default:
                    return text1;
            }
        }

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
                    foreach (ListItem item1 in ((CheckBoxList)c).Items)
                    {
                        item1.Selected = IsSubstring(value, item1.Value);
                    }
                    break;
                case "DropDownList":
                    foreach (ListItem item2 in ((DropDownList)c).Items)
                    {
                        item2.Selected = IsSubstring(value, item2.Value);
                    }
                    break;
                case "ListBox":
                    foreach (ListItem item3 in ((ListBox)c).Items)
                    {
                        item3.Selected = IsSubstring(value, item3.Value);
                    }
                    break;
                case "RadioButton":
                    ((RadioButton)c).Checked = value.ToLower() == "true";
                    return;
                case "RadioButtonList":
                    foreach (ListItem item4 in ((RadioButtonList)c).Items)
                    {
                        item4.Selected = IsSubstring(value, item4.Value);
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
                    foreach (ListItem item5 in ((HtmlSelect)c).Items)
                    {
                        item5.Selected = IsSubstring(value, item5.Value);
                    }
                    break;
                case "HtmlTextArea":
                    ((HtmlTextArea)c).Value = value;
                    return;
                default:
                    return;
            }
        }

        private static bool IsSubstring(string str, string sub)
        {
            if (str.Length == 0 || sub.Length == 0)
            {
                return false;
            }
            return Regex.IsMatch(str, @"^([^,]*,)*" + Regex.Escape(sub) + "(,[^,]*)*$");
        }
    }
}
